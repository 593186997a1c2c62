/*
 * Loads all users and companies into two lookups when constructed and preselects the first of
 * each. When the form is first shown and the database has no company, it opens DodajFirmeDialog in
 * add mode and reloads the company list if that dialog closes with OK. OK needs a selected user
 * and company, then rejects a locked account, then compares the stored password with the Crypt
 * form of the typed one. Only when all of these pass does it publish the user and the selected
 * Firmy and close with OK.
 */
namespace Info_Ewidencja.Dialogs
{
    using Belvator.DataBase;
    using DevExpress.XtraEditors;
    using Info_Ewidencja.classes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Logowanie: użytkownik, hasło (porównywane w postaci SymmetricEncryption.Crypt) i firma.
    /// Po OK ustawione są Settings.LoginUser i Settings.DefaultFirma.
    /// </summary>
    public class LoginDialog : BaseForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LookUpEdit loginEdit;
        private TextBox passwordEdit;
        private LookUpEdit firmaEdit;
        /// <summary>
        /// Kept so OkClick can map the selected login back to its Users object, since the lookup's
        /// value is only the Login string.
        /// </summary>
        private List<Users> users;

        public LoginDialog()
        {
            InitializeComponent();
            users = InstanceDB.DataBaseEPPS.GetUsers();
            loginEdit.Properties.DataSource = users;
            // With no users the lookup stays empty, and ValidateData later blocks OK.
            if (users.Count > 0)
            {
                loginEdit.EditValue = users[0].Login;
            }
            LoadFirmy();
        }

        /// <summary>
        /// Rebinds the lookup to a fresh list. Its value member is ID and its display member is
        /// Nazwa, so EditValue takes the first company's ID while its name is shown.
        /// </summary>
        private void LoadFirmy()
        {
            List<Firmy> firmy = InstanceDB.DataBaseEPPS.GetFirmy();
            firmaEdit.Properties.DataSource = firmy;
            if (firmy.Count > 0)
            {
                firmaEdit.EditValue = firmy[0].ID;
            }
        }

        /// <summary>
        /// Runs on Shown, after the login window is visible. If the add dialog is cancelled, the
        /// company list stays empty and the company check in ValidateData keeps blocking OK.
        /// </summary>
        private void LoginDialog_Shown(object sender, EventArgs e)
        {
            // Bez firmy nie można pracować: najpierw trzeba ją dodać.
            if (InstanceDB.DataBaseEPPS.GetFirmy().Count == 0)
            {
                CommonDialogs.MessageBoxInfo("Brak firmy w bazie danych. Wprowadź dane firmy.");
                DodajFirmeDialog dlg = new DodajFirmeDialog();
                dlg.Edit = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    LoadFirmy();
                }
            }
        }

        private bool ValidateData()
        {
            errorProvider.ClearErrors();
            if (loginEdit.EditValue == null)
            {
                errorProvider.SetError(loginEdit, "Wybierz użytkownika");
                return false;
            }
            if (firmaEdit.EditValue == null)
            {
                errorProvider.SetError(firmaEdit, "Wybierz firmę");
                return false;
            }
            return true;
        }

        protected override void OkClick()
        {
            base.OkClick();
            if (ValidateData())
            {
                // Matches on Login, the lookup's value member; with duplicate logins the first one
                // in the list wins.
                Users user = users.Find(u => u.Login == (string)loginEdit.EditValue);
                if (user.IsLocked)
                {
                    CommonDialogs.MessageBoxError("Konto użytkownika " + user.Login + " jest zablokowane");
                    return;
                }
                // The typed text goes through Crypt before an ordinal comparison, so Password must
                // hold the Crypt form, as ChangePasswdDialog writes it.
                if (user.Password != passwordEdit.Text.Crypt())
                {
                    errorProvider.SetError(passwordEdit, "Błędne hasło");
                    return;
                }
                Settings.Settings.LoginUser = user;
                // Returns the bound Firmy item behind the selected ID.
                Settings.Settings.DefaultFirma = (Firmy)firmaEdit.GetSelectedDataRow();
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            loginEdit = new LookUpEdit();
            passwordEdit = new TextBox();
            firmaEdit = new LookUpEdit();
            ((ISupportInitialize)errorProvider).BeginInit();
            ((ISupportInitialize)loginEdit.Properties).BeginInit();
            ((ISupportInitialize)firmaEdit.Properties).BeginInit();
            SuspendLayout();
            labelControl1.Location = new Point(12, 18);
            labelControl1.Name = "labelControl1";
            labelControl1.Text = "Użytkownik:";
            loginEdit.Location = new Point(100, 15);
            loginEdit.Name = "loginEdit";
            loginEdit.Properties.DisplayMember = "Login";
            loginEdit.Properties.ValueMember = "Login";
            loginEdit.Size = new Size(220, 20);
            loginEdit.TabIndex = 1;
            labelControl2.Location = new Point(12, 48);
            labelControl2.Name = "labelControl2";
            labelControl2.Text = "Hasło:";
            passwordEdit.Location = new Point(100, 45);
            passwordEdit.Name = "passwordEdit";
            passwordEdit.PasswordChar = '*';
            passwordEdit.Size = new Size(220, 20);
            passwordEdit.TabIndex = 2;
            labelControl3.Location = new Point(12, 78);
            labelControl3.Name = "labelControl3";
            labelControl3.Text = "Firma:";
            firmaEdit.Location = new Point(100, 75);
            firmaEdit.Name = "firmaEdit";
            firmaEdit.Properties.DisplayMember = "Nazwa";
            firmaEdit.Properties.ValueMember = "ID";
            firmaEdit.Size = new Size(220, 20);
            firmaEdit.TabIndex = 3;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(340, 150);
            Controls.Add(firmaEdit);
            Controls.Add(labelControl3);
            Controls.Add(passwordEdit);
            Controls.Add(labelControl2);
            Controls.Add(loginEdit);
            Controls.Add(labelControl1);
            Name = "LoginDialog";
            Text = "Logowanie";
            Shown += new EventHandler(LoginDialog_Shown);
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(loginEdit, 0);
            Controls.SetChildIndex(labelControl2, 0);
            Controls.SetChildIndex(passwordEdit, 0);
            Controls.SetChildIndex(labelControl3, 0);
            Controls.SetChildIndex(firmaEdit, 0);
            ((ISupportInitialize)errorProvider).EndInit();
            ((ISupportInitialize)loginEdit.Properties).EndInit();
            ((ISupportInitialize)firmaEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
