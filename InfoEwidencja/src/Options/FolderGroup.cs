/*
 * Options page for the folder that holds the data files. The path sits in a read-only text box and
 * can only be changed through the folder browser. UpdateData copies it both ways: with false it
 * loads FolderData into the box, using AppUserPath when FolderData is empty; with true it writes
 * the box text back into FolderData.
 */
using System.Windows.Forms;

namespace Info_Ewidencja.Options
{
    public class FolderGroup : BaseGroup
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit folder_TextEdit;
        private DevExpress.XtraEditors.SimpleButton wybierzPlik_Button;
        private FolderBrowserDialog dataFolder_Dialog;

        public FolderGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A cancelled dialog leaves the text unchanged, and the path reaches the options only
        /// through UpdateData(true).
        /// </summary>
        private void wybierzPlik_Button_Click(object sender, System.EventArgs e)
        {
            if (dataFolder_Dialog.ShowDialog() == DialogResult.OK)
            {
                folder_TextEdit.Text = dataFolder_Dialog.SelectedPath;
            }

        }

        public override void SaveSetting()
        {
            base.SaveSetting();
        }

        /// <summary>
        /// Example: with an empty FolderData, loading shows AppUserPath, and a later save writes
        /// that path into FolderData. When option is null, neither direction does anything.
        /// </summary>
        public override void UpdateData(bool saveAndValidate)
        {
            if (option != null)
            {
                if (saveAndValidate)
                {
                    option.Options.FolderData = folder_TextEdit.Text;
                }
                else
                {
                    if (string.IsNullOrEmpty(option.Options.FolderData) == false)
                        folder_TextEdit.Text = option.Options.FolderData;
                    else
                        folder_TextEdit.Text = Settings.Settings.AppUserPath;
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

        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            folder_TextEdit = new DevExpress.XtraEditors.TextEdit();
            wybierzPlik_Button = new DevExpress.XtraEditors.SimpleButton();
            dataFolder_Dialog = new FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(folder_TextEdit.Properties)).BeginInit();
            SuspendLayout();

            labelTitle.Text = "Folder z danymi";

            labelControl1.Location = new System.Drawing.Point(14, 74);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(79, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Folder z danymi:";

            folder_TextEdit.Location = new System.Drawing.Point(14, 102);
            folder_TextEdit.Name = "folder_TextEdit";
            folder_TextEdit.Properties.ReadOnly = true;
            folder_TextEdit.Size = new System.Drawing.Size(370, 20);
            folder_TextEdit.TabIndex = 3;

            wybierzPlik_Button.Location = new System.Drawing.Point(390, 99);
            wybierzPlik_Button.Name = "wybierzPlik_Button";
            wybierzPlik_Button.Size = new System.Drawing.Size(46, 23);
            wybierzPlik_Button.TabIndex = 4;
            wybierzPlik_Button.Text = "...";
            wybierzPlik_Button.Click += new System.EventHandler(wybierzPlik_Button_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(wybierzPlik_Button);
            Controls.Add(folder_TextEdit);
            Controls.Add(labelControl1);
            Name = "FolderGroup";
            Controls.SetChildIndex(labelTitle, 0);
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(folder_TextEdit, 0);
            Controls.SetChildIndex(wybierzPlik_Button, 0);
            ((System.ComponentModel.ISupportInitialize)(folder_TextEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
