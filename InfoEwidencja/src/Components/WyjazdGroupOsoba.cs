using System;
using System.Windows.Forms;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Dane wyjazdu osoby, która nie jest pracownikiem: daty i cel udostępnienia pojazdu.
    /// </summary>
    public partial class WyjazdGroupOsoba : UserControl
    {
        public WyjazdGroupOsoba()
        {
            InitializeComponent();
        }

        #region Public members

        public DateTime DataWyjazdu
        {
            get
            {
                // An empty editor reads as DateTime.MinValue rather than throwing; DataPowrotu
                // behaves the same.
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

        public string CelUdostepnienia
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

        #endregion Public members

        #region Private members

        /// <summary>
        /// Stops at the first failure, so only one error marker shows at a time. The return date is
        /// optional.
        /// </summary>
        public bool ValidateData()
        {
            errorProvider.ClearErrors();

            if (d_wyjazduEdit.EditValue == null)
            {
                errorProvider.SetError(d_wyjazduEdit, "Wpisz datę wyjazdu");
                return false;
            }

            // Only null or empty text fails; text made of spaces passes.
            if (string.IsNullOrEmpty(celEdit.Text))
            {
                errorProvider.SetError(celEdit, "Wprowadź cel udostępnienia pojazdu");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The return date stays disabled until a departure date exists, and cannot be earlier than
        /// it. Clearing the departure disables it but keeps its value.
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

        public void BlockControls()
        {
            d_wyjazduEdit.Properties.ReadOnly = true;
            d_powrotuEdit.Properties.ReadOnly = true;
            celEdit.Properties.ReadOnly = true;
        }

        #endregion Private members
    }
}
