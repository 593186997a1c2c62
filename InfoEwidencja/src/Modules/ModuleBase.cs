/*
 * Provides a ribbon form with Add, Delete and Edit buttons. Each button calls an empty virtual
 * hook, OnAdd, OnDelete or OnEdit, that a module overrides. GetData is an empty hook for loading
 * data, and PageName sets the ribbon page caption. The constructor shows a wait cursor, and the
 * Shown event sets it back to the default.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;

namespace Info_Ewidencja.Modules
{
    public class ModuleBase : RibbonForm
    {
        public ModuleBase()
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the caption of the single ribbon page that holds the action buttons.
        /// </summary>
        protected string PageName
        {
            get
            {
                return this.ribbonPage2.Text;
            }
            set
            {
                this.ribbonPage2.Text = value;
            }
        }

        protected virtual void OnAdd()
        {
        }

        protected virtual void OnDelete()
        {
        }

        protected virtual void OnEdit()
        {
        }

        /// <summary>
        /// Empty by default; the shown code never calls it from the base class.
        /// </summary>
        public virtual void GetData()
        { }
        private void dodaj_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnAdd();
        }

        private void usun_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnDelete();
        }

        private void edit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnEdit();
        }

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
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.dodaj = new DevExpress.XtraBars.BarButtonItem();
            this.usun = new DevExpress.XtraBars.BarButtonItem();
            this.edit = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.czynnosci = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.dodaj,
            this.usun,
            this.edit});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage2});
            this.ribbonControl1.SelectedPage = this.ribbonPage2;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(735, 147);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // dodaj
            // 
            this.dodaj.Caption = "Dodaj";
            this.dodaj.Id = 1;
            this.dodaj.LargeGlyph = global::Info_Ewidencja.Properties.Resources._1393959721_gnome_app_install;
            this.dodaj.LargeWidth = 80;
            this.dodaj.Name = "dodaj";
            this.dodaj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dodaj_ItemClick);
            // 
            // usun
            // 
            this.usun.Caption = "Usuń";
            this.usun.Id = 2;
            this.usun.LargeGlyph = global::Info_Ewidencja.Properties.Resources.gnome_edit_delete;
            this.usun.LargeWidth = 80;
            this.usun.Name = "usun";
            this.usun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.usun_ItemClick);
            // 
            // edit
            // 
            this.edit.Caption = "Edytuj";
            this.edit.Id = 3;
            this.edit.LargeGlyph = global::Info_Ewidencja.Properties.Resources.edit;
            this.edit.LargeWidth = 80;
            this.edit.Name = "edit";
            this.edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.edit_ItemClick);
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.czynnosci});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "ribbonPage2";
            // 
            // czynnosci
            // 
            this.czynnosci.ItemLinks.Add(this.dodaj);
            this.czynnosci.ItemLinks.Add(this.usun);
            this.czynnosci.ItemLinks.Add(this.edit);
            this.czynnosci.Name = "czynnosci";
            this.czynnosci.ShowCaptionButton = false;
            this.czynnosci.Text = "Czynności";
            // 
            // ModuleBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 449);
            this.Controls.Add(this.ribbonControl1);
            this.DoubleBuffered = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleBase";
            this.Ribbon = this.ribbonControl1;
            this.Text = "ModuleBase";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.ModuleBase_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);

        }

        private void ModuleBase_Shown(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        private System.ComponentModel.IContainer components;
        private RibbonPageGroup czynnosci;
        /// <summary>
        /// Protected, so a derived form's designer code can resize and configure the ribbon.
        /// </summary>
        protected RibbonControl ribbonControl1;
        private BarButtonItem dodaj;
        private BarButtonItem usun;
        private BarButtonItem edit;
        protected RibbonPage ribbonPage2;
    }
}
