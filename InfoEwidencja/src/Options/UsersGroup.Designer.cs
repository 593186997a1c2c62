namespace Info_Ewidencja.Options
{
  partial class UsersGroup
  {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraGrid.GridControl users_grid;
    private DevExpress.XtraGrid.Views.Grid.GridView user_view;
    private DevExpress.XtraGrid.Columns.GridColumn login;
    private DevExpress.XtraGrid.Columns.GridColumn admin;
    private DevExpress.XtraEditors.SimpleButton adduser_Button;
    private DevExpress.XtraGrid.Columns.GridColumn opcje;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit setting_item;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit admin_item;
    private DevExpress.XtraGrid.Columns.GridColumn passwd;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit passwd_item;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersGroup));
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.users_grid = new DevExpress.XtraGrid.GridControl();
      this.user_view = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.login = new DevExpress.XtraGrid.Columns.GridColumn();
      this.admin = new DevExpress.XtraGrid.Columns.GridColumn();
      this.admin_item = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.opcje = new DevExpress.XtraGrid.Columns.GridColumn();
      this.setting_item = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.passwd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.passwd_item = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.adduser_Button = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.users_grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.user_view)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.admin_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.setting_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwd_item)).BeginInit();
      this.SuspendLayout();
      // 
      // labelTitle
      // 
      this.labelTitle.Text = "Lista użytkowników";
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(4, 36);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(96, 13);
      this.labelControl1.TabIndex = 2;
      this.labelControl1.Text = "Lista użytkowników:";
      // 
      // users_grid
      // 
      this.users_grid.Location = new System.Drawing.Point(4, 68);
      this.users_grid.MainView = this.user_view;
      this.users_grid.Name = "users_grid";
      this.users_grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.setting_item,
            this.admin_item,
            this.passwd_item});
      this.users_grid.Size = new System.Drawing.Size(433, 200);
      this.users_grid.TabIndex = 3;
      this.users_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.user_view});
      // 
      // user_view
      // 
      this.user_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.login,
            this.admin,
            this.opcje,
            this.passwd});
      this.user_view.GridControl = this.users_grid;
      this.user_view.Name = "user_view";
      this.user_view.OptionsFilter.AllowFilterEditor = false;
      this.user_view.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.user_view.OptionsView.ShowGroupPanel = false;
      this.user_view.RowHeight = 23;
      // 
      // login
      // 
      this.login.Caption = "Login";
      this.login.FieldName = "Login";
      this.login.Name = "login";
      this.login.OptionsColumn.AllowEdit = false;
      this.login.OptionsColumn.ReadOnly = true;
      this.login.Visible = true;
      this.login.VisibleIndex = 0;
      this.login.Width = 253;
      // 
      // admin
      // 
      this.admin.AppearanceCell.Options.UseTextOptions = true;
      this.admin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.admin.AppearanceHeader.Options.UseTextOptions = true;
      this.admin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.admin.Caption = "Admin";
      this.admin.ColumnEdit = this.admin_item;
      this.admin.FieldName = "ImgAdmin";
      this.admin.Name = "admin";
      this.admin.OptionsColumn.AllowEdit = false;
      this.admin.OptionsColumn.ReadOnly = true;
      this.admin.Visible = true;
      this.admin.VisibleIndex = 1;
      this.admin.Width = 60;
      // 
      // admin_item
      // 
      this.admin_item.Name = "admin_item";
      // 
      // opcje
      // 
      this.opcje.AppearanceCell.Options.UseTextOptions = true;
      this.opcje.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.opcje.AppearanceHeader.Options.UseTextOptions = true;
      this.opcje.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.opcje.Caption = "Opcje";
      this.opcje.ColumnEdit = this.setting_item;
      this.opcje.FieldName = "Img";
      this.opcje.Name = "opcje";
      this.opcje.Visible = true;
      this.opcje.VisibleIndex = 2;
      this.opcje.Width = 48;
      // 
      // setting_item
      // 
      this.setting_item.Name = "setting_item";
      this.setting_item.Click += new System.EventHandler(this.setting_item_Click);
      // 
      // passwd
      // 
      this.passwd.AppearanceCell.Options.UseTextOptions = true;
      this.passwd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.passwd.AppearanceHeader.Options.UseTextOptions = true;
      this.passwd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.passwd.Caption = "Hasło";
      this.passwd.ColumnEdit = this.passwd_item;
      this.passwd.FieldName = "Passwd";
      this.passwd.Name = "passwd";
      this.passwd.Visible = true;
      this.passwd.VisibleIndex = 3;
      this.passwd.Width = 40;
      // 
      // passwd_item
      // 
      this.passwd_item.Name = "passwd_item";
      this.passwd_item.Click += new System.EventHandler(this.passwd_item_Click);
      // 
      // adduser_Button
      // 
      this.adduser_Button.Appearance.Options.UseTextOptions = true;
      this.adduser_Button.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.adduser_Button.Image = ((System.Drawing.Image)(resources.GetObject("adduser_Button.Image")));
      this.adduser_Button.Location = new System.Drawing.Point(325, 274);
      this.adduser_Button.Name = "adduser_Button";
      this.adduser_Button.Size = new System.Drawing.Size(112, 38);
      this.adduser_Button.TabIndex = 4;
      this.adduser_Button.Text = "Dodaj użytkownika";
      this.adduser_Button.Click += new System.EventHandler(this.adduser_Button_Click);
      // 
      // UsersGroup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.adduser_Button);
      this.Controls.Add(this.users_grid);
      this.Controls.Add(this.labelControl1);
      this.Name = "UsersGroup";
      this.Controls.SetChildIndex(this.labelTitle, 0);
      this.Controls.SetChildIndex(this.labelControl1, 0);
      this.Controls.SetChildIndex(this.users_grid, 0);
      this.Controls.SetChildIndex(this.adduser_Button, 0);
      ((System.ComponentModel.ISupportInitialize)(this.users_grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.user_view)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.admin_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.setting_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwd_item)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
