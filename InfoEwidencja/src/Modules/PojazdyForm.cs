/*
 * Shows the vehicles of the default company in a read-only grid and sends add, edit, delete and
 * meter-reading actions to modal dialogs. GetData loads the grid from the database, and it is
 * called again after a successful add, edit or delete so the grid shows the new state. Actions on
 * a row use the first selected row handle and stop at negative handles. Double-clicking a row goes
 * through the same edit path as the Edit command.
 */
using System;
using DevExpress.XtraBars;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Settings;
using Belvator.DataBase;

namespace Info_Ewidencja.Modules
{
    public partial class PojazdyForm : ModuleBase
    {
        public PojazdyForm()
        {
            InitializeComponent();

            PageName = "Pojazdy";
        }

        /// <summary>
        /// If loading fails, the error text is shown and the grid keeps its previous data source,
        /// because the assignment never happens.
        /// </summary>
        public override void GetData()
        {
            try
            {
                pojazdy_grid.DataSource = InstanceDB.DataBaseEPPS.GetPojazdyByFirma(Settings.Settings.DefaultFirma);
            }
            catch (Exception ex)
            {
               CommonDialogs.MessageBoxError(ex.Message);
            }
           
        }

        protected override void OnAdd()
        {
            base.OnAdd();
            // Edit = false opens the dialog in create mode; it gets no SetData call, unlike
            // EditPojazd.
            var dialog = new PojazdyDialog {Edit = false};
            
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GetData();
                CommonDialogs.MessageBoxInfo("Dodano pojazd");
            }
        }

        protected override void OnDelete()
        {
            base.OnDelete();
            if (pojazdy_view.SelectedRowsCount > 0)
            {
                // A negative handle is a group row, which has no vehicle to delete.
                if (pojazdy_view.GetSelectedRows()[0] < 0)
                    return;

                var pojazd = pojazdy_view.GetRow(pojazdy_view.GetSelectedRows()[0]) as Pojazdy;

                try
                {
                    // The confirmation and the delete are inside the try, so an exception from
                    // DeletePojazd is shown as an error box instead of propagating.
                    if (CommonDialogs.MessageBoxYesNo("Usunąć pojazd?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        string message = string.Empty; 
                        // DeletePojazd fills message through ref. The text is shown only after
                        // GetData has reloaded the grid.
                        InstanceDB.DataBaseEPPS.DeletePojazd(pojazd, ref message);
                        GetData();
                        CommonDialogs.MessageBoxInfo(message);
                    }
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
            else
            {
                CommonDialogs.MessageBoxInfo("Zaznacz pojazd do usunięcia");
            }
        }

        /// <summary>
        /// Takes any row handle, whether from a double-click or a selection. It returns silently
        /// when the row is null or its exact type is not Pojazdy, which also rejects subclasses.
        /// </summary>
        private void EditPojazd(int row)
        {
           
            if (pojazdy_view.GetRow(row) == null || pojazdy_view.GetRow(row).GetType() != typeof(Pojazdy))
                return;

            var pojazd = pojazdy_view.GetRow(row) as Pojazdy;

            var dialog = new PojazdyDialog{ Edit = true};
            dialog.SetData(pojazd);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GetData();
                CommonDialogs.MessageBoxInfo("Zapisano zmiany");
            }
        }

        protected override void OnEdit()
        {
            base.OnEdit();
            if (pojazdy_view.SelectedRowsCount > 0)
            {
                // Negative handles (group rows) are skipped with no message. Unlike OnDelete, an
                // empty selection also gives no prompt.
                if(pojazdy_view.GetSelectedRows()[0] > -1)
                    EditPojazd(pojazdy_view.GetSelectedRows()[0]);
            }
        }

        private void pojazdy_view_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Only double-clicks edit; e.RowHandle may be a group row, which EditPojazd filters
            // out.
            if(e.Clicks == 2)
                EditPojazd(e.RowHandle);
        }

        private void vat26_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait cursor stays while the PDF loads; the printout opens as a child of this
            // form's MDI parent.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            var wydruki = new WydrukiForm(false) {MdiParent = MdiParent};
            wydruki.LoadPdf();
            wydruki.Show();
            this.Cursor = System.Windows.Forms.Cursors.Default;


        }

        private void stan_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(pojazdy_view.SelectedRowsCount > 0)
            {
                if(pojazdy_view.GetSelectedRows()[0] < 0)
                    return;
                // Unlike add, edit and delete, the grid is not reloaded after a reading is added.
                var dialog = new StanLicznikaDialog(pojazdy_view.GetRow(pojazdy_view.GetSelectedRows()[0]) as Pojazdy);
                if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    CommonDialogs.MessageBoxInfo("Dodano stan liczika do pojazdu");
                }
            }
            else
            {
                CommonDialogs.MessageBoxInfo("Zaznacz pojazd do którego chcesz wprowadzić stan licznika");
            }
        }

        private void list_item_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (pojazdy_view.SelectedRowsCount > 0)
            {
                if (pojazdy_view.GetSelectedRows()[0] < 0)
                    return;
                
                var dialog = new ListaStanowLiczDialog(pojazdy_view.GetRow(pojazdy_view.GetSelectedRows()[0]) as Pojazdy);
                // The list dialog is modal, and its result is ignored.
                dialog.ShowDialog();
            }
            else
            {
                CommonDialogs.MessageBoxInfo("Zaznacz pojazd do do którego chcesz wprowadzić stan licznika");
            }
        }
    }
}
