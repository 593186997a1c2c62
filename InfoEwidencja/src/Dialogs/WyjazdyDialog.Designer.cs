namespace Info_Ewidencja.Dialogs
{
    partial class WyjazdyDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WyjazdyDialog));
            this.glowneGroup = new DevExpress.XtraEditors.GroupControl();
            this.firmyEdit = new DevExpress.XtraEditors.TextEdit();
            this.pracownikEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pojazdyEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.odlGroup = new DevExpress.XtraEditors.GroupControl();
            this.koncStanEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.poczStanEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.kalk_odlegloscButton = new DevExpress.XtraEditors.SimpleButton();
            this.kilometryEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.dane_group = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowneGroup)).BeginInit();
            this.glowneGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firmyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pracownikEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odlGroup)).BeginInit();
            this.odlGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.koncStanEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poczStanEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kilometryEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dane_group)).BeginInit();
            this.SuspendLayout();
            // 
            // glowneGroup
            // 
            this.glowneGroup.Controls.Add(this.firmyEdit);
            this.glowneGroup.Controls.Add(this.pracownikEdit);
            this.glowneGroup.Controls.Add(this.labelControl3);
            this.glowneGroup.Controls.Add(this.pojazdyEdit);
            this.glowneGroup.Controls.Add(this.labelControl2);
            this.glowneGroup.Controls.Add(this.labelControl1);
            this.glowneGroup.Location = new System.Drawing.Point(13, 13);
            this.glowneGroup.Name = "glowneGroup";
            this.glowneGroup.Size = new System.Drawing.Size(572, 97);
            this.glowneGroup.TabIndex = 101;
            this.glowneGroup.Text = "Dane główne";
            // 
            // firmyEdit
            // 
            this.firmyEdit.Location = new System.Drawing.Point(85, 33);
            this.firmyEdit.Name = "firmyEdit";
            this.firmyEdit.Properties.ReadOnly = true;
            this.firmyEdit.Size = new System.Drawing.Size(201, 20);
            this.firmyEdit.TabIndex = 6;
            // 
            // pracownikEdit
            // 
            this.pracownikEdit.Location = new System.Drawing.Point(162, 70);
            this.pracownikEdit.Name = "pracownikEdit";
            this.pracownikEdit.Properties.AutoSearchColumnIndex = 1;
            this.pracownikEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pracownikEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NazwiskoImie", "Nazwisko i imię")});
            this.pracownikEdit.Properties.DisplayMember = "NazwiskoImie";
            this.pracownikEdit.Properties.NullText = "[Wybierz pracownika]";
            this.pracownikEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.pracownikEdit.Properties.ValueMember = "ID";
            this.pracownikEdit.Size = new System.Drawing.Size(390, 20);
            this.pracownikEdit.TabIndex = 5;
            this.pracownikEdit.EditValueChanged += new System.EventHandler(this.pracownikEdit_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 73);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(130, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Osoba kierująca pojazdem:";
            // 
            // pojazdyEdit
            // 
            this.pojazdyEdit.Location = new System.Drawing.Point(375, 33);
            this.pojazdyEdit.Name = "pojazdyEdit";
            this.pojazdyEdit.Properties.AutoSearchColumnIndex = 1;
            this.pojazdyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pojazdyEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Dane pojazdu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NrRejestracyjny", "Nr rejestracyjny")});
            this.pojazdyEdit.Properties.DisplayMember = "Marka";
            this.pojazdyEdit.Properties.NullText = "[Wybierz pojazd]";
            this.pojazdyEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.pojazdyEdit.Properties.ValueMember = "ID";
            this.pojazdyEdit.Size = new System.Drawing.Size(177, 20);
            this.pojazdyEdit.TabIndex = 3;
            this.pojazdyEdit.EditValueChanged += new System.EventHandler(this.pojazdyEdit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(292, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Nazwa pojazdu:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Nazwa firmy:";
            // 
            // odlGroup
            // 
            this.odlGroup.Controls.Add(this.koncStanEdit);
            this.odlGroup.Controls.Add(this.labelControl5);
            this.odlGroup.Controls.Add(this.poczStanEdit);
            this.odlGroup.Controls.Add(this.labelControl4);
            this.odlGroup.Controls.Add(this.kalk_odlegloscButton);
            this.odlGroup.Controls.Add(this.kilometryEdit);
            this.odlGroup.Controls.Add(this.labelControl7);
            this.odlGroup.Location = new System.Drawing.Point(13, 318);
            this.odlGroup.Name = "odlGroup";
            this.odlGroup.Size = new System.Drawing.Size(572, 103);
            this.odlGroup.TabIndex = 102;
            this.odlGroup.Text = "Oblicz odległość";
            // 
            // koncStanEdit
            // 
            this.koncStanEdit.Location = new System.Drawing.Point(295, 35);
            this.koncStanEdit.Name = "koncStanEdit";
            this.koncStanEdit.Properties.Mask.EditMask = "f0";
            this.koncStanEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.koncStanEdit.Properties.Mask.ShowPlaceHolders = false;
            this.koncStanEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.koncStanEdit.Size = new System.Drawing.Size(85, 20);
            this.koncStanEdit.TabIndex = 1;
            this.koncStanEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.poczStanEdit_KeyUp);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(202, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(91, 13);
            this.labelControl5.TabIndex = 20;
            this.labelControl5.Text = "Stan końc. licznika:";
            // 
            // poczStanEdit
            // 
            this.poczStanEdit.Location = new System.Drawing.Point(110, 35);
            this.poczStanEdit.Name = "poczStanEdit";
            this.poczStanEdit.Properties.Mask.EditMask = "f0";
            this.poczStanEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.poczStanEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.poczStanEdit.Size = new System.Drawing.Size(85, 20);
            this.poczStanEdit.TabIndex = 0;
            this.poczStanEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.poczStanEdit_KeyUp);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(91, 13);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "Stan pocz. licznika:";
            // 
            // kalk_odlegloscButton
            // 
            this.kalk_odlegloscButton.Image = ((System.Drawing.Image)(resources.GetObject("kalk_odlegloscButton.Image")));
            this.kalk_odlegloscButton.Location = new System.Drawing.Point(13, 65);
            this.kalk_odlegloscButton.Name = "kalk_odlegloscButton";
            this.kalk_odlegloscButton.Size = new System.Drawing.Size(161, 28);
            this.kalk_odlegloscButton.TabIndex = 3;
            this.kalk_odlegloscButton.Text = "Kalkulator odległości";
            this.kalk_odlegloscButton.Click += new System.EventHandler(this.kalk_odlegloscButton_Click);
            // 
            // kilometryEdit
            // 
            this.kilometryEdit.Location = new System.Drawing.Point(485, 35);
            this.kilometryEdit.Name = "kilometryEdit";
            this.kilometryEdit.Properties.Mask.EditMask = "f0";
            this.kilometryEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.kilometryEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.kilometryEdit.Size = new System.Drawing.Size(80, 20);
            this.kilometryEdit.TabIndex = 2;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(397, 38);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(82, 13);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "Ilość kilomentów:";
            // 
            // dane_group
            // 
            this.dane_group.Location = new System.Drawing.Point(13, 116);
            this.dane_group.Name = "dane_group";
            this.dane_group.Size = new System.Drawing.Size(572, 196);
            this.dane_group.TabIndex = 103;
            this.dane_group.Text = "Dane wyjazdu";
            // 
            // WyjazdyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 471);
            this.Controls.Add(this.dane_group);
            this.Controls.Add(this.odlGroup);
            this.Controls.Add(this.glowneGroup);
            this.Name = "WyjazdyDialog";
            this.Text = "Wyjazd";
            this.Controls.SetChildIndex(this.glowneGroup, 0);
            this.Controls.SetChildIndex(this.odlGroup, 0);
            this.Controls.SetChildIndex(this.dane_group, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowneGroup)).EndInit();
            this.glowneGroup.ResumeLayout(false);
            this.glowneGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firmyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pracownikEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odlGroup)).EndInit();
            this.odlGroup.ResumeLayout(false);
            this.odlGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.koncStanEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poczStanEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kilometryEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dane_group)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl glowneGroup;
        private DevExpress.XtraEditors.LookUpEdit pracownikEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit pojazdyEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl odlGroup;
        private DevExpress.XtraEditors.TextEdit kilometryEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton kalk_odlegloscButton;
        private DevExpress.XtraEditors.GroupControl dane_group;
        private DevExpress.XtraEditors.TextEdit firmyEdit;
        private DevExpress.XtraEditors.TextEdit koncStanEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit poczStanEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
