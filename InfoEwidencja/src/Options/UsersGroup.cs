/*
 * Shows the user list in a grid bound to GetUsers() and opens dialogs to add users, edit
 * permissions or change passwords. After any dialog returns OK, the grid is rebound to a fresh
 * GetUsers() result so it shows the change.
 */
using DevExpress.XtraGrid.Columns;
using Belvator.DataBase;
using System;
using System.Windows.Forms;
using Info_Ewidencja.Dialogs;

namespace Info_Ewidencja.Options
{
  public partial class UsersGroup : BaseGroup
  {
    public UsersGroup()
    {
      InitializeComponent();
      this.users_grid.DataSource = InstanceDB.DataBaseEPPS.GetUsers();
    }

    private void adduser_Button_Click(object sender, EventArgs e)
    {
      AddUserDialog dialog = new AddUserDialog();
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        this.users_grid.DataSource = InstanceDB.DataBaseEPPS.GetUsers();
      }
    }

    private void setting_item_Click(object sender, EventArgs e)
    {
      // Clicking the Opcje picture hands the first selected row, cast to Users, to the permission
      // dialog.
      PermissionDialog dialog = new PermissionDialog(this.user_view.GetRow(this.user_view.GetSelectedRows()[0]) as Users);
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        this.users_grid.DataSource = InstanceDB.DataBaseEPPS.GetUsers();
      }
    }

    private void passwd_item_Click(object sender, EventArgs e)
    {
      // The Hasło column's picture works the same way, for the password dialog.
      ChangePasswdDialog dialog = new ChangePasswdDialog(this.user_view.GetRow(this.user_view.GetSelectedRows()[0]) as Users);
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        CommonDialogs.MessageBoxInfo("Hasło użytkownika zostało zmienione");
        this.users_grid.DataSource = InstanceDB.DataBaseEPPS.GetUsers();
      }
    }
  }
}
