/*
 * Downloads an update executable from a URL into an updates folder under the startup directory
 * while a progress bar tracks it. The constructor starts the download, WebClient progress events
 * update the bar via BeginInvoke, and the completion event unlocks closing and sets the result: OK
 * when finished, Abort on error or cancellation.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.IO.Compression;
namespace Info_Ewidencja.Dialogs
{
    public class UpdateProgressDialog : XtraForm
    {
        /// <summary>
        /// Until the completion handler sets this, FormClosing cancels every close, so the dialog
        /// cannot be dismissed mid-download.
        /// </summary>
        private bool canClose = false;
        private IContainer components = null;
        private ProgressBarControl progressBarControl1;
        private LabelControl labelControl1;

        public UpdateProgressDialog(string url)
        {
            InitializeComponent();
            DownloadUpdate(url);
        }
        public void DownloadUpdate(string url)
        {
            var client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            // DownloadFileAsync needs the target folder to exist, so it is created first.
            string path = Path.Combine(Application.StartupPath, "updates");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            client.DownloadFileAsync(new Uri(url), Path.Combine(path, "EPPSUpdate.exe"));
        }

        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() => {
                double recieved = double.Parse(e.BytesReceived.ToString());
                double total = double.Parse(e.TotalBytesToReceive.ToString());
                // Example: 512 of 2048 bytes gives 25, and 99.7 truncates to 99. An unknown length
                // reports -1, and the total > 0 check skips it.
                double percentage = (recieved / total) * 100;
                if (total > 0)
                    this.progressBarControl1.EditValue = int.Parse(Math.Truncate(percentage).ToString());
            }));
        }

        void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // This is set before DialogResult, whose assignment closes the modal form, so
            // FormClosing lets that close through.
            canClose = true;
            // A failed or cancelled download is no update to start.
            this.DialogResult = e.Error == null && !e.Cancelled ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Abort;
        }

        private void UpdateProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !canClose;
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
            this.progressBarControl1 = new ProgressBarControl();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new Point(12, 12);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.Properties.Step = 1;
            this.progressBarControl1.Size = new Size(584, 33);
            this.progressBarControl1.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(218, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Trwa pobieranie aktualizacji. Proszę czekać...";
            // 
            // UpdateProgressDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(608, 66);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.progressBarControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "UpdateProgressDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pobieranie aktualizacji...";
            this.FormClosing += new FormClosingEventHandler(this.UpdateProgressDialog_FormClosing);
            ((ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
