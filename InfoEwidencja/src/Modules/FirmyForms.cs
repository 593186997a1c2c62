/*
 * Lists companies in a grid and turns the inherited ribbon Add, Delete and Edit actions into
 * dialog and database calls. GetData fills the grid from the database. OnAdd, EditFirma and
 * OnDelete each call GetData again after a confirmed dialog or a deletion, so the grid shows the
 * change. Editing starts from the Edit button or from a double click on a row.
 */
using System;

namespace Info_Ewidencja.Modules
{
    using Info_Ewidencja.Dialogs;
    using Belvator.DataBase;
    using Info_Ewidencja.Settings;

    public class FirmyForms : ModuleBase
    {
        public FirmyForms()
        {
            // InitializeComponent must run before PageName is set, because the base constructor
            // has already built the ribbon page whose caption PageName writes.
            this.InitializeComponent();

            this.PageName = "Firmy";
        }

        /// <summary>
        /// The grid columns are read-only and bind by FieldName to Firmy properties such as Nazwa
        /// and NIP.
        /// </summary>
        private DevExpress.XtraGrid.GridControl firmy_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView firmy_view;
        private DevExpress.XtraGrid.Columns.GridColumn nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn nip;
        private DevExpress.XtraGrid.Columns.GridColumn adres;
        private DevExpress.XtraGrid.Columns.GridColumn adres_www;
        private DevExpress.XtraGrid.Columns.GridColumn email;
        private DevExpress.XtraGrid.Columns.GridColumn telefon;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

        public override void GetData()
        {
            InstanceDB.DataBaseEPPS.GetFirmy();
            firmy_grid.DataSource = InstanceDB.DataBaseEPPS.GetFirmy();
        }

        protected override void OnAdd()
        {
            base.OnAdd();

            DodajFirmeDialog dlg = new DodajFirmeDialog();
            dlg.Edit = false;
            if (dlg.ShowDialog()== System.Windows.Forms.DialogResult.OK)
            {
                GetData();
                CommonDialogs.MessageBoxInfo("Dodano nową firmę");
            }
        }

        protected override void OnDelete()
        {
            base.OnDelete();

            // Only the first selected row is deleted, even if several rows are selected.
            if (firmy_view.SelectedRowsCount > 0)
            {
                // A negative handle means the selection is not a data row, so nothing is deleted.
                if (firmy_view.GetSelectedRows()[0] < 0)
                    return;

                // An exact type check, so rows of a type derived from Firmy are skipped as well.
                if (firmy_view.GetRow(firmy_view.GetSelectedRows()[0]).GetType() != typeof(Firmy))
                    return;

                Firmy firma = firmy_view.GetRow(firmy_view.GetSelectedRows()[0]) as Firmy;

                // The company currently logged in to, held in Settings.DefaultFirma, cannot be
                // deleted.
                if (firma.ID == Settings.DefaultFirma.ID)
                {
                    CommonDialogs.MessageBoxInfo("Nie można usunąć firmy na której jesteś zalogowany");
                    return;
                }

                try
                {
                    if (CommonDialogs.MessageBoxYesNo("Czy na pewno usunąć firmę?") == System.Windows.Forms.DialogResult.No)
                        return;

                    string info = String.Empty;

                    // DeleteFirma writes a result message into info, and that message is shown
                    // after the grid reloads.
                    InstanceDB.DataBaseEPPS.DeleteFirma(firma, ref info);
                    GetData();
                    CommonDialogs.MessageBoxInfo(info);
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
            else
            {
                CommonDialogs.MessageBoxInfo("Zaznacz firmę do usunięcia");
            }
        }

        protected override void OnEdit()
        {
            base.OnEdit();

            // Edits the first selected row, and only when its handle is not negative.
            if (firmy_view.SelectedRowsCount > 0 && firmy_view.GetSelectedRows()[0] > -1)
            {
                EditFirma(firmy_view.GetSelectedRows()[0]);
            }
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Only a double click opens the editor; a single click just selects the row.
            if (e.Clicks == 2)
            {
                EditFirma(e.RowHandle);
            }
        }

        private void EditFirma(int row)
        {
             // The handle can come from a click outside a data row, so a null or non-Firmy row is
             // ignored.
             if (firmy_view.GetRow(row) == null || firmy_view.GetRow(row).GetType() != typeof(Firmy))
                return;

            Firmy firma = firmy_view.GetRow(row) as Firmy;
            DodajFirmeDialog dlg = new DodajFirmeDialog();
            dlg.Edit = true;
            dlg.SetData(firma);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GetData();
                CommonDialogs.MessageBoxInfo("Zapisano zmiany");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmyForms));
            this.firmy_grid = new DevExpress.XtraGrid.GridControl();
            this.firmy_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adres_www = new DevExpress.XtraGrid.Columns.GridColumn();
            this.email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.telefon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmy_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmy_view)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Size = new System.Drawing.Size(871, 147);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // firmy_grid
            // 
            this.firmy_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firmy_grid.Location = new System.Drawing.Point(0, 0);
            this.firmy_grid.MainView = this.firmy_view;
            this.firmy_grid.Margin = new System.Windows.Forms.Padding(20);
            this.firmy_grid.Name = "firmy_grid";
            this.firmy_grid.Padding = new System.Windows.Forms.Padding(20);
            this.firmy_grid.Size = new System.Drawing.Size(871, 428);
            this.firmy_grid.TabIndex = 1;
            this.firmy_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.firmy_view});
            // 
            // firmy_view
            // 
            this.firmy_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nazwa,
            this.nip,
            this.adres,
            this.adres_www,
            this.email,
            this.telefon});
            this.firmy_view.GridControl = this.firmy_grid;
            this.firmy_view.GroupPanelText = "Przeciągnij kolumne aby filtrować";
            this.firmy_view.Images = this.imageList1;
            this.firmy_view.Name = "firmy_view";
            this.firmy_view.OptionsFind.AlwaysVisible = true;
            this.firmy_view.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // nazwa
            // 
            this.nazwa.Caption = "Nazwa";
            this.nazwa.FieldName = "Nazwa";
            this.nazwa.Name = "nazwa";
            this.nazwa.OptionsColumn.AllowEdit = false;
            this.nazwa.OptionsColumn.ReadOnly = true;
            this.nazwa.Visible = true;
            this.nazwa.VisibleIndex = 0;
            // 
            // nip
            // 
            this.nip.Caption = "NIP";
            this.nip.FieldName = "NIP";
            this.nip.Name = "nip";
            this.nip.OptionsColumn.AllowEdit = false;
            this.nip.OptionsColumn.ReadOnly = true;
            this.nip.Visible = true;
            this.nip.VisibleIndex = 1;
            // 
            // adres
            // 
            this.adres.Caption = "Adres";
            this.adres.FieldName = "Adres";
            this.adres.Name = "adres";
            this.adres.OptionsColumn.AllowEdit = false;
            this.adres.OptionsColumn.ReadOnly = true;
            this.adres.Visible = true;
            this.adres.VisibleIndex = 2;
            // 
            // adres_www
            // 
            this.adres_www.Caption = "Adres WWW";
            this.adres_www.FieldName = "Adres_www";
            this.adres_www.Name = "adres_www";
            this.adres_www.OptionsColumn.AllowEdit = false;
            this.adres_www.OptionsColumn.ReadOnly = true;
            this.adres_www.Visible = true;
            this.adres_www.VisibleIndex = 3;
            // 
            // email
            // 
            this.email.Caption = "Adres e-mail";
            this.email.FieldName = "Email";
            this.email.Name = "email";
            this.email.OptionsColumn.AllowEdit = false;
            this.email.OptionsColumn.ReadOnly = true;
            this.email.Visible = true;
            this.email.VisibleIndex = 4;
            // 
            // telefon
            // 
            this.telefon.Caption = "Telefon";
            this.telefon.FieldName = "Telefon";
            this.telefon.Name = "telefon";
            this.telefon.OptionsColumn.AllowEdit = false;
            this.telefon.OptionsColumn.ReadOnly = true;
            this.telefon.Visible = true;
            this.telefon.VisibleIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "edit.png");
            // 
            // FirmyForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 428);
            this.Controls.Add(this.firmy_grid);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FirmyForms";
            this.Text = "Firmy";
            this.Controls.SetChildIndex(this.firmy_grid, 0);
            this.Controls.SetChildIndex(this.ribbonControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmy_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmy_view)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
