namespace Info_Ewidencja.Dialogs
{
    partial class TrialInfoDialog
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.infoLab = new DevExpress.XtraEditors.LabelControl();
            this.kluczLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(12, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 19);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Witaj";
            // 
            // infoLab
            // 
            this.infoLab.Location = new System.Drawing.Point(13, 59);
            this.infoLab.Name = "infoLab";
            this.infoLab.Size = new System.Drawing.Size(201, 13);
            this.infoLab.TabIndex = 102;
            this.infoLab.Text = "Pozostało ci jeszcze 0 dni ważności licencji";
            // 
            // kluczLabel
            // 
            this.kluczLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.kluczLabel.Location = new System.Drawing.Point(13, 101);
            this.kluczLabel.Name = "kluczLabel";
            this.kluczLabel.Size = new System.Drawing.Size(192, 13);
            this.kluczLabel.TabIndex = 103;
            this.kluczLabel.Text = "WPROWADŹ PEŁNY KLUCZ LICENCYJNY";
            this.kluczLabel.Click += new System.EventHandler(this.kluczLabel_Click);
            // 
            // TrialInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 176);
            this.Controls.Add(this.kluczLabel);
            this.Controls.Add(this.infoLab);
            this.Controls.Add(this.labelControl1);
            this.Name = "TrialInfoDialog";
            this.Text = "Wersja testowa";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.infoLab, 0);
            this.Controls.SetChildIndex(this.kluczLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl infoLab;
        private DevExpress.XtraEditors.LabelControl kluczLabel;
    }
}
