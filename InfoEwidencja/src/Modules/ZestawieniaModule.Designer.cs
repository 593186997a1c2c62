namespace Info_Ewidencja.Modules {
    partial class ZestawieniaModule {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.drukuj = new DevExpress.XtraBars.BarButtonItem();
            this.zestawienia_page = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.menu_group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.NazwaPojazduLab = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.NrRejestracyjnyLab = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.DzienRozpoczciaLab = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.DzienZakonczeniaLab = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.LicznikStartLab = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.LicznikStopLab = new DevExpress.XtraEditors.LabelControl();
            this.zestawienie_grid = new DevExpress.XtraGrid.GridControl();
            this.zestawienie_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Lp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DataWyjazdu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CelWyjazdu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OpisTrasy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LicznikStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrzejechaneKm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LicznikStop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OsobaKierujaca = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienie_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienie_view)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.drukuj});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 2;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.zestawienia_page});
            this.ribbonControl1.SelectedPage = this.zestawienia_page;
            this.ribbonControl1.Size = new System.Drawing.Size(818, 147);
            // 
            // drukuj
            // 
            this.drukuj.Caption = "Drukuj";
            this.drukuj.Id = 1;
            this.drukuj.LargeGlyph = global::Info_Ewidencja.Properties.Resources.printer;
            this.drukuj.LargeWidth = 80;
            this.drukuj.Name = "drukuj";
            this.drukuj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.drukuj_ItemClick);
            // 
            // zestawienia_page
            // 
            this.zestawienia_page.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.menu_group});
            this.zestawienia_page.Name = "zestawienia_page";
            this.zestawienia_page.Text = "Zestawienie";
            // 
            // menu_group
            // 
            this.menu_group.ItemLinks.Add(this.drukuj);
            this.menu_group.Name = "menu_group";
            this.menu_group.ShowCaptionButton = false;
            this.menu_group.Text = "Menu";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(12, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(92, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Nazwa pojazdu:";
            // 
            // NazwaPojazduLab
            // 
            this.NazwaPojazduLab.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.NazwaPojazduLab.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.NazwaPojazduLab.Location = new System.Drawing.Point(149, 30);
            this.NazwaPojazduLab.Name = "NazwaPojazduLab";
            this.NazwaPojazduLab.Size = new System.Drawing.Size(504, 19);
            this.NazwaPojazduLab.TabIndex = 2;
            this.NazwaPojazduLab.Text = "------------------------------";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Location = new System.Drawing.Point(12, 67);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Numer rejestracyjny:";
            // 
            // NrRejestracyjnyLab
            // 
            this.NrRejestracyjnyLab.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.NrRejestracyjnyLab.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.NrRejestracyjnyLab.Location = new System.Drawing.Point(149, 64);
            this.NrRejestracyjnyLab.Name = "NrRejestracyjnyLab";
            this.NrRejestracyjnyLab.Size = new System.Drawing.Size(504, 19);
            this.NrRejestracyjnyLab.TabIndex = 4;
            this.NrRejestracyjnyLab.Text = "------------------------------";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Location = new System.Drawing.Point(12, 104);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(242, 16);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Dzień rozpoczęcia prowadzenia ewidencji:";
            // 
            // DzienRozpoczciaLab
            // 
            this.DzienRozpoczciaLab.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.DzienRozpoczciaLab.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.DzienRozpoczciaLab.Location = new System.Drawing.Point(260, 101);
            this.DzienRozpoczciaLab.Name = "DzienRozpoczciaLab";
            this.DzienRozpoczciaLab.Size = new System.Drawing.Size(107, 19);
            this.DzienRozpoczciaLab.TabIndex = 6;
            this.DzienRozpoczciaLab.Text = "__-__-____";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl5.Location = new System.Drawing.Point(387, 104);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(244, 16);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Dzień zakończenia prowadzenia ewidencji:";
            // 
            // DzienZakonczeniaLab
            // 
            this.DzienZakonczeniaLab.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.DzienZakonczeniaLab.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.DzienZakonczeniaLab.Location = new System.Drawing.Point(637, 101);
            this.DzienZakonczeniaLab.Name = "DzienZakonczeniaLab";
            this.DzienZakonczeniaLab.Size = new System.Drawing.Size(107, 19);
            this.DzienZakonczeniaLab.TabIndex = 8;
            this.DzienZakonczeniaLab.Text = "__-__-____";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Location = new System.Drawing.Point(12, 140);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(334, 16);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Stan licznika na dzień rozpoczęcia prowadzenia ewidencji:";
            // 
            // LicznikStartLab
            // 
            this.LicznikStartLab.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LicznikStartLab.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.LicznikStartLab.Location = new System.Drawing.Point(352, 140);
            this.LicznikStartLab.Name = "LicznikStartLab";
            this.LicznikStartLab.Size = new System.Drawing.Size(431, 19);
            this.LicznikStartLab.TabIndex = 10;
            this.LicznikStartLab.Text = "------------------------------";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Location = new System.Drawing.Point(12, 175);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(336, 16);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "Stan licznika na dzień zakończenia prowadzenia ewidencji:";
            // 
            // LicznikStopLab
            // 
            this.LicznikStopLab.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LicznikStopLab.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.LicznikStopLab.Location = new System.Drawing.Point(354, 172);
            this.LicznikStopLab.Name = "LicznikStopLab";
            this.LicznikStopLab.Size = new System.Drawing.Size(431, 19);
            this.LicznikStopLab.TabIndex = 12;
            this.LicznikStopLab.Text = "------------------------------";
            // 
            // zestawienie_grid
            // 
            this.zestawienie_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zestawienie_grid.Location = new System.Drawing.Point(12, 223);
            this.zestawienie_grid.MainView = this.zestawienie_view;
            this.zestawienie_grid.MenuManager = this.ribbonControl1;
            this.zestawienie_grid.Name = "zestawienie_grid";
            this.zestawienie_grid.Size = new System.Drawing.Size(794, 248);
            this.zestawienie_grid.TabIndex = 13;
            this.zestawienie_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.zestawienie_view});
            // 
            // zestawienie_view
            // 
            this.zestawienie_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Lp,
            this.DataWyjazdu,
            this.CelWyjazdu,
            this.OpisTrasy,
            this.LicznikStart,
            this.PrzejechaneKm,
            this.LicznikStop,
            this.OsobaKierujaca});
            this.zestawienie_view.GridControl = this.zestawienie_grid;
            this.zestawienie_view.Name = "zestawienie_view";
            this.zestawienie_view.OptionsView.ShowGroupPanel = false;
            // 
            // Lp
            // 
            this.Lp.Caption = "Lp.";
            this.Lp.FieldName = "Lp";
            this.Lp.Name = "Lp";
            this.Lp.OptionsColumn.AllowEdit = false;
            this.Lp.OptionsColumn.ReadOnly = true;
            this.Lp.Visible = true;
            this.Lp.VisibleIndex = 0;
            this.Lp.Width = 40;
            // 
            // DataWyjazdu
            // 
            this.DataWyjazdu.Caption = "Data wyjazdu";
            this.DataWyjazdu.FieldName = "DataWyjazdu";
            this.DataWyjazdu.Name = "DataWyjazdu";
            this.DataWyjazdu.OptionsColumn.AllowEdit = false;
            this.DataWyjazdu.OptionsColumn.ReadOnly = true;
            this.DataWyjazdu.Visible = true;
            this.DataWyjazdu.VisibleIndex = 1;
            this.DataWyjazdu.Width = 78;
            // 
            // CelWyjazdu
            // 
            this.CelWyjazdu.AppearanceCell.Options.UseTextOptions = true;
            this.CelWyjazdu.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CelWyjazdu.Caption = "Cel wyjazdu";
            this.CelWyjazdu.FieldName = "CelWyjazdu";
            this.CelWyjazdu.Name = "CelWyjazdu";
            this.CelWyjazdu.OptionsColumn.AllowEdit = false;
            this.CelWyjazdu.OptionsColumn.ReadOnly = true;
            this.CelWyjazdu.Visible = true;
            this.CelWyjazdu.VisibleIndex = 2;
            this.CelWyjazdu.Width = 118;
            // 
            // OpisTrasy
            // 
            this.OpisTrasy.AppearanceCell.Options.UseTextOptions = true;
            this.OpisTrasy.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.OpisTrasy.Caption = "Opis trasy";
            this.OpisTrasy.FieldName = "OpisTrasy";
            this.OpisTrasy.Name = "OpisTrasy";
            this.OpisTrasy.OptionsColumn.AllowEdit = false;
            this.OpisTrasy.OptionsColumn.ReadOnly = true;
            this.OpisTrasy.Visible = true;
            this.OpisTrasy.VisibleIndex = 3;
            this.OpisTrasy.Width = 118;
            // 
            // LicznikStart
            // 
            this.LicznikStart.Caption = "Stan pocz. licznika";
            this.LicznikStart.FieldName = "LicznikStart";
            this.LicznikStart.Name = "LicznikStart";
            this.LicznikStart.OptionsColumn.AllowEdit = false;
            this.LicznikStart.OptionsColumn.ReadOnly = true;
            this.LicznikStart.Visible = true;
            this.LicznikStart.VisibleIndex = 4;
            this.LicznikStart.Width = 99;
            // 
            // PrzejechaneKm
            // 
            this.PrzejechaneKm.AppearanceHeader.Options.UseTextOptions = true;
            this.PrzejechaneKm.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.PrzejechaneKm.Caption = "Liczba przejechanych km.";
            this.PrzejechaneKm.FieldName = "PrzejechaneKm";
            this.PrzejechaneKm.Name = "PrzejechaneKm";
            this.PrzejechaneKm.OptionsColumn.AllowEdit = false;
            this.PrzejechaneKm.OptionsColumn.ReadOnly = true;
            this.PrzejechaneKm.Visible = true;
            this.PrzejechaneKm.VisibleIndex = 5;
            this.PrzejechaneKm.Width = 99;
            // 
            // LicznikStop
            // 
            this.LicznikStop.Caption = "Stan końc. licznika";
            this.LicznikStop.FieldName = "LicznikStop";
            this.LicznikStop.Name = "LicznikStop";
            this.LicznikStop.OptionsColumn.AllowEdit = false;
            this.LicznikStop.OptionsColumn.ReadOnly = true;
            this.LicznikStop.Visible = true;
            this.LicznikStop.VisibleIndex = 6;
            this.LicznikStop.Width = 99;
            // 
            // OsobaKierujaca
            // 
            this.OsobaKierujaca.Caption = "Osoba kierująca";
            this.OsobaKierujaca.FieldName = "OsobaKierujaca";
            this.OsobaKierujaca.Name = "OsobaKierujaca";
            this.OsobaKierujaca.OptionsColumn.AllowEdit = false;
            this.OsobaKierujaca.OptionsColumn.ReadOnly = true;
            this.OsobaKierujaca.Visible = true;
            this.OsobaKierujaca.VisibleIndex = 7;
            this.OsobaKierujaca.Width = 125;
            // 
            // ZestawieniaModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 483);
            this.Controls.Add(this.zestawienie_grid);
            this.Controls.Add(this.LicznikStopLab);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.LicznikStartLab);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.DzienZakonczeniaLab);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.DzienRozpoczciaLab);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.NrRejestracyjnyLab);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.NazwaPojazduLab);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "ZestawieniaModule";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Zestawienia";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienie_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienie_view)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage zestawienia_page;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup menu_group;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl NazwaPojazduLab;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl NrRejestracyjnyLab;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl DzienRozpoczciaLab;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl DzienZakonczeniaLab;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl LicznikStartLab;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl LicznikStopLab;
        private DevExpress.XtraGrid.GridControl zestawienie_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView zestawienie_view;
        private DevExpress.XtraBars.BarButtonItem drukuj;
        private DevExpress.XtraGrid.Columns.GridColumn Lp;
        private DevExpress.XtraGrid.Columns.GridColumn DataWyjazdu;
        private DevExpress.XtraGrid.Columns.GridColumn CelWyjazdu;
        private DevExpress.XtraGrid.Columns.GridColumn OpisTrasy;
        private DevExpress.XtraGrid.Columns.GridColumn LicznikStart;
        private DevExpress.XtraGrid.Columns.GridColumn PrzejechaneKm;
        private DevExpress.XtraGrid.Columns.GridColumn LicznikStop;
        private DevExpress.XtraGrid.Columns.GridColumn OsobaKierujaca;

    }
}
