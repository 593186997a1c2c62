/*
 * Lookup editor whose context menu opens a dialog for adding a person; after the dialog returns OK
 * it confirms and reloads the people list of the assigned Firma.
 */
using DevExpress.XtraEditors;
using Info_Ewidencja.Dialogs;
using Info_Ewidencja.Properties;
using Belvator.DataBase;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Info_Ewidencja.fields
{
    public class OsobaLookUpEdit : LookUpEdit
    {
        public Firmy Firma { get; set; }
        public OsobaLookUpEdit()
        {
            var menuitem = new ToolStripMenuItem("Dodaj osobę");
            menuitem.Image = Resources.document_new;
            menuitem.Click += new EventHandler(show_osoba_window);
            this.Properties.ContextMenuStrip = new ContextMenuStrip { Items = { menuitem } };
        }
        void show_osoba_window(object sender, EventArgs e)
        {
            // The dialog runs modally with Edit false; cancelling skips both the message and the
            // reload.
            if (new Dialogs.DodajPracownikaDialog { Edit = false }.ShowDialog() == DialogResult.OK)
            {
                CommonDialogs.MessageBoxInfo("Dodano nową osobę");
                GetData();
            }
        }
        void GetData()
        {
            // Without a Firma the DataSource stays as it was, so the new person does not appear in
            // the list.
            if (Firma != null)
                this.Properties.DataSource = InstanceDB.DataBaseEPPS.GetPracownicyByFirma(Firma);
        }
    }
}
