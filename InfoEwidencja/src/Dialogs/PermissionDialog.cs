/*
 * Shows a user's four view permissions and its admin and locked flags as checkboxes and writes
 * them back on OK. The constructor stores the user, builds the controls and copies the flags into
 * them. OkClick copies the boxes back onto that same object, saves it with UpdateUser and sets the
 * dialog result to OK.
 */
using Belvator.DataBase;
using System.Windows.Forms;

namespace Info_Ewidencja.Dialogs
{
    public partial class PermissionDialog : BaseForm
    {
        Users user;
        public PermissionDialog(Users user)
        {
            this.user = user;
            InitializeComponent();
            // Must follow InitializeComponent, because the checkboxes it sets are created there.
            SetCheckBox();
        }

        private void SetCheckBox()
        {
            // With no user, every box keeps its designer state.
            if (user != null)
            {
                firmyCheck.Checked = user.FirmyWidok;
                osobyCheck.Checked = user.OsobyWidok;
                pojazdyCheck.Checked = user.PojazdyWidok;
                wyjazdyCheck.Checked = user.WyjazdyWidok;
                admin_check.Checked = user.IsAdmin;
                lockedCheck.Checked = user.IsLocked;
            }
        }
        /// <summary>
        /// This is the instance passed to the constructor, so after OK it carries the edited flags.
        /// </summary>
        public Users User
        {
            get
            {
                return user;
            }
        }
        protected override void OkClick()
        {
         
            base.OkClick();

            // With no user there is nothing to save: the dialog closes as cancelled.
            if (user == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            user.FirmyWidok = firmyCheck.Checked;
            user.OsobyWidok = osobyCheck.Checked;
            user.PojazdyWidok = pojazdyCheck.Checked;
            user.WyjazdyWidok = wyjazdyCheck.Checked;
            user.IsAdmin = admin_check.Checked;
            user.IsLocked = lockedCheck.Checked;

            // The save comes before DialogResult is set, so the result is set to OK only after
            // UpdateUser returns.
            InstanceDB.DataBaseEPPS.UpdateUser(user);
            DialogResult = DialogResult.OK;
        }
    }
}
