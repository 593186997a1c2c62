namespace Info_Ewidencja.Components
{
    partial class WyjazdGroupOsoba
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.celEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.d_powrotuEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.d_wyjazduEdit = new DevExpress.XtraEditors.DateEdit();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.celEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // celEdit
            // 
            this.celEdit.Location = new System.Drawing.Point(94, 58);
            this.celEdit.Name = "celEdit";
            this.celEdit.Size = new System.Drawing.Size(461, 96);
            this.celEdit.TabIndex = 17;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(18, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(70, 26);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Cel\r\nudostępnienia:";
            // 
            // d_powrotuEdit
            // 
            this.d_powrotuEdit.EditValue = null;
            this.d_powrotuEdit.Enabled = false;
            this.d_powrotuEdit.Location = new System.Drawing.Point(456, 9);
            this.d_powrotuEdit.Name = "d_powrotuEdit";
            this.d_powrotuEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d_powrotuEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.d_powrotuEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.d_powrotuEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.d_powrotuEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.d_powrotuEdit.Size = new System.Drawing.Size(99, 20);
            this.d_powrotuEdit.TabIndex = 15;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(295, 16);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(70, 13);
            this.labelControl5.TabIndex = 14;
            this.labelControl5.Text = "Data powrotu:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(18, 16);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(70, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Data wyjazdu:";
            // 
            // d_wyjazduEdit
            // 
            this.d_wyjazduEdit.EditValue = null;
            this.d_wyjazduEdit.Location = new System.Drawing.Point(165, 13);
            this.d_wyjazduEdit.Name = "d_wyjazduEdit";
            this.d_wyjazduEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d_wyjazduEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.d_wyjazduEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.d_wyjazduEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.d_wyjazduEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.d_wyjazduEdit.Size = new System.Drawing.Size(99, 20);
            this.d_wyjazduEdit.TabIndex = 13;
            this.d_wyjazduEdit.EditValueChanged += new System.EventHandler(this.d_wyjazduEdit_EditValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // WyjazdGroupOsoba
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.celEdit);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.d_powrotuEdit);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.d_wyjazduEdit);
            this.Name = "WyjazdGroupOsoba";
            this.Size = new System.Drawing.Size(560, 162);
            ((System.ComponentModel.ISupportInitialize)(this.celEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit celEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit d_powrotuEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit d_wyjazduEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
    }
}
