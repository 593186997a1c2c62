/*
 * Shows trips for the default firm in a read-only grid and lets the user add, edit and delete them
 * through dialogs, reloading the grid from the database after each confirmed change. A panel above
 * the grid filters the loaded rows on the client by date range, by month of a year, or by route
 * description, and a reset button clears these filters. Two ribbon buttons open monthly and
 * quarterly summary windows under the same MDI parent. The route description list is filled once,
 * in the constructor, from the dictionary entries named "OpisTrasy". GetData is the one reload
 * path used by every change.
 */
namespace Info_Ewidencja.Modules {
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using Info_Ewidencja.Dialogs;
    using Belvator.DataBase;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class WyjazdyFrom : ModuleBase {
        private IContainer components = null;
        private GridControl wyjazdy_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView wyjazdy_view;
        private DevExpress.XtraGrid.Columns.GridColumn Pojazd;
        private DevExpress.XtraGrid.Columns.GridColumn Pracownik;
        private DevExpress.XtraGrid.Columns.GridColumn Firma;
        private DevExpress.XtraGrid.Columns.GridColumn DataWyjazdu;
        private DevExpress.XtraGrid.Columns.GridColumn DataPowrotu;
        private DevExpress.XtraGrid.Columns.GridColumn StartKod;
        private DevExpress.XtraGrid.Columns.GridColumn StopKod;
        private DevExpress.XtraGrid.Columns.GridColumn Odleglosc;
        private DevExpress.XtraGrid.Columns.GridColumn Cel;
        private DevExpress.XtraGrid.Columns.GridColumn Stawka;
        private DevExpress.XtraGrid.Columns.GridColumn Cena;
        private BarButtonItem zestawienie_miesieczne;
        private BarButtonItem zestawienie_kwartalne;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup zestawienia;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private LabelControl labelControl1;
        private ComboBoxEdit miesiacEdit;
        private LabelControl labelControl2;
        private SimpleButton filtrButton;
        private LabelControl labelControl4;
        private ComboBoxEdit rokEdit;
        private LabelControl labelControl3;
        private DateEdit dataDoEdit;
        private DateEdit dataOdEdit;
        private SimpleButton resetButton;
        private ComboBoxEdit opisTrasyFiltr;
        private LabelControl labelControl5;

        public WyjazdyFrom() {
            // InitializeComponent has to run first because it creates opisTrasyFiltr, whose item
            // list GetSlownikiData fills next.
            this.InitializeComponent();
            this.PageName = "Wyjazdy";
            this.GetSlownikiData();
        }

        /// <summary>
        /// Replaces the whole data source with a fresh query for the default firm. On a database
        /// error the message is shown and the grid keeps its previous source.
        /// </summary>
        public override void GetData() {
            try {
                this.wyjazdy_grid.DataSource = InstanceDB.DataBaseEPPS.GetWyjazdByFirma(Info_Ewidencja.Settings.Settings.DefaultFirma);
            }
            catch (Exception exc) {
                CommonDialogs.MessageBoxError(exc.Message);
            }
        }

        private void GetSlownikiData() {
            // Each call appends items, so a second call would list every value twice. The
            // constructor is the only caller.
            foreach (Slownik slownik in InstanceDB.DataBaseEPPS.GetSlownikByNazwa("OpisTrasy",Info_Ewidencja.Settings.Settings.DefaultFirma)) {
                this.opisTrasyFiltr.Properties.Items.Add(slownik.Wartosc);
            }
        }

        protected override void OnAdd() {
            base.OnAdd();
            WyjazdyDialog dialog = new WyjazdyDialog {
                Edit = false,
                Owner = this
            };
            // The grid is reloaded only when the dialog returns OK. A cancelled dialog changes
            // nothing on screen.
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.GetData();
                CommonDialogs.MessageBoxInfo("Wprowadzono dane przejazdu");
            }
            dialog.Dispose();
        }

        private void EditWyjazd(int row) {
            // Returns early when the handle has no row object, or when the row's runtime type is
            // not exactly Wyjazdy. The exact type comparison also rejects subclasses.
            if (this.wyjazdy_view.GetRow(row)?.GetType() != typeof(Wyjazdy)) {
                return;
            }
            Wyjazdy wyjazd = this.wyjazdy_view.GetRow(row) as Wyjazdy;
            WyjazdyDialog dialog = new WyjazdyDialog {
                Edit = true
            };
            dialog.SetData(wyjazd);
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.GetData();
                CommonDialogs.MessageBoxInfo("Zapisano zmiany");
            }
            dialog.Dispose();
        }

        protected override void OnDelete() {
            base.OnDelete();
            // Only the first selected row is deleted, even when several rows are selected. A
            // negative handle, which is not a data row, exits without a message.
            if (this.wyjazdy_view.SelectedRowsCount > 0) {
                if (this.wyjazdy_view.GetSelectedRows()[0] < 0) {
                    return;
                }
                Wyjazdy wyjazd = this.wyjazdy_view.GetRow(this.wyjazdy_view.GetSelectedRows()[0]) as Wyjazdy;
                try {
                    // The confirmation, the delete and the reload share one try block, so a
                    // failure in either the delete or the reload shows the same error box.
                    if (CommonDialogs.MessageBoxYesNo("Usunąć dane przejazdu?") == DialogResult.Yes) {
                        InstanceDB.DataBaseEPPS.DeleteWyjazdy(wyjazd);
                        this.GetData();
                        CommonDialogs.MessageBoxInfo("Usunięto dane przejazdu");
                    }
                }
                catch (Exception exc) {
                    CommonDialogs.MessageBoxError(exc.Message);
                }
            }
            else {
                CommonDialogs.MessageBoxInfo("Zaznacz przejazd do usunięcia");
            }
        }

        protected override void OnEdit() {
            base.OnEdit();
            // Handles of -1 or below are not data rows and are ignored, so pressing Edit then does
            // nothing.
            if ((this.wyjazdy_view.SelectedRowsCount > 0) && (this.wyjazdy_view.GetSelectedRows()[0] > -1)) {
                this.EditWyjazd(this.wyjazdy_view.GetSelectedRows()[0]);
            }
        }

        private void zestawienie_miesieczne_ItemClick(object sender, ItemClickEventArgs e) {
            ZestawienieDialog dlg=new ZestawienieDialog(){DialogName="Zestawienie miesięczne"};
            if (dlg.ShowDialog() == DialogResult.OK) {
                this.Cursor = Cursors.WaitCursor;
                // Passes the year, month and vehicle chosen in the dialog. The trailing 0 here and
                // 1 in the quarterly handler are the only difference in how the two summary
                // modules are created. The wait cursor is shown only while the module is built and
                // shown.
                ZestawieniaModule module = new ZestawieniaModule(dlg.Rok, dlg.Miesiac, dlg.Pojazd,0) {
                    MdiParent = this.MdiParent
                };
                module.Show();
                this.Cursor = Cursors.Default;
            }
            dlg.Dispose();
        }

        private void zestawienie_kwartalne_ItemClick(object sender, ItemClickEventArgs e) {
            ZestawienieKwDialog dlg = new ZestawienieKwDialog(){DialogName="Zestawienie kwartalne"};
            if (dlg.ShowDialog() == DialogResult.OK) {
                this.Cursor = Cursors.WaitCursor;
                ZestawieniaModule module = new ZestawieniaModule(dlg.Rok, dlg.Kwartal, dlg.Pojazd,1) {
                    MdiParent = this.MdiParent
                };
                module.Show();
                this.Cursor = Cursors.Default;
            }
            dlg.Dispose();
        }

        private void wyjazdy_view_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e) {
            // A double click opens the edit dialog for the clicked row. Single clicks are ignored.
            if (e.Clicks == 2) {
                this.EditWyjazd(e.RowHandle);
            }
        }

        private void filtrButton_Click(object sender, EventArgs e) {
            // Each applicable branch overwrites ActiveFilterCriteria, so the filters never
            // combine: route text wins over month, and month wins over the date range. For
            // example, a date range plus route text filters by route only. With no input set, the
            // current filter stays.
            if (dataOdEdit.EditValue!=null && dataDoEdit.EditValue!=null) {
                DevExpress.Data.Filtering.BetweenOperator dateFilter = new DevExpress.Data.Filtering.BetweenOperator("DataWyjazdu", dataOdEdit.EditValue, dataDoEdit.EditValue);
                wyjazdy_view.ActiveFilterCriteria = dateFilter;
            }

           int rok;
           if (miesiacEdit.SelectedIndex>-1 && int.TryParse(rokEdit.Text, out rok)) {
               // Month index 0 maps to January, so year 2014 with index 1 gives 1 Feb 2014 to 28
               // Feb 2014. Year text that is not a number counts as no year.
               DateTime data_od = new DateTime(rok, this.miesiacEdit.SelectedIndex + 1, 1);
               // Moving one month forward and one day back gives the last day of any month, e.g. 1
               // Dec 2014 becomes 1 Jan 2015, then 31 Dec 2014.
               DateTime data_do = data_od.AddMonths(1).AddDays(-1);

               DevExpress.Data.Filtering.BetweenOperator monthFilter = new DevExpress.Data.Filtering.BetweenOperator("DataWyjazdu", data_od, data_do);
               wyjazdy_view.ActiveFilterCriteria = monthFilter;
            }

           // Convert.ToString turns a null value into an empty string, so an empty route box skips
           // this filter. The text is passed as a criteria parameter rather than spliced into the
           // criteria string.
           if (!string.IsNullOrEmpty(Convert.ToString(opisTrasyFiltr.EditValue))) {
               DevExpress.Data.Filtering.CriteriaOperator routeFilter = DevExpress.Data.Filtering.CriteriaOperator.Parse("Contains([OpisTrasy],(?))", new object[] { opisTrasyFiltr.EditValue });
               wyjazdy_view.ActiveFilterCriteria = routeFilter;
           }
        }

        private void resetButton_Click(object sender, EventArgs e) {
            // The year box is not reset, so its text carries over to the next month filter.
            wyjazdy_view.ActiveFilterCriteria = null;
            miesiacEdit.SelectedIndex = -1;
            dataDoEdit.EditValue = null;
            dataOdEdit.EditValue = null;
            opisTrasyFiltr.EditValue = null;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ribbonControl1 and ribbonPage2 are not declared in this class, so they are inherited
        /// members. Stawka and Cena are never made visible and start hidden, and Odleglosc shows a
        /// footer sum with two decimals. Unlike miesiacEdit, rokEdit keeps its text editor enabled,
        /// so years other than the one listed item can be typed.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WyjazdyFrom));
            this.wyjazdy_grid = new GridControl();
            this.wyjazdy_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Pojazd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Pracownik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Firma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DataWyjazdu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DataPowrotu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StartKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StopKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Odleglosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Cel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Stawka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Cena = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zestawienie_miesieczne = new BarButtonItem();
            this.zestawienie_kwartalne = new BarButtonItem();
            this.zestawienia = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.opisTrasyFiltr = new ComboBoxEdit();
            this.labelControl5 = new LabelControl();
            this.resetButton = new SimpleButton();
            this.labelControl3 = new LabelControl();
            this.dataDoEdit = new DateEdit();
            this.dataOdEdit = new DateEdit();
            this.labelControl2 = new LabelControl();
            this.filtrButton = new SimpleButton();
            this.labelControl4 = new LabelControl();
            this.rokEdit = new ComboBoxEdit();
            this.miesiacEdit = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.wyjazdy_grid)).BeginInit();
            ((ISupportInitialize)(this.wyjazdy_view)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.opisTrasyFiltr.Properties)).BeginInit();
            ((ISupportInitialize)(this.dataDoEdit.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataDoEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.dataOdEdit.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataOdEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.rokEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.miesiacEdit.Properties)).BeginInit();
            base.SuspendLayout();
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new BarItem[] { this.zestawienie_miesieczne, this.zestawienie_kwartalne });
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Size = new Size(819, 147);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.zestawienia });
            this.wyjazdy_grid.Dock = DockStyle.Fill;
            this.wyjazdy_grid.Location = new Point(3, 75);
            this.wyjazdy_grid.MainView = this.wyjazdy_view;
            this.wyjazdy_grid.MenuManager = this.ribbonControl1;
            this.wyjazdy_grid.Name = "wyjazdy_grid";
            this.wyjazdy_grid.Size = new Size(813, 224);
            this.wyjazdy_grid.TabIndex = 1;
            this.wyjazdy_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.wyjazdy_view });
            this.wyjazdy_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { 
                this.Pojazd, this.Pracownik, this.Firma, this.DataWyjazdu, this.DataPowrotu, this.StartKod, this.StopKod, this.Odleglosc, this.Cel, this.Stawka, 
                this.Cena
             });
            this.wyjazdy_view.GridControl = this.wyjazdy_grid;
            this.wyjazdy_view.GroupPanelText = "Przeciągnij kolumne aby filtrować";
            this.wyjazdy_view.Name = "wyjazdy_view";
            this.wyjazdy_view.OptionsFind.AlwaysVisible = true;
            this.wyjazdy_view.OptionsView.ShowFooter = true;
            this.wyjazdy_view.OptionsView.ShowGroupPanel = false;
            this.wyjazdy_view.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.wyjazdy_view_RowClick);
            this.Pojazd.Caption = "Pojazd";
            this.Pojazd.FieldName = "Pojazd.Marka";
            this.Pojazd.Name = "Pojazd";
            this.Pojazd.OptionsColumn.AllowEdit = false;
            this.Pojazd.OptionsColumn.ReadOnly = true;
            this.Pojazd.Visible = true;
            this.Pojazd.VisibleIndex = 0;
            this.Pracownik.Caption = "Pracownik";
            this.Pracownik.FieldName = "Pracownik.Nazwisko";
            this.Pracownik.Name = "Pracownik";
            this.Pracownik.OptionsColumn.AllowEdit = false;
            this.Pracownik.OptionsColumn.ReadOnly = true;
            this.Pracownik.Visible = true;
            this.Pracownik.VisibleIndex = 1;
            this.Firma.Caption = "Firma";
            this.Firma.FieldName = "Firma.Nazwa";
            this.Firma.Name = "Firma";
            this.Firma.OptionsColumn.AllowEdit = false;
            this.Firma.OptionsColumn.ReadOnly = true;
            this.Firma.Visible = true;
            this.Firma.VisibleIndex = 2;
            this.DataWyjazdu.Caption = "Data wyjazdu";
            this.DataWyjazdu.FieldName = "DataWyjazdu";
            this.DataWyjazdu.Name = "DataWyjazdu";
            this.DataWyjazdu.OptionsColumn.AllowEdit = false;
            this.DataWyjazdu.OptionsColumn.ReadOnly = true;
            this.DataWyjazdu.Visible = true;
            this.DataWyjazdu.VisibleIndex = 3;
            this.DataPowrotu.Caption = "Data powrotu";
            this.DataPowrotu.FieldName = "DataPowrotu";
            this.DataPowrotu.Name = "DataPowrotu";
            this.DataPowrotu.OptionsColumn.AllowEdit = false;
            this.DataPowrotu.OptionsColumn.ReadOnly = true;
            this.DataPowrotu.Visible = true;
            this.DataPowrotu.VisibleIndex = 4;
            this.StartKod.Caption = "Stan początkowy licznika";
            this.StartKod.FieldName = "StartKod";
            this.StartKod.Name = "StartKod";
            this.StartKod.OptionsColumn.AllowEdit = false;
            this.StartKod.OptionsColumn.ReadOnly = true;
            this.StartKod.Visible = true;
            this.StartKod.VisibleIndex = 5;
            this.StopKod.Caption = "Stan końcowy licznika";
            this.StopKod.FieldName = "StopKod";
            this.StopKod.Name = "StopKod";
            this.StopKod.OptionsColumn.AllowEdit = false;
            this.StopKod.OptionsColumn.ReadOnly = true;
            this.StopKod.Visible = true;
            this.StopKod.VisibleIndex = 6;
            this.Odleglosc.Caption = "Ilość przejechanych km.";
            this.Odleglosc.FieldName = "Odleglosc";
            this.Odleglosc.Name = "Odleglosc";
            this.Odleglosc.OptionsColumn.AllowEdit = false;
            this.Odleglosc.OptionsColumn.ReadOnly = true;
            this.Odleglosc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Odleglosc", "{0:n2}") });
            this.Odleglosc.Visible = true;
            this.Odleglosc.VisibleIndex = 7;
            this.Cel.Caption = "Cel";
            this.Cel.FieldName = "Cel";
            this.Cel.Name = "Cel";
            this.Cel.OptionsColumn.AllowEdit = false;
            this.Cel.OptionsColumn.ReadOnly = true;
            this.Cel.Visible = true;
            this.Cel.VisibleIndex = 8;
            this.Stawka.Caption = "Stawka";
            this.Stawka.FieldName = "Stawka.Stawka";
            this.Stawka.Name = "Stawka";
            this.Stawka.OptionsColumn.AllowEdit = false;
            this.Stawka.OptionsColumn.ReadOnly = true;
            this.Cena.Caption = "Cena";
            this.Cena.FieldName = "Cena";
            this.Cena.Name = "Cena";
            this.Cena.OptionsColumn.AllowEdit = false;
            this.Cena.OptionsColumn.ReadOnly = true;
            this.zestawienie_miesieczne.Caption = "Miesięczne";
            this.zestawienie_miesieczne.Id = 4;
            this.zestawienie_miesieczne.LargeGlyph = (Image)resources.GetObject("zestawienie_miesieczne.LargeGlyph");
            this.zestawienie_miesieczne.LargeWidth = 80;
            this.zestawienie_miesieczne.Name = "zestawienie_miesieczne";
            this.zestawienie_miesieczne.ItemClick += new ItemClickEventHandler(this.zestawienie_miesieczne_ItemClick);
            this.zestawienie_kwartalne.Caption = "Kwartalne";
            this.zestawienie_kwartalne.Id = 5;
            this.zestawienie_kwartalne.LargeGlyph = (Image)resources.GetObject("zestawienie_kwartalne.LargeGlyph");
            this.zestawienie_kwartalne.LargeWidth = 80;
            this.zestawienie_kwartalne.Name = "zestawienie_kwartalne";
            this.zestawienie_kwartalne.ItemClick += new ItemClickEventHandler(this.zestawienie_kwartalne_ItemClick);
            this.zestawienia.ItemLinks.Add(this.zestawienie_miesieczne);
            this.zestawienia.ItemLinks.Add(this.zestawienie_kwartalne);
            this.zestawienia.Name = "zestawienia";
            this.zestawienia.ShowCaptionButton = false;
            this.zestawienia.Text = "Zestawienia";
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.wyjazdy_grid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 147);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 72f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(819, 302);
            this.tableLayoutPanel1.TabIndex = 2;
            this.panel1.Controls.Add(this.opisTrasyFiltr);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.resetButton);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.dataDoEdit);
            this.panel1.Controls.Add(this.dataOdEdit);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.filtrButton);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.rokEdit);
            this.panel1.Controls.Add(this.miesiacEdit);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(813, 66);
            this.panel1.TabIndex = 2;
            this.opisTrasyFiltr.Location = new Point(78, 39);
            this.opisTrasyFiltr.MenuManager = this.ribbonControl1;
            this.opisTrasyFiltr.Name = "opisTrasyFiltr";
            this.opisTrasyFiltr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.opisTrasyFiltr.Size = new Size(209, 20);
            this.opisTrasyFiltr.TabIndex = 123;
            this.labelControl5.Location = new Point(9, 42);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(53, 13);
            this.labelControl5.TabIndex = 122;
            this.labelControl5.Text = "Opis trasy:";
            this.resetButton.Location = new Point(735, 22);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new Size(75, 23);
            this.resetButton.TabIndex = 121;
            this.resetButton.Text = "Resetuj";
            this.resetButton.Click += new EventHandler(this.resetButton_Click);
            this.labelControl3.Location = new Point(491, 13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(42, 13);
            this.labelControl3.TabIndex = 120;
            this.labelControl3.Text = "Data do:";
            this.dataDoEdit.EditValue = null;
            this.dataDoEdit.Location = new Point(539, 10);
            this.dataDoEdit.Name = "dataDoEdit";
            this.dataDoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dataDoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataDoEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataDoEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.dataDoEdit.Size = new Size(100, 20);
            this.dataDoEdit.TabIndex = 119;
            this.dataOdEdit.EditValue = null;
            this.dataOdEdit.Location = new Point(371, 10);
            this.dataOdEdit.Name = "dataOdEdit";
            this.dataOdEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataOdEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dataOdEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataOdEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataOdEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.dataOdEdit.Size = new Size(100, 20);
            this.dataOdEdit.TabIndex = 118;
            this.labelControl2.Location = new Point(323, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(42, 13);
            this.labelControl2.TabIndex = 117;
            this.labelControl2.Text = "Data od:";
            this.filtrButton.Location = new Point(651, 22);
            this.filtrButton.Name = "filtrButton";
            this.filtrButton.Size = new Size(75, 23);
            this.filtrButton.TabIndex = 116;
            this.filtrButton.Text = "Filtruj";
            this.filtrButton.Click += new EventHandler(this.filtrButton_Click);
            this.labelControl4.Location = new Point(196, 13);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(22, 13);
            this.labelControl4.TabIndex = 115;
            this.labelControl4.Text = "Rok:";
            this.rokEdit.EditValue = "2014";
            this.rokEdit.Location = new Point(224, 10);
            this.rokEdit.Name = "rokEdit";
            this.rokEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.rokEdit.Properties.Items.AddRange(new object[] { "2014" });
            this.rokEdit.Size = new Size(63, 20);
            this.rokEdit.TabIndex = 114;
            this.miesiacEdit.Location = new Point(54, 10);
            this.miesiacEdit.Name = "miesiacEdit";
            this.miesiacEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.miesiacEdit.Properties.Items.AddRange(new object[] { "Styczeń", "Luty", "Marzec", "Kwiecień", "Maj", "Czerwiec", "Lipiec", "Sierpień", "Wrzesień", "Październik", "Listopad", "Grudzień" });
            this.miesiacEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.miesiacEdit.Size = new Size(120, 20);
            this.miesiacEdit.TabIndex = 110;
            this.labelControl1.Location = new Point(10, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(38, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Miesiąc:";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(819, 449);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = Cursors.Default;
            this.Location = new Point(0, 0);
            this.Name = "WyjazdyFrom";
            this.Text = "Wyjazdy";
            this.Controls.SetChildIndex(this.ribbonControl1, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.wyjazdy_grid)).EndInit();
            ((ISupportInitialize)(this.wyjazdy_view)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.opisTrasyFiltr.Properties)).EndInit();
            ((ISupportInitialize)(this.dataDoEdit.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataDoEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.dataOdEdit.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataOdEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.rokEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.miesiacEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
