using System;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.classes;
using Info_Ewidencja.Dialogs;

namespace Info_Ewidencja.Options
{
    /// <summary>
    /// Settings page where the logged-in user changes their own password; the current password is
    /// checked first and the change is saved at once, not with the dialog's Zapisz.
    /// </summary>
    public class ZmianaHaslaGroup : BaseGroup
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private TextBox stareEdit;
        private TextBox noweEdit;
        private TextBox nowe2Edit;
        private DevExpress.XtraEditors.SimpleButton zmienButton;

        public ZmianaHaslaGroup()
        {
            InitializeComponent();
        }

        private void zmienButton_Click(object sender, EventArgs e)
        {
            Users user = Settings.Settings.LoginUser;
            if (user.Password != stareEdit.Text.Crypt())
            {
                CommonDialogs.MessageBoxError("Błędne aktualne hasło");
                return;
            }
            // Checked before the match, so two empty fields cannot pass as equal.
            if (String.IsNullOrEmpty(noweEdit.Text))
            {
                CommonDialogs.MessageBoxError("Wprowadź nowe hasło");
                return;
            }
            if (noweEdit.Text != nowe2Edit.Text)
            {
                CommonDialogs.MessageBoxError("Hasła nie są zgodne");
                return;
            }
            // The previous value is kept so the shared LoginUser can be restored when the database
            // update fails.
            string stare = user.Password;
            user.Password = noweEdit.Text.Crypt();
            InstanceDB.DataBaseEPPS.UpdateUser(user);
            // Failure is reported through DbError, not an exception.
            if (InstanceDB.DataBaseEPPS.DbError)
            {
                user.Password = stare;
                CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
                return;
            }
            // Fields are cleared only after a successful save; on any error the typed text stays.
            stareEdit.Text = noweEdit.Text = nowe2Edit.Text = string.Empty;
            CommonDialogs.MessageBoxInfo("Hasło zostało zmienione");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// labelTitle comes from the base constructor; here it only gets its text and is moved to
        /// child index 0.
        /// </summary>
        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            stareEdit = new TextBox();
            noweEdit = new TextBox();
            nowe2Edit = new TextBox();
            zmienButton = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();

            labelTitle.Text = "Zmiana hasła";

            labelControl1.Location = new System.Drawing.Point(14, 74);
            labelControl1.Name = "labelControl1";
            labelControl1.Text = "Aktualne hasło:";

            stareEdit.Location = new System.Drawing.Point(140, 71);
            stareEdit.Name = "stareEdit";
            stareEdit.PasswordChar = '*';
            stareEdit.Size = new System.Drawing.Size(200, 20);
            stareEdit.TabIndex = 2;

            labelControl2.Location = new System.Drawing.Point(14, 104);
            labelControl2.Name = "labelControl2";
            labelControl2.Text = "Nowe hasło:";

            noweEdit.Location = new System.Drawing.Point(140, 101);
            noweEdit.Name = "noweEdit";
            noweEdit.PasswordChar = '*';
            noweEdit.Size = new System.Drawing.Size(200, 20);
            noweEdit.TabIndex = 3;

            labelControl3.Location = new System.Drawing.Point(14, 134);
            labelControl3.Name = "labelControl3";
            labelControl3.Text = "Powtórz nowe hasło:";

            nowe2Edit.Location = new System.Drawing.Point(140, 131);
            nowe2Edit.Name = "nowe2Edit";
            nowe2Edit.PasswordChar = '*';
            nowe2Edit.Size = new System.Drawing.Size(200, 20);
            nowe2Edit.TabIndex = 4;

            zmienButton.Location = new System.Drawing.Point(226, 171);
            zmienButton.Name = "zmienButton";
            zmienButton.Size = new System.Drawing.Size(114, 32);
            zmienButton.TabIndex = 5;
            zmienButton.Text = "Zmień hasło";
            zmienButton.Click += new EventHandler(zmienButton_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(zmienButton);
            Controls.Add(nowe2Edit);
            Controls.Add(noweEdit);
            Controls.Add(stareEdit);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Name = "ZmianaHaslaGroup";
            Controls.SetChildIndex(labelTitle, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
