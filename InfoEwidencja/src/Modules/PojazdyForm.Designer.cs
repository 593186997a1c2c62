namespace Info_Ewidencja.Modules
{
    partial class PojazdyForm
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
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PojazdyForm));
            this.pojazdy_grid = new DevExpress.XtraGrid.GridControl();
            this.pojazdy_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.marka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.model = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rejestr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rok_produkcji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Data_nabycia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Data_wydatku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pierw_wydat_DateTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.DataZmWykorzystania = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zm_wykorz_DataTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.Pojemnosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.firma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typ_silnika = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Wlasciciel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.wydruki_group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.vat26 = new DevExpress.XtraBars.BarButtonItem();
            this.stan_group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.stan_item = new DevExpress.XtraBars.BarButtonItem();
            this.list_item = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdy_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdy_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pierw_wydat_DateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pierw_wydat_DateTime.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zm_wykorz_DataTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zm_wykorz_DataTime.VistaTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.vat26,
            this.stan_item,
            this.list_item});
            this.ribbonControl1.MaxItemId = 7;
            this.ribbonControl1.Size = new System.Drawing.Size(735, 147);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.wydruki_group,
            this.stan_group});
            // 
            // pojazdy_grid
            // 
            this.pojazdy_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pojazdy_grid.Location = new System.Drawing.Point(0, 147);
            this.pojazdy_grid.MainView = this.pojazdy_view;
            this.pojazdy_grid.MenuManager = this.ribbonControl1;
            this.pojazdy_grid.Name = "pojazdy_grid";
            this.pojazdy_grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pierw_wydat_DateTime,
            this.zm_wykorz_DataTime});
            this.pojazdy_grid.Size = new System.Drawing.Size(735, 302);
            this.pojazdy_grid.TabIndex = 1;
            this.pojazdy_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pojazdy_view});
            // 
            // pojazdy_view
            // 
            this.pojazdy_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.marka,
            this.model,
            this.rejestr,
            this.Rok_produkcji,
            this.Data_nabycia,
            this.Data_wydatku,
            this.DataZmWykorzystania,
            this.Pojemnosc,
            this.firma,
            this.typ_silnika,
            this.Wlasciciel});
            this.pojazdy_view.GridControl = this.pojazdy_grid;
            this.pojazdy_view.GroupPanelText = "Przeciągnij kolumne aby filtrować";
            this.pojazdy_view.Name = "pojazdy_view";
            this.pojazdy_view.OptionsFind.AlwaysVisible = true;
            this.pojazdy_view.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.pojazdy_view_RowClick);
            // 
            // marka
            // 
            this.marka.Caption = "Marka";
            this.marka.FieldName = "Marka";
            this.marka.Name = "marka";
            this.marka.OptionsColumn.AllowEdit = false;
            this.marka.OptionsColumn.ReadOnly = true;
            this.marka.Visible = true;
            this.marka.VisibleIndex = 0;
            // 
            // model
            // 
            this.model.Caption = "Model";
            this.model.FieldName = "Model";
            this.model.Name = "model";
            this.model.OptionsColumn.AllowEdit = false;
            this.model.OptionsColumn.ReadOnly = true;
            this.model.Visible = true;
            this.model.VisibleIndex = 1;
            // 
            // rejestr
            // 
            this.rejestr.Caption = "Nr. rejestracyjny";
            this.rejestr.FieldName = "NrRejestracyjny";
            this.rejestr.Name = "rejestr";
            this.rejestr.OptionsColumn.AllowEdit = false;
            this.rejestr.OptionsColumn.ReadOnly = true;
            this.rejestr.Visible = true;
            this.rejestr.VisibleIndex = 2;
            // 
            // Rok_produkcji
            // 
            this.Rok_produkcji.Caption = "Rok produkcji";
            this.Rok_produkcji.FieldName = "RokProdukcji";
            this.Rok_produkcji.Name = "Rok_produkcji";
            this.Rok_produkcji.OptionsColumn.AllowEdit = false;
            this.Rok_produkcji.OptionsColumn.ReadOnly = true;
            this.Rok_produkcji.Visible = true;
            this.Rok_produkcji.VisibleIndex = 3;
            // 
            // Data_nabycia
            // 
            this.Data_nabycia.Caption = "Data nabycia";
            this.Data_nabycia.FieldName = "DataNabycia";
            this.Data_nabycia.Name = "Data_nabycia";
            this.Data_nabycia.OptionsColumn.AllowEdit = false;
            this.Data_nabycia.OptionsColumn.ReadOnly = true;
            this.Data_nabycia.Visible = true;
            this.Data_nabycia.VisibleIndex = 4;
            // 
            // Data_wydatku
            // 
            this.Data_wydatku.Caption = "Data pierw. wydatku";
            this.Data_wydatku.ColumnEdit = this.pierw_wydat_DateTime;
            this.Data_wydatku.DisplayFormat.FormatString = "d";
            this.Data_wydatku.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Data_wydatku.FieldName = "DataWydatku";
            this.Data_wydatku.Name = "Data_wydatku";
            this.Data_wydatku.OptionsColumn.AllowEdit = false;
            this.Data_wydatku.OptionsColumn.ReadOnly = true;
            this.Data_wydatku.Visible = true;
            this.Data_wydatku.VisibleIndex = 5;
            // 
            // pierw_wydat_DateTime
            // 
            this.pierw_wydat_DateTime.AutoHeight = false;
            this.pierw_wydat_DateTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pierw_wydat_DateTime.Name = "pierw_wydat_DateTime";
            this.pierw_wydat_DateTime.NullDate = new System.DateTime(((long)(0)));
            this.pierw_wydat_DateTime.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // DataZmWykorzystania
            // 
            this.DataZmWykorzystania.Caption = "Data zm. wykorzystania";
            this.DataZmWykorzystania.ColumnEdit = this.zm_wykorz_DataTime;
            this.DataZmWykorzystania.DisplayFormat.FormatString = "d";
            this.DataZmWykorzystania.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DataZmWykorzystania.FieldName = "DataZmWykorzystania";
            this.DataZmWykorzystania.Name = "DataZmWykorzystania";
            this.DataZmWykorzystania.OptionsColumn.AllowEdit = false;
            this.DataZmWykorzystania.OptionsColumn.ReadOnly = true;
            this.DataZmWykorzystania.Visible = true;
            this.DataZmWykorzystania.VisibleIndex = 6;
            // 
            // zm_wykorz_DataTime
            // 
            this.zm_wykorz_DataTime.AutoHeight = false;
            this.zm_wykorz_DataTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zm_wykorz_DataTime.Name = "zm_wykorz_DataTime";
            this.zm_wykorz_DataTime.NullDate = new System.DateTime(((long)(0)));
            this.zm_wykorz_DataTime.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // Pojemnosc
            // 
            this.Pojemnosc.Caption = "Pojemność";
            this.Pojemnosc.FieldName = "Pojemnosc";
            this.Pojemnosc.Name = "Pojemnosc";
            this.Pojemnosc.OptionsColumn.AllowEdit = false;
            this.Pojemnosc.OptionsColumn.ReadOnly = true;
            this.Pojemnosc.Visible = true;
            this.Pojemnosc.VisibleIndex = 7;
            // 
            // firma
            // 
            this.firma.Caption = "Firma";
            this.firma.FieldName = "Firma.Nazwa";
            this.firma.Name = "firma";
            this.firma.OptionsColumn.AllowEdit = false;
            this.firma.OptionsColumn.ReadOnly = true;
            this.firma.Visible = true;
            this.firma.VisibleIndex = 8;
            // 
            // typ_silnika
            // 
            this.typ_silnika.Caption = "Typ silnika";
            this.typ_silnika.FieldName = "TypSilnika.Nazwa";
            this.typ_silnika.Name = "typ_silnika";
            this.typ_silnika.OptionsColumn.AllowEdit = false;
            this.typ_silnika.OptionsColumn.ReadOnly = true;
            this.typ_silnika.Visible = true;
            this.typ_silnika.VisibleIndex = 9;
            // 
            // Wlasciciel
            // 
            this.Wlasciciel.Caption = "Właściciel";
            this.Wlasciciel.FieldName = "Wlasciciel";
            this.Wlasciciel.Name = "Wlasciciel";
            this.Wlasciciel.OptionsColumn.AllowEdit = false;
            this.Wlasciciel.OptionsColumn.ReadOnly = true;
            this.Wlasciciel.Visible = true;
            this.Wlasciciel.VisibleIndex = 10;
            // 
            // wydruki_group
            // 
            this.wydruki_group.ItemLinks.Add(this.vat26);
            this.wydruki_group.Name = "wydruki_group";
            this.wydruki_group.ShowCaptionButton = false;
            this.wydruki_group.Text = "VAT-26";
            // 
            // vat26
            // 
            this.vat26.Caption = "Nowy";
            this.vat26.Id = 4;
            this.vat26.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("vat26.LargeGlyph")));
            this.vat26.LargeWidth = 60;
            this.vat26.Name = "vat26";
            this.vat26.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.vat26_ItemClick);
            // 
            // stan_group
            // 
            this.stan_group.ItemLinks.Add(this.stan_item);
            this.stan_group.ItemLinks.Add(this.list_item);
            this.stan_group.Name = "stan_group";
            this.stan_group.ShowCaptionButton = false;
            this.stan_group.Text = "Stan licznika";
            // 
            // stan_item
            // 
            this.stan_item.Caption = "Dodaj stan licznika";
            this.stan_item.Id = 5;
            this.stan_item.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("stan_item.LargeGlyph")));
            this.stan_item.LargeWidth = 70;
            this.stan_item.Name = "stan_item";
            this.stan_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.stan_item_ItemClick);
            // 
            // list_item
            // 
            this.list_item.Caption = "Lista";
            this.list_item.Id = 6;
            this.list_item.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("list_item.LargeGlyph")));
            this.list_item.LargeWidth = 70;
            this.list_item.Name = "list_item";
            this.list_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.list_item_ItemClick);
            // 
            // PojazdyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 449);
            this.Controls.Add(this.pojazdy_grid);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PojazdyForm";
            this.Text = "Pojazdy";
            this.Controls.SetChildIndex(this.ribbonControl1, 0);
            this.Controls.SetChildIndex(this.pojazdy_grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdy_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdy_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pierw_wydat_DateTime.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pierw_wydat_DateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zm_wykorz_DataTime.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zm_wykorz_DataTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl pojazdy_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView pojazdy_view;
        private DevExpress.XtraGrid.Columns.GridColumn marka;
        private DevExpress.XtraGrid.Columns.GridColumn model;
        private DevExpress.XtraGrid.Columns.GridColumn rejestr;
        private DevExpress.XtraGrid.Columns.GridColumn Rok_produkcji;
        private DevExpress.XtraGrid.Columns.GridColumn Data_nabycia;
        private DevExpress.XtraGrid.Columns.GridColumn Data_wydatku;
        private DevExpress.XtraGrid.Columns.GridColumn DataZmWykorzystania;
        private DevExpress.XtraGrid.Columns.GridColumn Pojemnosc;
        private DevExpress.XtraGrid.Columns.GridColumn firma;
        private DevExpress.XtraGrid.Columns.GridColumn typ_silnika;
        private DevExpress.XtraGrid.Columns.GridColumn Wlasciciel;
        private DevExpress.XtraBars.BarButtonItem vat26;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup wydruki_group;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit pierw_wydat_DateTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit zm_wykorz_DataTime;
        private DevExpress.XtraBars.BarButtonItem stan_item;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup stan_group;
        private DevExpress.XtraBars.BarButtonItem list_item;
    }
}
