namespace WindowsApplication1
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::Info_Ewidencja.SplashScreen1), true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_barmanager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar_main = new DevExpress.XtraBars.Bar();
            this.licenseLabel = new DevExpress.XtraBars.BarStaticItem();
            this.loginName = new DevExpress.XtraBars.BarStaticItem();
            this.progres_download = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.statusLabel = new DevExpress.XtraBars.BarStaticItem();
            this.firmaLabel = new DevExpress.XtraBars.BarStaticItem();
            this.kluczButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.main_nav_control = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.setting_Item = new DevExpress.XtraBars.BarButtonItem();
            this.login_Item = new DevExpress.XtraBars.BarButtonItem();
            this.logout_Item = new DevExpress.XtraBars.BarButtonItem();
            this.firmy = new DevExpress.XtraBars.BarButtonItem();
            this.pracownicy = new DevExpress.XtraBars.BarButtonItem();
            this.pojazdy = new DevExpress.XtraBars.BarButtonItem();
            this.wyjazdy = new DevExpress.XtraBars.BarButtonItem();
            this.rgbSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.oprogramie = new DevExpress.XtraBars.BarButtonItem();
            this.message = new DevExpress.XtraBars.BarButtonItem();
            this.exit = new DevExpress.XtraBars.BarButtonItem();
            this.new_vat26_item = new DevExpress.XtraBars.BarButtonItem();
            this.list_item = new DevExpress.XtraBars.BarButtonItem();
            this.edek_item = new DevExpress.XtraBars.BarButtonItem();
            this.plik_page = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.pageGroup_Menu = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.modules = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.vat26_group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.wyglad = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pomoc = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_barmanager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.main_nav_control)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_barmanager
            // 
            this.m_barmanager.AllowCustomization = false;
            this.m_barmanager.AllowItemAnimatedHighlighting = false;
            this.m_barmanager.AllowMoveBarOnToolbar = false;
            this.m_barmanager.AllowQuickCustomization = false;
            this.m_barmanager.AllowShowToolbarsPopup = false;
            this.m_barmanager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_main});
            this.m_barmanager.CloseButtonAffectAllTabs = false;
            this.m_barmanager.DockControls.Add(this.barDockControlTop);
            this.m_barmanager.DockControls.Add(this.barDockControlBottom);
            this.m_barmanager.DockControls.Add(this.barDockControlLeft);
            this.m_barmanager.DockControls.Add(this.barDockControlRight);
            this.m_barmanager.Form = this;
            this.m_barmanager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.statusLabel,
            this.licenseLabel,
            this.loginName,
            this.progres_download,
            this.firmaLabel,
            this.kluczButton});
            this.m_barmanager.MaxItemId = 8;
            this.m_barmanager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.m_barmanager.ShowFullMenusAfterDelay = false;
            this.m_barmanager.ShowScreenTipsInToolbars = false;
            this.m_barmanager.ShowShortcutInScreenTips = false;
            // 
            // bar_main
            // 
            this.bar_main.BarName = "statusBar";
            this.bar_main.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar_main.DockCol = 0;
            this.bar_main.DockRow = 0;
            this.bar_main.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar_main.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.licenseLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.loginName),
            new DevExpress.XtraBars.LinkPersistInfo(this.progres_download),
            new DevExpress.XtraBars.LinkPersistInfo(this.statusLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.firmaLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.kluczButton)});
            this.bar_main.OptionsBar.AllowQuickCustomization = false;
            this.bar_main.OptionsBar.DrawDragBorder = false;
            this.bar_main.OptionsBar.UseWholeRow = true;
            this.bar_main.Text = "statusBar";
            // 
            // licenseLabel
            // 
            this.licenseLabel.Caption = "Licencja Testowa";
            this.licenseLabel.Id = 2;
            this.licenseLabel.Name = "licenseLabel";
            // 
            // loginName
            // 
            this.loginName.Id = 3;
            this.loginName.Name = "loginName";
            // 
            // progres_download
            // 
            this.progres_download.Caption = "Pobieram aktualizację...";
            this.progres_download.Description = "fdgdg";
            this.progres_download.Edit = this.repositoryItemProgressBar1;
            this.progres_download.EditWidth = 120;
            this.progres_download.Id = 4;
            this.progres_download.Name = "progres_download";
            this.progres_download.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.progres_download.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.NullText = "fdgfd";
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.Step = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.statusLabel.Id = 0;
            this.statusLabel.Name = "statusLabel";
            // 
            // firmaLabel
            // 
            this.firmaLabel.Caption = "Firma:[-------]";
            this.firmaLabel.Id = 6;
            this.firmaLabel.Name = "firmaLabel";
            // 
            // kluczButton
            // 
            this.kluczButton.Caption = "Wprowadź klucz";
            this.kluczButton.Id = 7;
            this.kluczButton.Name = "kluczButton";
            this.kluczButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.kluczButton_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.m_barmanager;
            this.barDockControlTop.Size = new System.Drawing.Size(950, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 521);
            this.barDockControlBottom.Manager = this.m_barmanager;
            this.barDockControlBottom.Size = new System.Drawing.Size(950, 29);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.m_barmanager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 521);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(950, 0);
            this.barDockControlRight.Manager = this.m_barmanager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 521);
            // 
            // main_nav_control
            // 
            this.main_nav_control.ApplicationButtonText = null;
            this.main_nav_control.ExpandCollapseItem.Id = 0;
            this.main_nav_control.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.main_nav_control.ExpandCollapseItem,
            this.setting_Item,
            this.login_Item,
            this.logout_Item,
            this.firmy,
            this.pracownicy,
            this.pojazdy,
            this.wyjazdy,
            this.rgbSkins,
            this.oprogramie,
            this.message,
            this.exit,
            this.new_vat26_item,
            this.list_item,
            this.edek_item});
            this.main_nav_control.Location = new System.Drawing.Point(0, 0);
            this.main_nav_control.MaxItemId = 17;
            this.main_nav_control.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.main_nav_control.Name = "main_nav_control";
            this.main_nav_control.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.plik_page});
            this.main_nav_control.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.main_nav_control.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.main_nav_control.ShowToolbarCustomizeItem = false;
            this.main_nav_control.Size = new System.Drawing.Size(950, 116);
            this.main_nav_control.Toolbar.ShowCustomizeItem = false;
            this.main_nav_control.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // setting_Item
            // 
            this.setting_Item.Caption = "Ustawienia";
            this.setting_Item.Id = 3;
            this.setting_Item.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("setting_Item.ImageOptions.Image")));
            this.setting_Item.LargeWidth = 70;
            this.setting_Item.Name = "setting_Item";
            this.setting_Item.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.setting_Item.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.setting_Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setting_Item_ItemClick);
            // 
            // login_Item
            // 
            this.login_Item.Caption = "Zaloguj";
            this.login_Item.Id = 4;
            this.login_Item.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("login_Item.ImageOptions.Image")));
            this.login_Item.LargeWidth = 70;
            this.login_Item.Name = "login_Item";
            this.login_Item.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.login_Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.login_Item_ItemClick);
            // 
            // logout_Item
            // 
            this.logout_Item.Caption = "Wyloguj";
            this.logout_Item.Enabled = false;
            this.logout_Item.Id = 5;
            this.logout_Item.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("logout_Item.ImageOptions.Image")));
            this.logout_Item.LargeWidth = 70;
            this.logout_Item.Name = "logout_Item";
            this.logout_Item.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.logout_Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.logout_Item_ItemClick);
            // 
            // firmy
            // 
            this.firmy.Caption = "Firmy";
            this.firmy.Id = 6;
            this.firmy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("firmy.ImageOptions.LargeImage")));
            this.firmy.LargeWidth = 70;
            this.firmy.Name = "firmy";
            this.firmy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.firmy.Tag = "firmy";
            this.firmy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.module_ItemClick);
            // 
            // pracownicy
            // 
            this.pracownicy.Caption = "Osoby";
            this.pracownicy.Id = 7;
            this.pracownicy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pracownicy.ImageOptions.LargeImage")));
            this.pracownicy.LargeWidth = 70;
            this.pracownicy.Name = "pracownicy";
            this.pracownicy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.pracownicy.Tag = "pracownicy";
            this.pracownicy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.module_ItemClick);
            // 
            // pojazdy
            // 
            this.pojazdy.Caption = "Pojazdy";
            this.pojazdy.Id = 8;
            this.pojazdy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pojazdy.ImageOptions.LargeImage")));
            this.pojazdy.LargeWidth = 70;
            this.pojazdy.Name = "pojazdy";
            this.pojazdy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.pojazdy.Tag = "pojazdy";
            this.pojazdy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.module_ItemClick);
            // 
            // wyjazdy
            // 
            this.wyjazdy.Caption = "Wyjazdy";
            this.wyjazdy.Id = 9;
            this.wyjazdy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("wyjazdy.ImageOptions.LargeImage")));
            this.wyjazdy.LargeWidth = 70;
            this.wyjazdy.Name = "wyjazdy";
            this.wyjazdy.Tag = "wyjazdy";
            this.wyjazdy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.module_ItemClick);
            // 
            // rgbSkins
            // 
            this.rgbSkins.Caption = "ribbonGalleryBarItem1";
            this.rgbSkins.Id = 10;
            this.rgbSkins.Name = "rgbSkins";
            // 
            // oprogramie
            // 
            this.oprogramie.Caption = "O programie";
            this.oprogramie.Id = 11;
            this.oprogramie.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("oprogramie.ImageOptions.LargeImage")));
            this.oprogramie.LargeWidth = 80;
            this.oprogramie.Name = "oprogramie";
            this.oprogramie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.oprogramie_ItemClick);
            // 
            // message
            // 
            this.message.Caption = "Wiadomość do producenta";
            this.message.Id = 12;
            this.message.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("message.ImageOptions.LargeImage")));
            this.message.LargeWidth = 80;
            this.message.Name = "message";
            this.message.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.message_ItemClick);
            // 
            // exit
            // 
            this.exit.Caption = "Wyjście z programu";
            this.exit.Id = 13;
            this.exit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("exit.ImageOptions.LargeImage")));
            this.exit.LargeWidth = 70;
            this.exit.Name = "exit";
            this.exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exit_ItemClick);
            // 
            // new_vat26_item
            // 
            this.new_vat26_item.Caption = "Nowy formularz";
            this.new_vat26_item.Id = 14;
            this.new_vat26_item.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("new_vat26_item.ImageOptions.LargeImage")));
            this.new_vat26_item.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.new_vat26_item.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.new_vat26_item.LargeWidth = 70;
            this.new_vat26_item.Name = "new_vat26_item";
            this.new_vat26_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.new_vat26_item_ItemClick);
            // 
            // list_item
            // 
            this.list_item.Caption = "Lista";
            this.list_item.Id = 15;
            this.list_item.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("list_item.ImageOptions.LargeImage")));
            this.list_item.LargeWidth = 70;
            this.list_item.Name = "list_item";
            this.list_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.list_item_ItemClick);
            // 
            // edek_item
            // 
            this.edek_item.Caption = "e-Deklaracje";
            this.edek_item.Id = 16;
            this.edek_item.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("edek_item.ImageOptions.LargeImage")));
            this.edek_item.LargeWidth = 70;
            this.edek_item.Name = "edek_item";
            this.edek_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.edek_item_ItemClick);
            // 
            // plik_page
            // 
            this.plik_page.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pageGroup_Menu,
            this.modules,
            this.vat26_group,
            this.wyglad,
            this.pomoc});
            this.plik_page.Name = "plik_page";
            this.plik_page.Text = "Menu";
            // 
            // pageGroup_Menu
            // 
            this.pageGroup_Menu.ItemLinks.Add(this.setting_Item);
            this.pageGroup_Menu.ItemLinks.Add(this.login_Item);
            this.pageGroup_Menu.ItemLinks.Add(this.logout_Item);
            this.pageGroup_Menu.ItemLinks.Add(this.exit);
            this.pageGroup_Menu.Name = "pageGroup_Menu";
            this.pageGroup_Menu.ShowCaptionButton = false;
            this.pageGroup_Menu.Text = "Plik";
            // 
            // modules
            // 
            this.modules.ItemLinks.Add(this.firmy);
            this.modules.ItemLinks.Add(this.pracownicy);
            this.modules.ItemLinks.Add(this.pojazdy);
            this.modules.ItemLinks.Add(this.wyjazdy);
            this.modules.Name = "modules";
            this.modules.ShowCaptionButton = false;
            this.modules.Text = "Moduły";
            this.modules.Visible = false;
            // 
            // vat26_group
            // 
            this.vat26_group.ItemLinks.Add(this.new_vat26_item);
            this.vat26_group.ItemLinks.Add(this.list_item);
            this.vat26_group.ItemLinks.Add(this.edek_item);
            this.vat26_group.Name = "vat26_group";
            this.vat26_group.ShowCaptionButton = false;
            this.vat26_group.Text = "VAT-26";
            this.vat26_group.Visible = false;
            // 
            // wyglad
            // 
            this.wyglad.ItemLinks.Add(this.rgbSkins);
            this.wyglad.Name = "wyglad";
            this.wyglad.ShowCaptionButton = false;
            this.wyglad.Text = "Wygląd";
            // 
            // pomoc
            // 
            this.pomoc.ItemLinks.Add(this.oprogramie);
            this.pomoc.ItemLinks.Add(this.message);
            this.pomoc.Name = "pomoc";
            this.pomoc.ShowCaptionButton = false;
            this.pomoc.Text = "Pomoc";
            // 
            // documentManager1
            // 
            this.documentManager1.MdiParent = this;
            this.documentManager1.MenuManager = this.m_barmanager;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // tabbedView1
            // 
            this.tabbedView1.DocumentProperties.AllowDock = false;
            this.tabbedView1.DocumentProperties.AllowFloat = false;
            this.tabbedView1.RootContainer.Element = null;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 550);
            this.Controls.Add(this.main_nav_control);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.LookAndFeel.SkinName = "Black";
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.m_barmanager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.main_nav_control)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager m_barmanager;
        private DevExpress.XtraBars.Bar bar_main;
        private DevExpress.XtraBars.BarStaticItem statusLabel;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem licenseLabel;
        private DevExpress.XtraBars.Ribbon.RibbonControl main_nav_control;
        private DevExpress.XtraBars.Ribbon.RibbonPage plik_page;
        private DevExpress.XtraBars.BarStaticItem loginName;
        private DevExpress.XtraBars.BarButtonItem setting_Item;
        private DevExpress.XtraBars.BarButtonItem login_Item;
        private DevExpress.XtraBars.BarButtonItem logout_Item;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup_Menu;
        private DevExpress.XtraBars.BarButtonItem firmy;
        private DevExpress.XtraBars.BarButtonItem pracownicy;
        private DevExpress.XtraBars.BarButtonItem pojazdy;
        private DevExpress.XtraBars.BarButtonItem wyjazdy;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup modules;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup wyglad;
        private DevExpress.XtraBars.BarButtonItem oprogramie;
        private DevExpress.XtraBars.BarButtonItem message;
        private DevExpress.XtraBars.BarButtonItem exit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pomoc;
        private DevExpress.XtraBars.BarEditItem progres_download;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.BarStaticItem firmaLabel;
        private DevExpress.XtraBars.BarButtonItem new_vat26_item;
        private DevExpress.XtraBars.BarButtonItem list_item;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup vat26_group;
        private DevExpress.XtraBars.BarButtonItem kluczButton;
        private DevExpress.XtraBars.BarButtonItem edek_item;
    }
}
