namespace Info_Ewidencja.Dialogs
{
    partial class PermissionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lockedCheck = new DevExpress.XtraEditors.CheckEdit();
            this.admin_check = new DevExpress.XtraEditors.CheckEdit();
            this.wyjazdyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.pojazdyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.osobyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.firmyCheck = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockedCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.admin_check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyjazdyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.osobyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmyCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lockedCheck);
            this.groupControl1.Controls.Add(this.admin_check);
            this.groupControl1.Controls.Add(this.wyjazdyCheck);
            this.groupControl1.Controls.Add(this.pojazdyCheck);
            this.groupControl1.Controls.Add(this.osobyCheck);
            this.groupControl1.Controls.Add(this.firmyCheck);
            this.groupControl1.Location = new System.Drawing.Point(13, 13);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(348, 176);
            this.groupControl1.TabIndex = 101;
            this.groupControl1.Text = "Nadawanie uprawnień";
            // 
            // lockedCheck
            // 
            this.lockedCheck.Location = new System.Drawing.Point(181, 116);
            this.lockedCheck.Name = "lockedCheck";
            this.lockedCheck.Properties.Caption = "Użytkownik zablokowany";
            this.lockedCheck.Size = new System.Drawing.Size(146, 19);
            this.lockedCheck.TabIndex = 5;
            // 
            // admin_check
            // 
            this.admin_check.Location = new System.Drawing.Point(22, 116);
            this.admin_check.Name = "admin_check";
            this.admin_check.Properties.Caption = "Administrator";
            this.admin_check.Size = new System.Drawing.Size(118, 19);
            this.admin_check.TabIndex = 4;
            // 
            // wyjazdyCheck
            // 
            this.wyjazdyCheck.Location = new System.Drawing.Point(181, 73);
            this.wyjazdyCheck.Name = "wyjazdyCheck";
            this.wyjazdyCheck.Properties.Caption = "Widok wyjazdów";
            this.wyjazdyCheck.Size = new System.Drawing.Size(117, 19);
            this.wyjazdyCheck.TabIndex = 3;
            // 
            // pojazdyCheck
            // 
            this.pojazdyCheck.Location = new System.Drawing.Point(181, 35);
            this.pojazdyCheck.Name = "pojazdyCheck";
            this.pojazdyCheck.Properties.Caption = "Widok pojazdów";
            this.pojazdyCheck.Size = new System.Drawing.Size(117, 19);
            this.pojazdyCheck.TabIndex = 2;
            // 
            // osobyCheck
            // 
            this.osobyCheck.Location = new System.Drawing.Point(22, 72);
            this.osobyCheck.Name = "osobyCheck";
            this.osobyCheck.Properties.Caption = "Widok osób";
            this.osobyCheck.Size = new System.Drawing.Size(105, 19);
            this.osobyCheck.TabIndex = 1;
            // 
            // firmyCheck
            // 
            this.firmyCheck.Location = new System.Drawing.Point(22, 35);
            this.firmyCheck.Name = "firmyCheck";
            this.firmyCheck.Properties.Caption = "Widok firm";
            this.firmyCheck.Size = new System.Drawing.Size(75, 19);
            this.firmyCheck.TabIndex = 0;
            // 
            // PermissionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 239);
            this.Controls.Add(this.groupControl1);
            this.Name = "PermissionDialog";
            this.Text = "Uprawnienia użytkownika";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lockedCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.admin_check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyjazdyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osobyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmyCheck.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit wyjazdyCheck;
        private DevExpress.XtraEditors.CheckEdit pojazdyCheck;
        private DevExpress.XtraEditors.CheckEdit osobyCheck;
        private DevExpress.XtraEditors.CheckEdit firmyCheck;
        private DevExpress.XtraEditors.CheckEdit admin_check;
        private DevExpress.XtraEditors.CheckEdit lockedCheck;
    }
}
