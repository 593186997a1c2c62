/*
 * Shows a settings window with a one-column gallery menu on the left and a panel on the right that
 * holds one settings page at a time. The pages are BaseGroup controls stored under keys that match
 * each menu item's Tag, so a click finds its page by tag. Pages that need the database are created
 * only when InstanceDB reports no error. Their menu items are hidden otherwise, so no click can
 * ask for a missing key.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using Belvator.DataBase;

using System.Collections.Generic;
using System;
using Info_Ewidencja.Dialogs;

namespace Info_Ewidencja.Options
{
    public class SettingDialog : XtraForm
    {
        private IContainer components;
        private Panel menu_panel;
        private SimpleButton saveButton;
        private System.Windows.Forms.ImageList imageList1;
        private GalleryControl MenuControll;
        private GalleryControlClient galleryControlClient1;

        /// <summary>
        /// Keys must equal the gallery item tags ("folder", "stawki", "opcje", "db", "users"), or
        /// ShowGroup throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, BaseGroup> groups = new Dictionary<string, BaseGroup>();

        public SettingDialog()
        {
            InitializeComponent();

            groups.Add("folder", new FolderGroup());
            groups.Add("opcje", new ZmianaHaslaGroup());
            if (!InstanceDB.DataBaseEPPS.DbError)
            {
                groups.Add("stawki", new StawkiGroup());
            }
            groups.Add("db", new DBGroup());
            if (!InstanceDB.DataBaseEPPS.DbError)
            {
                if (Settings.Settings.LoginUser.IsAdmin)
                {
                    groups.Add("users", new UsersGroup());
                }
            }
            else
            {
                // Items are indexed in AddRange order, so 1 is "Stawki" and 4 is "Użytkownicy",
                // the two pages not created when the database is unavailable.
                MenuControll.Gallery.Groups[0].Items[1].Visible = false;
                MenuControll.Gallery.Groups[0].Items[4].Visible = false;
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            BaseGroup.UpdateData(groups, true);
        }

        private void ShowGroup(string group)
        {
            // Clear removes the previous page without disposing it, so each page keeps its edited
            // values when the user switches back to it.
            menu_panel.Controls.Clear();
            menu_panel.Controls.Add(groups[group]);
        }

        private void galleryControlGallery1_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            ShowGroup(e.Item.Tag.ToString());
            e.Item.Checked = true;
        }

        private void SettingDialog_Load(object sender, EventArgs e)
        {
            ShowGroup("folder");
            // Same call as on save but with false, run once after every page has been created.
            BaseGroup.UpdateData(groups, false);
            if (!InstanceDB.DataBaseEPPS.DbError)
            {
                if (!Settings.Settings.LoginUser.IsAdmin)
                {
                    AdminVisible();
                }
            }
            
        }

        public void SetReportOptionsData(AppOptions data)
        {
            BaseGroup.SetOptionsData(groups, data);
        }

        private void AdminVisible()
        {
            // A non-admin user has no "users" page in the dictionary, so that item is hidden by
            // its caption.
            MenuControll.Gallery.GetItemByCaption("Użytkownicy").Visible = false;
        }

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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingDialog));
            GalleryItemGroup galleryItemGroup1 = new GalleryItemGroup();
            GalleryItem folderItem = new GalleryItem();
            GalleryItem stawkiItem = new GalleryItem();
            GalleryItem opcjeItem = new GalleryItem();
            GalleryItem dbItem = new GalleryItem();
            GalleryItem usersItem = new GalleryItem();
            menu_panel = new Panel();
            saveButton = new SimpleButton();
            imageList1 = new System.Windows.Forms.ImageList(components);
            MenuControll = new GalleryControl();
            galleryControlClient1 = new GalleryControlClient();
            ((ISupportInitialize)MenuControll).BeginInit();
            MenuControll.SuspendLayout();
            SuspendLayout();
            // 
            // menu_panel
            // 
            menu_panel.Location = new Point(200, 14);
            menu_panel.Name = "menu_panel";
            menu_panel.Size = new Size(440, 344);
            menu_panel.TabIndex = 1;
            // 
            // saveButton
            // 
            saveButton.DialogResult = DialogResult.OK;
            saveButton.Image = (Image)resources.GetObject("saveButton.Image");
            saveButton.Location = new Point(542, 380);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(98, 32);
            saveButton.TabIndex = 2;
            saveButton.Text = "Zapisz";
            saveButton.Click += new EventHandler(saveButton_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "open_folder.png");
            imageList1.Images.SetKeyName(1, "user.png");
            imageList1.Images.SetKeyName(2, "service_manager.png");
            imageList1.Images.SetKeyName(3, "coins.png");
            imageList1.Images.SetKeyName(4, "database.png");
            // 
            // MenuControll
            // 
            MenuControll.Controls.Add(galleryControlClient1);
            MenuControll.DesignGalleryGroupIndex = 0;
            MenuControll.DesignGalleryItemIndex = 0;
            MenuControll.Gallery.AutoSize = GallerySizeMode.None;
            MenuControll.Gallery.ColumnCount = 1;
            MenuControll.Gallery.DistanceBetweenItems = 1;
            MenuControll.Gallery.FirstItemVertAlignment = GalleryItemAlignment.Near;
            galleryItemGroup1.Caption = "Menu";
            folderItem.Caption = "Foldery";
            folderItem.Checked = true;
            folderItem.ImageIndex = 0;
            folderItem.Tag = "folder";
            stawkiItem.Caption = "Stawki";
            stawkiItem.ImageIndex = 3;
            stawkiItem.Tag = "stawki";
            opcjeItem.Caption = "Opcje";
            opcjeItem.ImageIndex = 2;
            opcjeItem.Tag = "opcje";
            dbItem.Caption = "Baza danych";
            dbItem.ImageIndex = 4;
            dbItem.Tag = "db";
            usersItem.Caption = "Użytkownicy";
            usersItem.ImageIndex = 1;
            usersItem.Tag = "users";
            galleryItemGroup1.Items.AddRange(new GalleryItem[] { folderItem, stawkiItem, opcjeItem, dbItem, usersItem });
            MenuControll.Gallery.Groups.AddRange(new GalleryItemGroup[] { galleryItemGroup1 });
            MenuControll.Gallery.Images = imageList1;
            MenuControll.Gallery.ImageSize = new Size(0, 100);
            MenuControll.Gallery.ItemCheckMode = ItemCheckMode.SingleCheck;
            MenuControll.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            MenuControll.Gallery.RowCount = 5;
            MenuControll.Gallery.ShowItemText = true;
            MenuControll.Gallery.ShowScrollBar = ShowScrollBar.Show;
            MenuControll.Gallery.StretchItems = true;
            MenuControll.Gallery.ItemClick += new GalleryItemClickEventHandler(galleryControlGallery1_ItemClick);
            MenuControll.Location = new Point(13, 14);
            MenuControll.Name = "MenuControll";
            MenuControll.Size = new Size(181, 398);
            MenuControll.TabIndex = 3;
            MenuControll.Text = "MenuGallery";
            // 
            // galleryControlClient1
            // 
            galleryControlClient1.GalleryControl = MenuControll;
            galleryControlClient1.Location = new Point(2, 2);
            galleryControlClient1.Size = new Size(177, 394);
            // 
            // SettingDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(652, 424);
            Controls.Add(MenuControll);
            Controls.Add(saveButton);
            Controls.Add(menu_panel);
            Name = "SettingDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ustawienia EPPS";
            Load += new EventHandler(SettingDialog_Load);
            ((ISupportInitialize)MenuControll).EndInit();
            MenuControll.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
