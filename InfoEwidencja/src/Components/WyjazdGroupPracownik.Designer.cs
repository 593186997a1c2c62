namespace Info_Ewidencja.Components
{
    partial class WyjazdGroupPracownik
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WyjazdGroupPracownik));
            this.celEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.d_powrotuEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.d_wyjazduEdit = new DevExpress.XtraEditors.DateEdit();
            this.opis_trasyEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.addCelWyjazduButton = new DevExpress.XtraEditors.SimpleButton();
            this.addOpisTrasyButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainMenuBar = new DevExpress.XtraBars.BarManager(this.components);
            this.celWyjazduPopUp = new DevExpress.XtraBars.PopupMenu(this.components);
            this.addCelWyjazdu = new DevExpress.XtraBars.BarButtonItem();
            this.opisTrasyPopUp = new DevExpress.XtraBars.PopupMenu(this.components);
            this.addOpisTrasyItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.celEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opis_trasyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.celWyjazduPopUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisTrasyPopUp)).BeginInit();
            this.SuspendLayout();
            // 
            // celEdit
            // 
            this.celEdit.Location = new System.Drawing.Point(94, 58);
            this.celEdit.Name = "celEdit";
            this.mainMenuBar.SetPopupContextMenu(this.celEdit, this.celWyjazduPopUp);
            this.celEdit.Size = new System.Drawing.Size(392, 36);
            this.celEdit.TabIndex = 17;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(18, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(62, 13);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Cel wyjazdu:";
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
            // opis_trasyEdit
            // 
            this.opis_trasyEdit.Location = new System.Drawing.Point(94, 110);
            this.opis_trasyEdit.Name = "opis_trasyEdit";
            this.mainMenuBar.SetPopupContextMenu(this.opis_trasyEdit, this.opisTrasyPopUp);
            this.opis_trasyEdit.Size = new System.Drawing.Size(392, 44);
            this.opis_trasyEdit.TabIndex = 20;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(16, 113);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(53, 13);
            this.labelControl10.TabIndex = 19;
            this.labelControl10.Text = "Opis trasy:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // addCelWyjazduButton
            // 
            this.addCelWyjazduButton.Appearance.Options.UseTextOptions = true;
            this.addCelWyjazduButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.addCelWyjazduButton.Location = new System.Drawing.Point(492, 58);
            this.addCelWyjazduButton.Name = "addCelWyjazduButton";
            this.addCelWyjazduButton.Size = new System.Drawing.Size(63, 36);
            this.addCelWyjazduButton.TabIndex = 21;
            this.addCelWyjazduButton.Text = "Dodaj ze słownika";
            this.addCelWyjazduButton.Click += new System.EventHandler(this.addCelWyjazduButton_Click);
            // 
            // addOpisTrasyButton
            // 
            this.addOpisTrasyButton.Appearance.Options.UseTextOptions = true;
            this.addOpisTrasyButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.addOpisTrasyButton.Location = new System.Drawing.Point(492, 113);
            this.addOpisTrasyButton.Name = "addOpisTrasyButton";
            this.addOpisTrasyButton.Size = new System.Drawing.Size(63, 36);
            this.addOpisTrasyButton.TabIndex = 22;
            this.addOpisTrasyButton.Text = "Dodaj ze słownika";
            this.addOpisTrasyButton.Click += new System.EventHandler(this.addOpisTrasyButton_Click);
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.DockControls.Add(this.barDockControlTop);
            this.mainMenuBar.DockControls.Add(this.barDockControlBottom);
            this.mainMenuBar.DockControls.Add(this.barDockControlLeft);
            this.mainMenuBar.DockControls.Add(this.barDockControlRight);
            this.mainMenuBar.Form = this;
            this.mainMenuBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addCelWyjazdu,
            this.addOpisTrasyItem});
            this.mainMenuBar.MaxItemId = 2;
            // 
            // celWyjazduPopUp
            // 
            this.celWyjazduPopUp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addCelWyjazdu)});
            this.celWyjazduPopUp.Manager = this.mainMenuBar;
            this.celWyjazduPopUp.Name = "celWyjazduPopUp";
            // 
            // addCelWyjazdu
            // 
            this.addCelWyjazdu.Caption = "Dodaj cel wyjazdu do słownika";
            this.addCelWyjazdu.CausesValidation = true;
            this.addCelWyjazdu.Glyph = ((System.Drawing.Image)(resources.GetObject("addCelWyjazdu.Glyph")));
            this.addCelWyjazdu.Id = 0;
            this.addCelWyjazdu.Name = "addCelWyjazdu";
            this.addCelWyjazdu.Tag = "CelWyjazdu";
            this.addCelWyjazdu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addToSlownik_ItemClick);
            // 
            // opisTrasyPopUp
            // 
            this.opisTrasyPopUp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addOpisTrasyItem)});
            this.opisTrasyPopUp.Manager = this.mainMenuBar;
            this.opisTrasyPopUp.Name = "opisTrasyPopUp";
            // 
            // addOpisTrasyItem
            // 
            this.addOpisTrasyItem.Caption = "Dodaj opis trasy do słownika";
            this.addOpisTrasyItem.Glyph = ((System.Drawing.Image)(resources.GetObject("addOpisTrasyItem.Glyph")));
            this.addOpisTrasyItem.Id = 1;
            this.addOpisTrasyItem.Name = "addOpisTrasyItem";
            this.addOpisTrasyItem.Tag = "OpisTrasy";
            this.addOpisTrasyItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addToSlownik_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(560, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 162);
            this.barDockControlBottom.Size = new System.Drawing.Size(560, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 162);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(560, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 162);
            // 
            // WyjazdGroupPracownik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.addOpisTrasyButton);
            this.Controls.Add(this.addCelWyjazduButton);
            this.Controls.Add(this.opis_trasyEdit);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.celEdit);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.d_powrotuEdit);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.d_wyjazduEdit);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WyjazdGroupPracownik";
            this.Size = new System.Drawing.Size(560, 162);
            ((System.ComponentModel.ISupportInitialize)(this.celEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_powrotuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_wyjazduEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opis_trasyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.celWyjazduPopUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisTrasyPopUp)).EndInit();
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
        private DevExpress.XtraEditors.MemoEdit opis_trasyEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private DevExpress.XtraEditors.SimpleButton addCelWyjazduButton;
        private DevExpress.XtraEditors.SimpleButton addOpisTrasyButton;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager mainMenuBar;
        private DevExpress.XtraBars.BarButtonItem addCelWyjazdu;
        private DevExpress.XtraBars.PopupMenu celWyjazduPopUp;
        private DevExpress.XtraBars.BarButtonItem addOpisTrasyItem;
        private DevExpress.XtraBars.PopupMenu opisTrasyPopUp;
    }
}
