namespace Info_Ewidencja.Dialogs
{
    partial class SendMailDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.subjectLab = new DevExpress.XtraEditors.LabelControl();
            this.subjectEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.emailEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bodyEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // subjectLab
            // 
            this.subjectLab.Location = new System.Drawing.Point(13, 13);
            this.subjectLab.Name = "subjectLab";
            this.subjectLab.Size = new System.Drawing.Size(87, 13);
            this.subjectLab.TabIndex = 101;
            this.subjectLab.Text = "Temat wiadomości";
            // 
            // subjectEdit
            // 
            this.subjectEdit.Location = new System.Drawing.Point(12, 32);
            this.subjectEdit.Name = "subjectEdit";
            this.subjectEdit.Size = new System.Drawing.Size(354, 20);
            this.subjectEdit.TabIndex = 102;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 71);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(88, 13);
            this.labelControl1.TabIndex = 103;
            this.labelControl1.Text = "Twój adres e-mail:";
            // 
            // emailEdit
            // 
            this.emailEdit.Location = new System.Drawing.Point(13, 90);
            this.emailEdit.Name = "emailEdit";
            this.emailEdit.Size = new System.Drawing.Size(353, 20);
            this.emailEdit.TabIndex = 104;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 130);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(87, 13);
            this.labelControl2.TabIndex = 105;
            this.labelControl2.Text = "Treść wiadomości:";
            // 
            // bodyEdit
            // 
            this.bodyEdit.Location = new System.Drawing.Point(13, 150);
            this.bodyEdit.Name = "bodyEdit";
            this.bodyEdit.Size = new System.Drawing.Size(353, 105);
            this.bodyEdit.TabIndex = 106;
            // 
            // SendMailDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 324);
            this.Controls.Add(this.bodyEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.emailEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.subjectEdit);
            this.Controls.Add(this.subjectLab);
            this.Name = "SendMailDialog";
            this.Text = "Wyslij wiadomość do producenta";
            this.Controls.SetChildIndex(this.subjectLab, 0);
            this.Controls.SetChildIndex(this.subjectEdit, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.emailEdit, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.bodyEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl subjectLab;
        private DevExpress.XtraEditors.TextEdit subjectEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit emailEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit bodyEdit;
    }
}
