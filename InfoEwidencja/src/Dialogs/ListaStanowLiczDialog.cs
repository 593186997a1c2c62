/*
 * Lists the StanyLicznikow rows that GetStanLicznikaByPojazd returns for one Pojazdy record in a
 * read-only grid. Double-clicking a row opens StanLicznikaDialog for it, and an OK result there
 * reloads the grid from the database.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Belvator.DataBase;

namespace Info_Ewidencja.Dialogs
{
    public partial class ListaStanowLiczDialog : BaseForm
    {
        /// <summary>
        /// Kept so that the row editor can be opened for the same record, and the grid reloaded
        /// from it, after construction.
        /// </summary>
        Pojazdy pojazd;
        public ListaStanowLiczDialog( Pojazdy pojazd )
        {
            InitializeComponent();

            stany_grid.DataSource = InstanceDB.DataBaseEPPS.GetStanLicznikaByPojazd( pojazd );
            pojazdLabel.Text = pojazd.Marka + " " + pojazd.Model;
            this.pojazd = pojazd;
        }

        protected override void OkClick()
        {
            base.OkClick();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void stany_view_RowClick( object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e )
        {
            // Only a double click opens the editor; single clicks just select a row.
            if ( e.Clicks != 2 ) return;

            if ( stany_view.SelectedRowsCount > 0 )
            {
                StanyLicznikow stan_licznika = stany_view.GetRow( stany_view.GetSelectedRows()[0] ) as StanyLicznikow;

                StanLicznikaDialog stan_dlg = new StanLicznikaDialog( pojazd );
                stan_dlg.SetData( stan_licznika );

                if ( stan_dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK )
                {
                    // The grid is queried again only on OK; a cancelled edit leaves the current
                    // data source in place.
                    stany_grid.DataSource = InstanceDB.DataBaseEPPS.GetStanLicznikaByPojazd( pojazd );
                }
            }

        }
    }
}
