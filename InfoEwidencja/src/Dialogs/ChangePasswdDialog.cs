/*
 * Gives a user a new password. The two masked fields must be non-empty and equal; the text is then
 * passed through the Crypt extension, written into the Users object and saved with UpdateUser. The
 * dialog closes with OK only when the database layer's DbError flag is false after the call;
 * otherwise its ErrorDesc is shown and the dialog stays open. The Password of the Users instance
 * passed in is changed before the save, whatever its outcome.
 */
using System;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.classes;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Sets a new password for the given user, stored as SymmetricEncryption.Crypt.
    /// </summary>
    public class ChangePasswdDialog : BaseForm
    {
        private Users user;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private TextBox passwdEdit;
        private TextBox passwd2Edit;

        public ChangePasswdDialog(Users user)
        {
            this.user = user;
            InitializeComponent();
            // Reads user.Login, so the constructor needs a non-null user.
            groupControl1.Text = "Nowe hasło użytkownika " + user.Login;
        }

        /// <summary>
        /// Stops at the first failed check, so at most one field is marked. An empty first field is
        /// reported even when the second one matches it.
        /// </summary>
        bool ValidateData()
        {
            errorProvider.ClearErrors();
            if (String.IsNullOrEmpty(passwdEdit.Text))
            {
                errorProvider.SetError(passwdEdit, "Wprowadź hasło");
                return false;
            }
            // Ordinary string inequality, so the comparison is ordinal and case-sensitive.
            if (passwdEdit.Text != passwd2Edit.Text)
            {
                errorProvider.SetError(passwd2Edit, "Hasła nie są zgodne");
                return false;
            }
            return true;
        }

        protected override void OkClick()
        {
            base.OkClick();
            if (ValidateData())
            {
                user.Password = passwdEdit.Text.Crypt();
                InstanceDB.DataBaseEPPS.UpdateUser(user);
                // Success is read from the DbError flag after the call, not from an exception.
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.passwdEdit = new TextBox();
            this.passwd2Edit = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.passwd2Edit);
            this.groupControl1.Controls.Add(this.passwdEdit);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(13, 13);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(348, 100);
            this.groupControl1.TabIndex = 101;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Hasło:";
            // 
            // passwdEdit
            // 
            this.passwdEdit.Location = new System.Drawing.Point(130, 31);
            this.passwdEdit.Name = "passwdEdit";
            this.passwdEdit.PasswordChar = '*';
            this.passwdEdit.Size = new System.Drawing.Size(200, 20);
            this.passwdEdit.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Powtórz hasło:";
            // 
            // passwd2Edit
            // 
            this.passwd2Edit.Location = new System.Drawing.Point(130, 61);
            this.passwd2Edit.Name = "passwd2Edit";
            this.passwd2Edit.PasswordChar = '*';
            this.passwd2Edit.Size = new System.Drawing.Size(200, 20);
            this.passwd2Edit.TabIndex = 1;
            // 
            // ChangePasswdDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 165);
            this.Controls.Add(this.groupControl1);
            this.Name = "ChangePasswdDialog";
            this.Text = "Zmiana hasła";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
