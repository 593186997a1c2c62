using System;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.classes;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Creates a user; the password is stored as SymmetricEncryption.Crypt, the form LoginDialog
    /// compares it in.
    /// </summary>
    public class AddUserDialog : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit loginEdit;
        private TextBox passwdEdit;
        private TextBox passwd2Edit;
        private DevExpress.XtraEditors.TextEdit pytanieEdit;
        private DevExpress.XtraEditors.TextEdit odpowiedzEdit;
        private DevExpress.XtraEditors.CheckEdit firmyCheck;
        private DevExpress.XtraEditors.CheckEdit osobyCheck;
        private DevExpress.XtraEditors.CheckEdit pojazdyCheck;
        private DevExpress.XtraEditors.CheckEdit wyjazdyCheck;
        private DevExpress.XtraEditors.CheckEdit admin_check;

        public AddUserDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, marking only that control. Question
        /// and answer are optional.
        /// </summary>
        bool ValidateData()
        {
            errorProvider.ClearErrors();
            if (String.IsNullOrEmpty(loginEdit.Text))
            {
                errorProvider.SetError(loginEdit, "Wprowadź login");
                return false;
            }
            // Loads every user and compares logins exactly: case-sensitive and untrimmed, so
            // "Adam" and "adam " count as different.
            if (InstanceDB.DataBaseEPPS.GetUsers().Exists(u => u.Login == loginEdit.Text))
            {
                errorProvider.SetError(loginEdit, "Użytkownik o podanym loginie już istnieje");
                return false;
            }
            // Checked before the match test, otherwise two empty boxes would pass as equal.
            if (String.IsNullOrEmpty(passwdEdit.Text))
            {
                errorProvider.SetError(passwdEdit, "Wprowadź hasło");
                return false;
            }
            if (passwdEdit.Text != passwd2Edit.Text)
            {
                errorProvider.SetError(passwd2Edit, "Hasła nie są zgodne");
                return false;
            }
            return true;
        }

        protected override void OkClick()
        {
            // base.OkClick does nothing; DialogResult is set only after a successful insert.
            base.OkClick();
            if (ValidateData())
            {
                Users user = new Users();
                user.Login = loginEdit.Text;
                user.Password = passwdEdit.Text.Crypt();
                user.Pytanie = pytanieEdit.Text;
                user.Odpowiedz = odpowiedzEdit.Text;
                user.FirmyWidok = firmyCheck.Checked;
                user.OsobyWidok = osobyCheck.Checked;
                user.PojazdyWidok = pojazdyCheck.Checked;
                user.WyjazdyWidok = wyjazdyCheck.Checked;
                user.IsAdmin = admin_check.Checked;

                // Failure is reported through DbError and ErrorDesc, not an exception; the dialog
                // stays open so the user can retry.
                InstanceDB.DataBaseEPPS.InsertUser(user);
                if (!InstanceDB.DataBaseEPPS.DbError)
                    DialogResult = DialogResult.OK;
                else
                    CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.loginEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwdEdit = new TextBox();
            this.passwd2Edit = new TextBox();
            this.pytanieEdit = new DevExpress.XtraEditors.TextEdit();
            this.odpowiedzEdit = new DevExpress.XtraEditors.TextEdit();
            this.firmyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.osobyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.pojazdyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.wyjazdyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.admin_check = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.odpowiedzEdit);
            this.groupControl1.Controls.Add(this.pytanieEdit);
            this.groupControl1.Controls.Add(this.passwd2Edit);
            this.groupControl1.Controls.Add(this.passwdEdit);
            this.groupControl1.Controls.Add(this.loginEdit);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(13, 13);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(348, 185);
            this.groupControl1.TabIndex = 101;
            this.groupControl1.Text = "Dane użytkownika";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Login:";
            // 
            // loginEdit
            // 
            this.loginEdit.Location = new System.Drawing.Point(130, 31);
            this.loginEdit.Name = "loginEdit";
            this.loginEdit.Size = new System.Drawing.Size(200, 20);
            this.loginEdit.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Hasło:";
            // 
            // passwdEdit
            // 
            this.passwdEdit.Location = new System.Drawing.Point(130, 61);
            this.passwdEdit.Name = "passwdEdit";
            this.passwdEdit.PasswordChar = '*';
            this.passwdEdit.Size = new System.Drawing.Size(200, 20);
            this.passwdEdit.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 94);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Powtórz hasło:";
            // 
            // passwd2Edit
            // 
            this.passwd2Edit.Location = new System.Drawing.Point(130, 91);
            this.passwd2Edit.Name = "passwd2Edit";
            this.passwd2Edit.PasswordChar = '*';
            this.passwd2Edit.Size = new System.Drawing.Size(200, 20);
            this.passwd2Edit.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(17, 124);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Pytanie:";
            // 
            // pytanieEdit
            // 
            this.pytanieEdit.Location = new System.Drawing.Point(130, 121);
            this.pytanieEdit.Name = "pytanieEdit";
            this.pytanieEdit.Size = new System.Drawing.Size(200, 20);
            this.pytanieEdit.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 154);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Odpowiedź:";
            // 
            // odpowiedzEdit
            // 
            this.odpowiedzEdit.Location = new System.Drawing.Point(130, 151);
            this.odpowiedzEdit.Name = "odpowiedzEdit";
            this.odpowiedzEdit.Size = new System.Drawing.Size(200, 20);
            this.odpowiedzEdit.TabIndex = 4;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.admin_check);
            this.groupControl2.Controls.Add(this.wyjazdyCheck);
            this.groupControl2.Controls.Add(this.pojazdyCheck);
            this.groupControl2.Controls.Add(this.osobyCheck);
            this.groupControl2.Controls.Add(this.firmyCheck);
            this.groupControl2.Location = new System.Drawing.Point(13, 208);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(348, 130);
            this.groupControl2.TabIndex = 102;
            this.groupControl2.Text = "Uprawnienia";
            // 
            // firmyCheck
            // 
            this.firmyCheck.Location = new System.Drawing.Point(22, 30);
            this.firmyCheck.Name = "firmyCheck";
            this.firmyCheck.Properties.Caption = "Widok firm";
            this.firmyCheck.Size = new System.Drawing.Size(117, 19);
            this.firmyCheck.TabIndex = 5;
            // 
            // osobyCheck
            // 
            this.osobyCheck.Location = new System.Drawing.Point(22, 62);
            this.osobyCheck.Name = "osobyCheck";
            this.osobyCheck.Properties.Caption = "Widok osób";
            this.osobyCheck.Size = new System.Drawing.Size(117, 19);
            this.osobyCheck.TabIndex = 6;
            // 
            // pojazdyCheck
            // 
            this.pojazdyCheck.Location = new System.Drawing.Point(181, 30);
            this.pojazdyCheck.Name = "pojazdyCheck";
            this.pojazdyCheck.Properties.Caption = "Widok pojazdów";
            this.pojazdyCheck.Size = new System.Drawing.Size(117, 19);
            this.pojazdyCheck.TabIndex = 7;
            // 
            // wyjazdyCheck
            // 
            this.wyjazdyCheck.Location = new System.Drawing.Point(181, 62);
            this.wyjazdyCheck.Name = "wyjazdyCheck";
            this.wyjazdyCheck.Properties.Caption = "Widok wyjazdów";
            this.wyjazdyCheck.Size = new System.Drawing.Size(117, 19);
            this.wyjazdyCheck.TabIndex = 8;
            // 
            // admin_check
            // 
            this.admin_check.Location = new System.Drawing.Point(22, 94);
            this.admin_check.Name = "admin_check";
            this.admin_check.Properties.Caption = "Administrator";
            this.admin_check.Size = new System.Drawing.Size(117, 19);
            this.admin_check.TabIndex = 9;
            // 
            // AddUserDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 390);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "AddUserDialog";
            this.Text = "Dodaj użytkownika";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
