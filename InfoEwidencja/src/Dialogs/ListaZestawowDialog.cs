/*
 * Lets the user pick one of the default firm's Zestaw rows and load its vehicles. On OK, the
 * selected row's ListaPojazdow string is split on '|', and each non-empty piece is parsed as an
 * int ID and fetched with GetPojazdByID. The Zestaw and the resulting list are then exposed
 * through the public properties, with DialogResult set to OK. Both properties are set only when a
 * row is selected, so with no selection they stay null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Belvator.DataBase;
using Info_Ewidencja.Settings;

namespace Info_Ewidencja.Dialogs
{
	public partial class ListaZestawowDialog : BaseForm
	{
        public Zestaw Zestaw { get; set; }
        public List<Pojazdy> ListaPojazdow { get; set; }
        public ListaZestawowDialog()
        {
            InitializeComponent();

            lista_zestawow_grid.DataSource = InstanceDB.DataBaseEPPS.GetZestawyByFirma( Settings.Settings.DefaultFirma );
            SetOkLabel( "Wczytaj" );
        }

        protected override void OkClick()
        {
            if( lista_zestawow_view.SelectedRowsCount > 0 )
            {
                Zestaw zestaw = lista_zestawow_view.GetRow( lista_zestawow_view.GetSelectedRows()[0] ) as Zestaw;

                List<Pojazdy> pojazdy = new List<Pojazdy>();

                string[] id = zestaw.ListaPojazdow.Split( '|' );
                for( int i = 0; i < id.Length; i++ )
                {
                    // Empty pieces are skipped; for example, "3|7|" splits into "3", "7" and "",
                    // which gives two lookups.
                    if( !string.IsNullOrEmpty( id[i] ) )
                        pojazdy.Add( InstanceDB.DataBaseEPPS.GetPojazdByID( Convert.ToInt32( id[i] ) ) );
                }

                this.Zestaw = zestaw;
                ListaPojazdow = pojazdy;

                DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            // Runs even with no selection, in which case DialogResult is not set here.
            base.OkClick();
        }
    }
}
