/*
 * A user control that collects one trip's departure and return dates, its purpose and its route
 * description, exposed as four properties and checked by ValidateData before use. Choosing a
 * departure date enables the return-date editor and sets its lower bound. The two buttons fill the
 * memo fields from dictionary-picker dialogs. The route picker also passes its distance to the
 * parent form and has it recompute the final odometer reading. The two context-menu items save the
 * typed text back into the dictionary table. Several handlers cast ParentForm to WyjazdyDialog, so
 * the control must sit on that form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Info_Ewidencja.Dialogs;
using Belvator.DataBase;
using Info_Ewidencja.Settings;
using Info_Ewidencja.SlownikiDialog;

namespace Info_Ewidencja.Components
{
    public partial class WyjazdGroupPracownik : UserControl
    {
        public WyjazdGroupPracownik()
        {
            InitializeComponent();
        }

        #region Public members

        public DateTime DataWyjazdu
        {
            get
            {
                // Convert.ToDateTime turns a null EditValue into DateTime.MinValue, so an empty
                // editor reads as that value instead of throwing.
                return Convert.ToDateTime(d_wyjazduEdit.EditValue);
            }
            set
            {
                d_wyjazduEdit.EditValue = value;
            }
        }

        public DateTime DataPowrotu
        {
            get
            {
                return Convert.ToDateTime(d_powrotuEdit.EditValue);
            }
            set
            {
                d_powrotuEdit.EditValue = value;
            }
        }

        public string CelWyjazdu
        {
            get
            {
                return celEdit.Text;
            }
            set
            {
                celEdit.Text = value;
            }
        }

        public string OpisTrasy
        {
            get
            {
                return opis_trasyEdit.Text;
            }
            set
            {
                opis_trasyEdit.Text = value;
            }
        }

        #endregion Public members

        #region Private members

        /// <summary>
        /// Checks the departure date, then the purpose, then the route, and stops at the first
        /// failure, so at most one error icon shows. The return date is not checked here.
        /// ClearErrors removes icons left by an earlier call.
        /// </summary>
        public bool ValidateData()
        {
            errorProvider.ClearErrors();

            if (d_wyjazduEdit.EditValue == null)
            {
                errorProvider.SetError(d_wyjazduEdit, "Wpisz datę wyjazdu");
                return false;
            }

            if (string.IsNullOrEmpty(celEdit.Text))
            {
                errorProvider.SetError(celEdit, "Wprowadź cel wyjazdu");
                return false;
            }

            if (string.IsNullOrEmpty(opis_trasyEdit.Text))
            {
                errorProvider.SetError(opis_trasyEdit, "Wprowadź opis trasy");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps the return date from falling before the departure, because days earlier than the
        /// departure's MinValue cannot be picked. Clearing the departure disables the return editor
        /// and resets its minimum to DateTime.MinValue, which lifts the bound.
        /// </summary>
        private void d_wyjazduEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (d_wyjazduEdit.EditValue != null)
            {
                d_powrotuEdit.Enabled = true;
                d_powrotuEdit.Properties.MinValue = Convert.ToDateTime(d_wyjazduEdit.EditValue);
            }
                
            else
            {
                d_powrotuEdit.Enabled = false;
                d_powrotuEdit.Properties.MinValue = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Only the four editors become read-only. The dictionary buttons and the context-menu
        /// items are left as they are.
        /// </summary>
        public void BlockControls()
        {
            d_wyjazduEdit.Properties.ReadOnly = true;
            d_powrotuEdit.Properties.ReadOnly = true;
            celEdit.Properties.ReadOnly = true;
            opis_trasyEdit.Properties.ReadOnly = true;
        }

        #endregion Private members

        #region Button events

        private void addCelWyjazduButton_Click(object sender, EventArgs e)
        {
            CelWyjazduSlownikDialog dlg = new CelWyjazduSlownikDialog();
            // The picked value is copied only on OK, so cancelling leaves the field unchanged. The
            // dialog is disposed either way.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                celEdit.Text = dlg.Wartosc;
            }
            dlg.Dispose();
        }

        private void addOpisTrasyButton_Click(object sender, EventArgs e)
        {
            OpisTrasySlownikDialog dlg = new OpisTrasySlownikDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Besides the text, the chosen route's distance goes to the parent form, which
                // then recalculates the final odometer reading from it.
                opis_trasyEdit.Text = dlg.Wartosc;
                ((WyjazdyDialog)this.ParentForm).Kilometry = dlg.Kilometry;
                ((WyjazdyDialog)this.ParentForm).PoliczStanKoncowyLicznika();
            }
            dlg.Dispose();
        }

        #endregion Button events

        #region PopUpMenu invents

        /// <summary>
        /// Both context-menu items share this handler. The item's Tag selects which field to read
        /// and becomes the dictionary list name. Any tag other than "CelWyjazdu" is treated as a
        /// route.
        /// </summary>
        private void addToSlownik_ItemClick(object sender, ItemClickEventArgs e)
        {
            string wartosc = string.Empty;

            if (e.Item.Tag.ToString() == "CelWyjazdu")
            {
                if (string.IsNullOrEmpty(celEdit.Text))
                    return;
                wartosc = celEdit.Text;
            }
            else
            {
                if (string.IsNullOrEmpty(opis_trasyEdit.Text))
                    return;
                // A route is not saved while the parent form's distance is 0, because its second
                // row would store that distance. The handler returns silently here, as it does for
                // empty text.
                if (((WyjazdyDialog)this.ParentForm).Kilometry == 0)
                    return;

                wartosc = opis_trasyEdit.Text;
            }

            try
            {
                Slownik slownik = new Slownik();

                // Rows are stored under the default company taken from settings.
                slownik.Firma = Settings.Settings.DefaultFirma;
                slownik.Nazwa = e.Item.Tag.ToString();
                slownik.Wartosc = wartosc;
                InstanceDB.DataBaseEPPS.InsertSlownik(slownik);

                // A route gets a second row, stored under a list named by the route text itself,
                // with the parent form's distance as its value. If this insert throws, the first
                // row stays saved and only the error message is shown.
                if (e.Item.Tag.ToString() != "CelWyjazdu")
                {
                    Slownik slownikKm = new Slownik();

                    slownikKm.Firma = Settings.Settings.DefaultFirma;
                    slownikKm.Nazwa = wartosc;
                    slownikKm.Wartosc = ((WyjazdyDialog)this.ParentForm).Kilometry.ToString();
                    InstanceDB.DataBaseEPPS.InsertSlownik(slownikKm);
                }

                CommonDialogs.MessageBoxInfo("Zapisano dane w słowniku");
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        #endregion PopUpMenu invents
    }
}
