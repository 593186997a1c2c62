/*
 * Lists the declarations of the default firm in a grid. A gallery menu above the grid works on the
 * first selected row. "Pobierz UPO" fetches the UPO through the eDeklaracje gate, saves the
 * updated declaration and reloads the grid. "Wydrukuj UPO" prints it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Belvator.DataBase;
using Info_Ewidencja.Settings;
using Info_Ewidencja.classes;
using Info_Ewidencja.eDeklaracjeClass;
using DevExpress.XtraBars.Ribbon;
using System.Xml.Serialization;
using eDeklaracje;
using Belvator.License;

namespace Info_Ewidencja.Dialogs
{
    public partial class EdekListDialog : BaseForm
    {
       

        public EdekListDialog()
        {
            InitializeComponent();
            GetData();
        }

        private void GetData()
        {
            edek_grid.DataSource = InstanceDB.DataBaseEPPS.GetDeklaracjeByFirma(Settings.Settings.DefaultFirma);
        }

        private void galleryControlGallery1_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // With no row selected, a menu click does nothing.
            if (edek_view.SelectedRowsCount > 0)
            {
                Deklaracje dek = edek_view.GetRow(edek_view.GetSelectedRows()[0]) as Deklaracje;
                // Matches on the item captions set in the designer, so renaming an item there
                // stops its action.
                switch (e.Item.Caption)
                {
                    case "Pobierz UPO":
                        PobierzUPO(dek);
                        break;
                    case "Wydrukuj UPO":
                        PrintUpo printUpo = new PrintUpo();
                        printUpo.Print(dek);
                        break;
                }
            }
        }
        /// <summary>
        /// Funkcja wywoluje bramke eDeklaracje funkcja pobierajaca UPO dokumentu
        /// </summary>
        /// <param name="dek">Obiekt deklaracji, ktory zostanie uzupelniny danymi zwroconymi przez bramke eDeklaracji.</param>
        private void PobierzUPO(Deklaracje dek)
        {
            // The TestGate setting is passed to the constructor and also picks the test or normal
            // fetch method.
            BramkaEdek bramka_eDeklaracji = new BramkaEdek(Info_Ewidencja.Properties.Settings.Default.TestGate);
            if (Properties.Settings.Default.TestGate) 
                bramka_eDeklaracji.TestPobierzUpo(ref dek);
            else
            bramka_eDeklaracji.PobierzUpo(ref dek);
            CommonDialogs.MessageBoxInfo(dek.ResultDesc);
            // Saves the declaration changed by the gate call, then rebinds the grid so it shows
            // the new status.
            InstanceDB.DataBaseEPPS.UpdateDeklaracja(dek);
            GetData();
        }
    }
}
