/*
 * Shows the people of the configured default company in a grid and lets the user add, edit and
 * delete them. GetData loads the list from InstanceDB.DataBaseEPPS, and each add, edit or delete
 * that succeeds calls it again so the grid shows the stored state. Adding and editing both use
 * DodajPracownikaDialog, with its Edit flag choosing the mode. The Edit action and a double click
 * on a row both go through EditPracownik. The grid is read-only, so every change goes through the
 * dialog or the delete call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Info_Ewidencja.Dialogs;
using Belvator.DataBase;
using Info_Ewidencja.Settings;

namespace Info_Ewidencja.Modules
{
    /// <summary>
    /// Staff list module: loads, adds, edits and deletes people of the default company.
    /// </summary>
    public class PracownicyForm : ModuleBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl pracownicy_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView pracownicy_view;
        private DevExpress.XtraGrid.Columns.GridColumn nazwisko;
        private DevExpress.XtraGrid.Columns.GridColumn imie1;
        private DevExpress.XtraGrid.Columns.GridColumn imie2;
        private DevExpress.XtraGrid.Columns.GridColumn pesel;
        private DevExpress.XtraGrid.Columns.GridColumn nip;
        private DevExpress.XtraGrid.Columns.GridColumn adres;
        private DevExpress.XtraGrid.Columns.GridColumn firma;

        public PracownicyForm()
        {
            InitializeComponent();

            PageName = "Dane osób";
        }

        /// <summary>
        /// Public, so each change path can refresh the list with it; data-layer exceptions are
        /// shown in an error box and not passed on.
        /// </summary>
        public override void GetData()
        {
            try
            {
                // Only people of the configured default company are listed; on failure the grid
                // keeps its previous data source.
                pracownicy_grid.DataSource = InstanceDB.DataBaseEPPS.GetPracownicyByFirma(Settings.Settings.DefaultFirma);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        protected override void OnAdd()
        {
            base.OnAdd();

            // Edit = false starts the dialog empty for a new person; EditPracownik uses the same
            // dialog with Edit = true and preloaded data.
            var dialog = new DodajPracownikaDialog { Edit = false };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The grid is reloaded only when the dialog confirms, so a cancelled add leaves
                // the list untouched.
                GetData();

                CommonDialogs.MessageBoxInfo("Dodano pracownika");
            }
        }

        protected override void OnDelete()
        {
            base.OnDelete();

            if (pracownicy_view.SelectedRowsCount > 0)
            {
                // A negative handle means the selection is a group row or other non-data row,
                // which has no Osoby to delete.
                if (pracownicy_view.GetSelectedRows()[0] < 0)
                    return;

                var pracownik = pracownicy_view.GetRow(pracownicy_view.GetSelectedRows()[0]) as Osoby;
                try
                {
                    if (CommonDialogs.MessageBoxYesNo("Usunąć pracownika?") != DialogResult.Yes)
                        return;
                    string msg = string.Empty;
                    // The data layer fills msg with the outcome text, which is shown to the user
                    // after the grid is reloaded.
                    InstanceDB.DataBaseEPPS.DeletePracownik(pracownik, ref msg);
                    // Reloads the grid so the deleted person disappears from the list.
                    GetData();

                    CommonDialogs.MessageBoxInfo(msg);
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
            else
            {
                // Reached when nothing is selected, so delete never runs without a chosen row.
                CommonDialogs.MessageBoxInfo("Zaznacz pracownika do usunięcia");
            }
        }

        private void EditPracownik(int row)
        {
            var item = pracownicy_view.GetRow(row);
            // Group rows and empty handles yield null or a non-Osoby object, so only real person
            // rows open the editor.
            if (item == null || item.GetType() != typeof(Osoby))
                return;

            // The exact-type check above guarantees this cast yields an Osoby.
            var pracownik = pracownicy_view.GetRow(row) as Osoby;
            var dialog = new DodajPracownikaDialog { Edit = true };
            // The person's data is loaded before the modal dialog opens, so its fields show the
            // current values.
            dialog.SetData(pracownik);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                GetData();

                CommonDialogs.MessageBoxInfo("Zapisano zmiany");
            }            
        }

        protected override void OnEdit()
        {
            base.OnEdit();

            // Only the first selected row is edited, and group rows (negative handles) are
            // ignored.
            if (pracownicy_view.SelectedRowsCount > 0 && pracownicy_view.GetSelectedRows()[0] > -1)
            {
                EditPracownik(pracownicy_view.GetSelectedRows()[0]);
            }
                 
        }

        private void pracownicy_view_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // A double click on a row opens the same editor as the Edit action.
            if (e.Clicks == 2)
            {
                // The handle is passed on unchecked; EditPracownik's type check rejects group rows
                // and other non-data handles.
                EditPracownik(e.RowHandle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check keeps disposal from
            // failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the setup, so the grid applies its settings as one batch.
        /// Every column is read-only, and firma binds to the nested path Firma.Nazwa to show the
        /// person's company name. The find panel is always visible. SetChildIndex brings the grid
        /// to index 0, which makes it dock last and fill the space the ribbon leaves.
        /// </summary>
        private void InitializeComponent()
        {
            pracownicy_grid = new DevExpress.XtraGrid.GridControl();
            pracownicy_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            nazwisko = new DevExpress.XtraGrid.Columns.GridColumn();
            imie1 = new DevExpress.XtraGrid.Columns.GridColumn();
            imie2 = new DevExpress.XtraGrid.Columns.GridColumn();
            pesel = new DevExpress.XtraGrid.Columns.GridColumn();
            nip = new DevExpress.XtraGrid.Columns.GridColumn();
            adres = new DevExpress.XtraGrid.Columns.GridColumn();
            firma = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)ribbonControl1).BeginInit();
            ((ISupportInitialize)pracownicy_grid).BeginInit();
            ((ISupportInitialize)pracownicy_view).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.ExpandCollapseItem.Name = "";
            ribbonControl1.Size = new Size(735, 147);
            // 
            // pracownicy_grid
            // 
            pracownicy_grid.Dock = DockStyle.Fill;
            pracownicy_grid.Location = new Point(0, 147);
            pracownicy_grid.MainView = pracownicy_view;
            pracownicy_grid.MenuManager = ribbonControl1;
            pracownicy_grid.Name = "pracownicy_grid";
            pracownicy_grid.Size = new Size(735, 302);
            pracownicy_grid.TabIndex = 1;
            pracownicy_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { pracownicy_view });
            // 
            // pracownicy_view
            // 
            pracownicy_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { nazwisko, imie1, imie2, pesel, nip, adres, firma });
            pracownicy_view.GridControl = pracownicy_grid;
            pracownicy_view.GroupPanelText = "Przeciągnij kolumne aby filtrować";
            pracownicy_view.Name = "pracownicy_view";
            pracownicy_view.OptionsFind.AlwaysVisible = true;
            pracownicy_view.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(pracownicy_view_RowClick);
            // 
            // nazwisko
            // 
            nazwisko.Caption = "Nazwisko";
            nazwisko.FieldName = "Nazwisko";
            nazwisko.Name = "nazwisko";
            nazwisko.OptionsColumn.AllowEdit = false;
            nazwisko.OptionsColumn.ReadOnly = true;
            nazwisko.Visible = true;
            nazwisko.VisibleIndex = 0;
            // 
            // imie1
            // 
            imie1.Caption = "Imię";
            imie1.FieldName = "Imie1";
            imie1.Name = "imie1";
            imie1.OptionsColumn.AllowEdit = false;
            imie1.OptionsColumn.ReadOnly = true;
            imie1.Visible = true;
            imie1.VisibleIndex = 1;
            // 
            // imie2
            // 
            imie2.Caption = "Drugie imię";
            imie2.FieldName = "Imie2";
            imie2.Name = "imie2";
            imie2.OptionsColumn.AllowEdit = false;
            imie2.OptionsColumn.ReadOnly = true;
            imie2.Visible = true;
            imie2.VisibleIndex = 2;
            // 
            // pesel
            // 
            pesel.Caption = "PESEL";
            pesel.FieldName = "PESEL";
            pesel.Name = "pesel";
            pesel.OptionsColumn.AllowEdit = false;
            pesel.OptionsColumn.ReadOnly = true;
            pesel.Visible = true;
            pesel.VisibleIndex = 3;
            // 
            // nip
            // 
            nip.Caption = "NIP";
            nip.FieldName = "NIP";
            nip.Name = "nip";
            nip.OptionsColumn.AllowEdit = false;
            nip.OptionsColumn.ReadOnly = true;
            nip.Visible = true;
            nip.VisibleIndex = 4;
            // 
            // adres
            // 
            adres.Caption = "Adres";
            adres.FieldName = "Adres";
            adres.Name = "adres";
            adres.OptionsColumn.AllowEdit = false;
            adres.OptionsColumn.ReadOnly = true;
            adres.Visible = true;
            adres.VisibleIndex = 5;
            // 
            // firma
            // 
            firma.Caption = "Nazwa firmy";
            firma.FieldName = "Firma.Nazwa";
            firma.Name = "firma";
            firma.OptionsColumn.AllowEdit = false;
            firma.OptionsColumn.ReadOnly = true;
            firma.Visible = true;
            firma.VisibleIndex = 6;
            // 
            // PracownicyForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(735, 449);
            Controls.Add(pracownicy_grid);
            Name = "PracownicyForm";
            Text = "Dane osób";
            Controls.SetChildIndex(ribbonControl1, 0);
            Controls.SetChildIndex(pracownicy_grid, 0);
            ((ISupportInitialize)ribbonControl1).EndInit();
            ((ISupportInitialize)pracownicy_grid).EndInit();
            ((ISupportInitialize)pracownicy_view).EndInit();
            ResumeLayout(false);
        }
    }
}
