namespace Info_Ewidencja.Modules
{
    partial class WydrukiForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WydrukiForm));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.drukuj_item = new DevExpress.XtraBars.BarButtonItem();
            this.save_pdf_item = new DevExpress.XtraBars.BarButtonItem();
            this.printPreviewStaticItem1 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.printPreviewStaticItem2 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.send_item = new DevExpress.XtraBars.BarButtonItem();
            this.wydruki_page = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.menu_group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.edek = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.pdfPageView1 = new O2S.Components.PDFView4NET.PDFPageView();
            this.docItemView1 = new Info_Ewidencja.Components.DocItemView();
            this.save_item = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.drukuj_item,
            this.save_pdf_item,
            this.printPreviewStaticItem1,
            this.barStaticItem1,
            this.barButtonItem1,
            this.printPreviewStaticItem2,
            this.send_item,
            this.save_item});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 59;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.wydruki_page});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemZoomTrackBar1});
            this.ribbonControl1.SelectedPage = this.wydruki_page;
            this.ribbonControl1.Size = new System.Drawing.Size(675, 147);
            this.ribbonControl1.TransparentEditors = true;
            // 
            // drukuj_item
            // 
            this.drukuj_item.Caption = "Drukuj";
            this.drukuj_item.Id = 1;
            this.drukuj_item.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("drukuj_item.LargeGlyph")));
            this.drukuj_item.LargeWidth = 60;
            this.drukuj_item.Name = "drukuj_item";
            this.drukuj_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.drukuj_item_ItemClick);
            // 
            // save_pdf_item
            // 
            this.save_pdf_item.Caption = "Eksport do PDF";
            this.save_pdf_item.Id = 2;
            this.save_pdf_item.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("save_pdf_item.LargeGlyph")));
            this.save_pdf_item.LargeWidth = 60;
            this.save_pdf_item.Name = "save_pdf_item";
            this.save_pdf_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.save_pdf_item_ItemClick);
            // 
            // printPreviewStaticItem1
            // 
            this.printPreviewStaticItem1.Caption = "Nothing";
            this.printPreviewStaticItem1.Id = 50;
            this.printPreviewStaticItem1.LeftIndent = 1;
            this.printPreviewStaticItem1.Name = "printPreviewStaticItem1";
            this.printPreviewStaticItem1.RightIndent = 1;
            this.printPreviewStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.printPreviewStaticItem1.Type = "PageOfPages";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 51;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barButtonItem1.Enabled = false;
            this.barButtonItem1.Id = 54;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // printPreviewStaticItem2
            // 
            this.printPreviewStaticItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.printPreviewStaticItem2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.printPreviewStaticItem2.Caption = "100%";
            this.printPreviewStaticItem2.Id = 55;
            this.printPreviewStaticItem2.Name = "printPreviewStaticItem2";
            this.printPreviewStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.printPreviewStaticItem2.Type = "ZoomFactorText";
            this.printPreviewStaticItem2.Width = 42;
            // 
            // send_item
            // 
            this.send_item.Caption = "Wyślij";
            this.send_item.Id = 57;
            this.send_item.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("send_item.LargeGlyph")));
            this.send_item.LargeWidth = 60;
            this.send_item.Name = "send_item";
            this.send_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.send_item_ItemClick);
            // 
            // wydruki_page
            // 
            this.wydruki_page.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.menu_group,
            this.edek});
            this.wydruki_page.Name = "wydruki_page";
            this.wydruki_page.Text = "Wydruki";
            // 
            // menu_group
            // 
            this.menu_group.ItemLinks.Add(this.save_item);
            this.menu_group.ItemLinks.Add(this.drukuj_item);
            this.menu_group.ItemLinks.Add(this.save_pdf_item);
            this.menu_group.Name = "menu_group";
            this.menu_group.ShowCaptionButton = false;
            this.menu_group.Text = "Menu";
            // 
            // edek
            // 
            this.edek.ItemLinks.Add(this.send_item);
            this.edek.Name = "edek";
            this.edek.ShowCaptionButton = false;
            this.edek.Text = "e-Deklaracje";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.UseParentBackground = true;
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Alignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemZoomTrackBar1.AllowFocused = false;
            this.repositoryItemZoomTrackBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemZoomTrackBar1.Maximum = 180;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // pdfPageView1
            // 
            this.pdfPageView1.AutoScroll = true;
            this.pdfPageView1.DefaultEllipseAnnotationBorderWidth = 1D;
            this.pdfPageView1.DefaultInkAnnotationWidth = 1D;
            this.pdfPageView1.DefaultRectangleAnnotationBorderWidth = 1D;
            this.pdfPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfPageView1.Location = new System.Drawing.Point(0, 147);
            this.pdfPageView1.Name = "pdfPageView1";
            this.pdfPageView1.PageDisplayLayout = O2S.Components.PDFView4NET.PDFPageDisplayLayout.OneColumn;
            this.pdfPageView1.PageNumber = 0;
            this.pdfPageView1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.pdfPageView1.Size = new System.Drawing.Size(675, 214);
            this.pdfPageView1.SubstituteFonts = null;
            this.pdfPageView1.TabIndex = 6;
            this.pdfPageView1.WorkMode = O2S.Components.PDFView4NET.UserInteractiveWorkMode.ModalHideMenu;
            this.pdfPageView1.Zoom = 100D;
            this.pdfPageView1.Paint += new System.Windows.Forms.PaintEventHandler(this.pdfPageView1_Paint);
            // 
            // docItemView1
            // 
            this.docItemView1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.docItemView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docItemView1.Location = new System.Drawing.Point(0, 147);
            this.docItemView1.Name = "docItemView1";
            this.docItemView1.Size = new System.Drawing.Size(675, 214);
            this.docItemView1.TabIndex = 8;
            // 
            // save_item
            // 
            this.save_item.Caption = "Zapisz";
            this.save_item.Id = 58;
            this.save_item.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("save_item.LargeGlyph")));
            this.save_item.LargeWidth = 60;
            this.save_item.Name = "save_item";
            this.save_item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.save_item_ItemClick);
            // 
            // WydrukiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 361);
            this.Controls.Add(this.docItemView1);
            this.Controls.Add(this.pdfPageView1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "WydrukiForm";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Wydruki";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem drukuj_item;
        private DevExpress.XtraBars.BarButtonItem save_pdf_item;
        private DevExpress.XtraBars.Ribbon.RibbonPage wydruki_page;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup menu_group;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem printPreviewStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem printPreviewStaticItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private O2S.Components.PDFView4NET.PDFPageView pdfPageView1;
        private Components.DocItemView docItemView1;
        private DevExpress.XtraBars.BarButtonItem send_item;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup edek;
        private DevExpress.XtraBars.BarButtonItem save_item;
    }
}
