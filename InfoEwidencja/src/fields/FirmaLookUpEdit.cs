/*
 * A lookup editor for choosing a firm. It lists the Nazwa column, keeps the firm's ID as its value
 * and auto-completes typed text. A right-click menu item opens the add-firm dialog, and after a
 * successful add the list is reloaded from the database.
 */
using System;
using System.Collections.Generic;
using Belvator.DataBase;
using DevExpress.XtraEditors;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Data;
using System.Windows.Forms;

namespace Info_Ewidencja.fields
{
    public class FirmaLookUpEdit:LookUpEdit
    {

        public FirmaLookUpEdit()
        {
            // The context menu has a single item, which opens the dialog through
            // show_firma_window.
            ToolStripMenuItem dodaj_firme = new ToolStripMenuItem("Dodaj firmę") { Image = global::Info_Ewidencja.Properties.Resources.document_new };
            dodaj_firme.Click += show_firma_window;
            Properties.ContextMenuStrip = new ContextMenuStrip()
            {
                Items = { 
                    dodaj_firme 
                }
            };
            // The editor shows each firm's Nazwa, while its EditValue holds that firm's ID.
            Properties.DisplayMember = "Nazwa";
            Properties.ValueMember = "ID";
            // Auto-search looks in the Nazwa column, the only one added below.
            Properties.AutoSearchColumnIndex = 0;
            Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            // This text appears while no firm is selected.
            Properties.NullText = "[Wprowadź firmę]";
        }

        private void GetData()
        {
            Properties.DataSource = InstanceDB.DataBaseEPPS.GetFirmy();
        }

        private void show_firma_window(object sender, EventArgs e)
        {
            DodajFirmeDialog firma_dialog = new DodajFirmeDialog();
            firma_dialog.Edit = false;
            // On any result other than OK, no message appears and the list is not reloaded.
            if (firma_dialog.ShowDialog() == DialogResult.OK)
            {
                CommonDialogs.MessageBoxInfo("Dodano nową firmę");
                GetData();
            }
        }



    }
}
