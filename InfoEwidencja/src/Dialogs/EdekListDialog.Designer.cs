namespace Info_Ewidencja.Dialogs
{
    partial class EdekListDialog
    {
        private System.ComponentModel.IContainer components;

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
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdekListDialog));
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            this.edek_grid = new DevExpress.XtraGrid.GridControl();
            this.edek_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.RefId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.upo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.upo_image = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.menuGridGallery = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edek_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edek_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upo_image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuGridGallery)).BeginInit();
            this.menuGridGallery.SuspendLayout();
            this.SuspendLayout();
            // 
            // edek_grid
            // 
            this.edek_grid.Location = new System.Drawing.Point(13, 74);
            this.edek_grid.MainView = this.edek_view;
            this.edek_grid.Name = "edek_grid";
            this.edek_grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.upo_image});
            this.edek_grid.Size = new System.Drawing.Size(570, 213);
            this.edek_grid.TabIndex = 101;
            this.edek_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.edek_view});
            // 
            // edek_view
            // 
            this.edek_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.RefId,
            this.DocTitle,
            this.upo});
            this.edek_view.GridControl = this.edek_grid;
            this.edek_view.Name = "edek_view";
            this.edek_view.OptionsView.ShowGroupPanel = false;
            // 
            // RefId
            // 
            this.RefId.Caption = "Nr. referencyjny";
            this.RefId.FieldName = "RefId";
            this.RefId.Name = "RefId";
            this.RefId.OptionsColumn.AllowEdit = false;
            this.RefId.OptionsColumn.ReadOnly = true;
            this.RefId.Visible = true;
            this.RefId.VisibleIndex = 0;
            this.RefId.Width = 230;
            // 
            // DocTitle
            // 
            this.DocTitle.Caption = "Nazwa";
            this.DocTitle.FieldName = "DocTitle";
            this.DocTitle.Name = "DocTitle";
            this.DocTitle.OptionsColumn.AllowEdit = false;
            this.DocTitle.OptionsColumn.ReadOnly = true;
            this.DocTitle.Visible = true;
            this.DocTitle.VisibleIndex = 1;
            this.DocTitle.Width = 322;
            // 
            // upo
            // 
            this.upo.AppearanceCell.Options.UseTextOptions = true;
            this.upo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.upo.AppearanceHeader.Options.UseTextOptions = true;
            this.upo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.upo.Caption = "UPO";
            this.upo.ColumnEdit = this.upo_image;
            this.upo.FieldName = "UpoImg";
            this.upo.Name = "upo";
            this.upo.OptionsColumn.AllowEdit = false;
            this.upo.OptionsColumn.ReadOnly = true;
            this.upo.Visible = true;
            this.upo.VisibleIndex = 2;
            // 
            // upo_image
            // 
            this.upo_image.Name = "upo_image";
            // 
            // menuGridGallery
            // 
            this.menuGridGallery.Controls.Add(this.galleryControlClient1);
            this.menuGridGallery.DesignGalleryGroupIndex = 0;
            this.menuGridGallery.DesignGalleryItemIndex = 0;
            // 
            // 
            // 
            galleryItemGroup1.Caption = "Menu";
            galleryItem1.Caption = "Pobierz UPO";
            galleryItem1.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem1.Image")));
            galleryItem2.Caption = "Wydrukuj UPO";
            galleryItem2.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem2.Image")));
            galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem1,
            galleryItem2});
            this.menuGridGallery.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.menuGridGallery.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.Stretch;
            this.menuGridGallery.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            this.menuGridGallery.Gallery.RowCount = 1;
            this.menuGridGallery.Gallery.ShowGroupCaption = false;
            this.menuGridGallery.Gallery.ShowItemText = true;
            this.menuGridGallery.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.menuGridGallery.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControlGallery1_ItemClick);
            this.menuGridGallery.Location = new System.Drawing.Point(13, 28);
            this.menuGridGallery.Margin = new System.Windows.Forms.Padding(0);
            this.menuGridGallery.Name = "menuGridGallery";
            this.menuGridGallery.Size = new System.Drawing.Size(570, 43);
            this.menuGridGallery.TabIndex = 102;
            this.menuGridGallery.Text = "galleryControl1";
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.menuGridGallery;
            this.galleryControlClient1.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient1.Size = new System.Drawing.Size(566, 39);
            // 
            // EdekListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 337);
            this.Controls.Add(this.menuGridGallery);
            this.Controls.Add(this.edek_grid);
            this.Name = "EdekListDialog";
            this.Text = "Lista deklaracji";
            this.Controls.SetChildIndex(this.edek_grid, 0);
            this.Controls.SetChildIndex(this.menuGridGallery, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edek_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edek_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upo_image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuGridGallery)).EndInit();
            this.menuGridGallery.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl edek_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView edek_view;
        private DevExpress.XtraGrid.Columns.GridColumn RefId;
        private DevExpress.XtraGrid.Columns.GridColumn DocTitle;
        private DevExpress.XtraGrid.Columns.GridColumn upo;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit upo_image;
        private DevExpress.XtraBars.Ribbon.GalleryControl menuGridGallery;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
    }
}
