namespace Info_Ewidencja.Dialogs
{
    partial class DodajPracownikaDialog
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.firmaEdit = new DevExpress.XtraEditors.TextEdit();
            this.typEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.adresEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.nipEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.peselEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.imie2Edit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.imie1Edit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.nazwiskoEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firmaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adresEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nipEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peselEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imie2Edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imie1Edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwiskoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.firmaEdit);
            this.groupControl1.Controls.Add(this.typEdit);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.adresEdit);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.nipEdit);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.peselEdit);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.imie2Edit);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.imie1Edit);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.nazwiskoEdit);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(13, 13);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(336, 382);
            this.groupControl1.TabIndex = 101;
            this.groupControl1.Text = "Wprowadź dane pracownika";
            // 
            // firmaEdit
            // 
            this.firmaEdit.Location = new System.Drawing.Point(89, 278);
            this.firmaEdit.Name = "firmaEdit";
            this.firmaEdit.Properties.ReadOnly = true;
            this.firmaEdit.Size = new System.Drawing.Size(228, 20);
            this.firmaEdit.TabIndex = 16;
            // 
            // typEdit
            // 
            this.typEdit.EditValue = "Pracownik/Wlaściciel firmy";
            this.typEdit.Location = new System.Drawing.Point(89, 32);
            this.typEdit.Name = "typEdit";
            this.typEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.typEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typEdit.Properties.Items.AddRange(new object[] {
            "Pracownik/Wlaściciel firmy",
            "Osoba niebędąca pracownikiem "});
            this.typEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.typEdit.Size = new System.Drawing.Size(228, 20);
            this.typEdit.TabIndex = 15;
            this.typEdit.SelectedIndexChanged += new System.EventHandler(this.typEdit_SelectedIndexChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(17, 35);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(54, 13);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "Typ osoby:";
            // 
            // adresEdit
            // 
            this.adresEdit.Location = new System.Drawing.Point(89, 325);
            this.adresEdit.Name = "adresEdit";
            this.adresEdit.Size = new System.Drawing.Size(228, 38);
            this.adresEdit.TabIndex = 13;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 325);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(32, 13);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "Adres:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(17, 286);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Firma*:";
            // 
            // nipEdit
            // 
            this.nipEdit.Location = new System.Drawing.Point(89, 234);
            this.nipEdit.Name = "nipEdit";
            this.nipEdit.Size = new System.Drawing.Size(228, 20);
            this.nipEdit.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 241);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(21, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "NIP:";
            // 
            // peselEdit
            // 
            this.peselEdit.Location = new System.Drawing.Point(89, 191);
            this.peselEdit.Name = "peselEdit";
            this.peselEdit.Size = new System.Drawing.Size(228, 20);
            this.peselEdit.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(17, 194);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "PESEL*:";
            // 
            // imie2Edit
            // 
            this.imie2Edit.Location = new System.Drawing.Point(89, 149);
            this.imie2Edit.Name = "imie2Edit";
            this.imie2Edit.Size = new System.Drawing.Size(228, 20);
            this.imie2Edit.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 152);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Drugie imię:";
            // 
            // imie1Edit
            // 
            this.imie1Edit.Location = new System.Drawing.Point(89, 108);
            this.imie1Edit.Name = "imie1Edit";
            this.imie1Edit.Size = new System.Drawing.Size(228, 20);
            this.imie1Edit.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 111);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Imię*:";
            // 
            // nazwiskoEdit
            // 
            this.nazwiskoEdit.Location = new System.Drawing.Point(89, 69);
            this.nazwiskoEdit.Name = "nazwiskoEdit";
            this.nazwiskoEdit.Size = new System.Drawing.Size(228, 20);
            this.nazwiskoEdit.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 72);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Nazwisko*:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // DodajPracownikaDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 445);
            this.Controls.Add(this.groupControl1);
            this.Name = "DodajPracownikaDialog";
            this.Text = "Pracownik";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firmaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adresEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nipEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peselEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imie2Edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imie1Edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwiskoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit adresEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit nipEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit peselEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit imie2Edit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit imie1Edit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit nazwiskoEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit typEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.TextEdit firmaEdit;
    }
}
