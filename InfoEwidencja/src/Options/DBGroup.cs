/*
 * Options page that backs up and restores the application's database file by copying it whole.
 * Both buttons work on InfoEwidencjaDB.db, found in the configured data folder or, when that
 * setting is empty, in the per-user application path. Backup copies that file to a user-chosen
 * .bac file. Restore copies a chosen .bac file over it and then opens InstanceDB on its folder.
 * Any copy failure is shown in an error message box rather than thrown.
 */
using System;
using System.Windows.Forms;
using Belvator.DataBase;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Settings;
using System.IO;

namespace Info_Ewidencja.Options
{
    public class DBGroup : BaseGroup
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton backup_DBButton;
        private DevExpress.XtraEditors.SimpleButton restore_DBButton;

        public DBGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saving over an existing .bac file replaces it, because the copy passes overwrite as
        /// true.
        /// </summary>
        private void backup_DBButton_Click(object sender, EventArgs e)
        {
            var save = new SaveFileDialog();
            save.Filter = "Kopia bazy danych (*.bac)|*.bac";
            save.FileName = "InfoEwidencjaDB.bac";

            if (save.ShowDialog() == DialogResult.OK)
            {
                // The restore handler uses this same rule, so backup and restore always act on one
                // file; a null or empty FolderData falls back to AppUserPath.
                string source = string.IsNullOrEmpty(option.Options.FolderData) == false
                    ? Path.Combine(option.Options.FolderData, "InfoEwidencjaDB.db")
                    : Path.Combine(Settings.Settings.AppUserPath, "InfoEwidencjaDB.db");

                string destination = save.FileName;

                try
                {
                    File.Copy(source, destination, true);
                    CommonDialogs.MessageBoxDone();
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        private void restore_DBButton_Click(object sender, EventArgs e)
        {
            var openFile = new System.Windows.Forms.OpenFileDialog();
            openFile.Filter = "Kopie bazy danych (*.bac)|*.bac";

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string source = openFile.FileName;

                // FolderData is read when the button is clicked, so a folder changed on another
                // page applies only once that page has written it into the options.
                string destination = string.IsNullOrEmpty(option.Options.FolderData) == false
                    ? Path.Combine(option.Options.FolderData, "InfoEwidencjaDB.db")
                    : Path.Combine(Settings.Settings.AppUserPath, "InfoEwidencjaDB.db");

                try
                {
                    // If this copy throws, InstanceDB is not created and the old database file
                    // stays where it was.
                    File.Copy(source, destination, true);

                    // Reopens the database after the copy, from the folder it was restored into.
                    new InstanceDB(Path.GetDirectoryName(destination));

                    CommonDialogs.MessageBoxDone();
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
            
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
        /// Each SetChildIndex call with 0 brings that control to the front in turn, so
        /// restore_DBButton ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DBGroup));
            backup_DBButton = new DevExpress.XtraEditors.SimpleButton();
            restore_DBButton = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();

            labelTitle.Text = "Opcje bazy danych";

            backup_DBButton.Image = (System.Drawing.Image)resources.GetObject("backup_DBButton.Image");
            backup_DBButton.Location = new System.Drawing.Point(96, 63);
            backup_DBButton.Name = "backup_DBButton";
            backup_DBButton.Size = new System.Drawing.Size(243, 65);
            backup_DBButton.TabIndex = 2;
            backup_DBButton.Text = "Stwórz kopię bazy danych";
            backup_DBButton.Click += new EventHandler(backup_DBButton_Click);

            restore_DBButton.Image = (System.Drawing.Image)resources.GetObject("restore_DBButton.Image");
            restore_DBButton.Location = new System.Drawing.Point(99, 172);
            restore_DBButton.Name = "restore_DBButton";
            restore_DBButton.Size = new System.Drawing.Size(243, 65);
            restore_DBButton.TabIndex = 3;
            restore_DBButton.Text = "Odzyskaj dane z kopii";
            restore_DBButton.Click += new EventHandler(restore_DBButton_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(restore_DBButton);
            Controls.Add(backup_DBButton);
            Name = "DBGroup";
            Controls.SetChildIndex(labelTitle, 0);
            Controls.SetChildIndex(backup_DBButton, 0);
            Controls.SetChildIndex(restore_DBButton, 0);
            ResumeLayout(false);
        }
    }
}
