// Stands in for the DevExpress ribbon and galleries (DevExpress.XtraBars.Ribbon, .Ribbon.Gallery, .Helpers): page tabs and group tool strips on plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    /// <summary>
    /// A ribbon and galleries built from ordinary WinForms controls: page tabs in a tool strip, one
    /// tool strip per group, and gallery items as toggle buttons, with change callbacks that
    /// rebuild those controls whenever a page, group or gallery item changes.
    /// </summary>
    public enum ShowScrollBar { Auto, Show, Hide }
    public enum GallerySizeMode { Default, None, Vertical, Both }
    public enum GalleryItemAlignment { Near, Center, Far }
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonMdiMergeStyle { Default, OnlyWhenMaximized, Always, Never }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } = true; }

    public class RibbonPageGroup : Component
    {
        internal Action Changed;
        string text; bool visible = true;
        public RibbonPageGroup() { ItemLinks.Changed = () => Changed?.Invoke(); }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }
        public bool ShowCaptionButton { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPage : Component
    {
        internal Action Changed;
        string text;
        public RibbonPage() { Groups.Changed = () => Changed?.Invoke(); }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(); } }
        public DXCollection<RibbonPageGroup> Groups { get; } = new DXCollection<RibbonPageGroup>();
    }

    // Page tabs on top, below them the groups of the selected page as tool strips with the group caption underneath.
    // In an MDI parent, the pages of the active child's ribbon are merged in (MergedPages) and the child's own ribbon hides.
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip headers = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        readonly FlowLayoutPanel body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
        RibbonPage selected;
        int init;
        Form mdiParent;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 116;
            Controls.Add(body);
            Controls.Add(headers);
            Pages.Changed = Rebuild;
            MergedPages.Changed = Rebuild;
        }

        public DXCollection<RibbonPage> Pages { get; } = new DXCollection<RibbonPage>();
        public DXCollection<RibbonPage> MergedPages { get; } = new DXCollection<RibbonPage>();
        public DXCollection<BarItem> Items { get; } = new DXCollection<BarItem>();
        public DXCollection<RepositoryItem> RepositoryItems { get; } = new DXCollection<RepositoryItem>();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public string ApplicationButtonText { get; set; }
        public int MaxItemId { get; set; }
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        /// <summary>
        /// RibbonStyle, ToolbarLocation and the other plain settings are only stored here and
        /// change nothing that is shown, unlike DevExpress, which draws the ribbon by them.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool TransparentEditors { get; set; }

        public RibbonPage SelectedPage { get { return selected; } set { selected = value; Rebuild(); } }

        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; Rebuild(); } }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent is Form f && f != mdiParent)
            {
                mdiParent = f;
                f.MdiChildActivate += (s, a) => MergeChild(f.ActiveMdiChild as RibbonForm);
            }
        }

        void MergeChild(RibbonForm child)
        {
            MergedPages.Changed = null;
            MergedPages.Clear();
            // Only Never stops the merge here, so OnlyWhenMaximized merges whatever the child's
            // window state, unlike DevExpress, which then merges only for a maximized child.
            if (child != null && child.Ribbon != null && child.Ribbon != this && MdiMergeStyle != RibbonMdiMergeStyle.Never)
            {
                child.Ribbon.Visible = false;
                foreach (RibbonPage p in child.Ribbon.Pages) MergedPages.Add(p);
            }
            MergedPages.Changed = Rebuild;
            Rebuild();
        }

        List<RibbonPage> AllPages { get { var l = new List<RibbonPage>(Pages); l.AddRange(MergedPages); return l; } }

        internal void Rebuild()
        {
            if (init > 0) return;
            List<RibbonPage> pages = AllPages;
            foreach (RibbonPage p in pages) { p.Changed = Rebuild; foreach (RibbonPageGroup g in p.Groups) g.Changed = Rebuild; }
            if (!pages.Contains(selected)) selected = pages.Count > 0 ? pages[0] : null;
            SuspendLayout();
            BarItem.ClearItems(headers.Items);
            foreach (RibbonPage p in pages)
            {
                RibbonPage page = p;
                headers.Items.Add(new ToolStripButton(p.Text, null, (s, e) => SelectedPage = page) { Checked = p == selected });
            }
            // Hide keeps the headers when there are two or more pages, and ShowOnMultiplePages
            // shows them even for one page, unlike DevExpress, where Hide always hides them and
            // ShowOnMultiplePages shows them only for several pages.
            headers.Visible = !(ShowPageHeadersMode == ShowPageHeadersMode.Hide && pages.Count < 2);
            foreach (Control c in body.Controls) foreach (Control s in c.Controls) if (s is ToolStrip ts) BarItem.ClearItems(ts.Items);
            body.Controls.Clear();
            // Hidden while the groups are built, so that no item lies under the mouse before it is laid out.
            body.Visible = false;
            if (selected != null)
                foreach (RibbonPageGroup g in selected.Groups)
                {
                    if (!g.Visible) continue;
                    var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = false, CanOverflow = false };
                    foreach (BarItemLink l in g.ItemLinks)
                        strip.Items.Add(l.Item.CreateToolItem(this, l, l.Item.LargeGlyph != null || (l.Item.RibbonStyle & RibbonItemStyles.Large) != 0));
                    var box = new Panel { Height = body.ClientSize.Height - 5, Margin = new Padding(2), BorderStyle = BorderStyle.FixedSingle };
                    box.Controls.Add(strip);
                    box.Controls.Add(new Label { Text = g.Text, Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, Height = 16 });
                    // The box takes the width its items ask for, again whenever the strip lays them out (a caption may change).
                    string caption = g.Text ?? "";
                    Action fit = () =>
                    {
                        int w = 8;
                        foreach (ToolStripItem i in strip.Items) if (i.Available) w += i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal;
                        box.Width = Math.Max(w, TextRenderer.MeasureText(caption, Font).Width + 12);
                    };
                    fit();
                    strip.Layout += (s, e) => fit();
                    strip.PerformLayout();
                    body.Controls.Add(box);
                }
            // Groups wider than the window scroll sideways: the boxes leave room for the scroll bar.
            int all = 0;
            foreach (Control c in body.Controls) all += c.Width + c.Margin.Horizontal;
            if (all > body.ClientSize.Width) foreach (Control c in body.Controls) c.Height -= SystemInformation.HorizontalScrollBarHeight;
            body.Visible = true;
            ResumeLayout();
        }
    }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class GalleryItem
    {
        internal Action Changed;
        bool isChecked, visible = true;
        public GalleryItem() { }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public bool Checked { get { return isChecked; } set { isChecked = value; Changed?.Invoke(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public DXCollection<GalleryItem> Items { get; } = new DXCollection<GalleryItem>();
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class BaseGallery
    {
        internal Action Changed;
        public BaseGallery() { Groups.Changed = () => Changed?.Invoke(); }
        public DXCollection<GalleryItemGroup> Groups { get; } = new DXCollection<GalleryItemGroup>();
        public ItemCheckMode ItemCheckMode { get; set; }
        public event GalleryItemClickEventHandler ItemClick;

        internal void OnItemClick(GalleryItem item)
        {
            // In this stub the clicked item's check state is left alone and only the other items
            // are cleared, unlike DevExpress, which changes the clicked item's state itself in
            // these modes, so callers here set Checked themselves.
            if (ItemCheckMode == ItemCheckMode.SingleCheck || ItemCheckMode == ItemCheckMode.SingleRadio)
                foreach (GalleryItemGroup g in Groups) foreach (GalleryItem i in g.Items) if (i != item && i.Checked) i.Checked = false;
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        }

        public GalleryItem GetItemByCaption(string caption)
        {
            foreach (GalleryItemGroup g in Groups) foreach (GalleryItem i in g.Items) if (i.Caption == caption) return i;
            return null;
        }
    }

    public class InRibbonGallery : BaseGallery { }

    public class GalleryControlGallery : BaseGallery
    {
        public GallerySizeMode AutoSize { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public int DistanceBetweenItems { get; set; }
        public GalleryItemAlignment FirstItemVertAlignment { get; set; }
        public Size ImageSize { get; set; }
        public object Images { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public bool ShowItemText { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public bool StretchItems { get; set; }
    }

    public class GalleryControlClient : FlowLayoutPanel
    {
        public GalleryControl GalleryControl { get; set; }
    }

    // Shows the gallery's items as toggle buttons (in one column when ColumnCount is 1); a click raises Gallery.ItemClick.
    public class GalleryControl : Control, ISupportInitialize
    {
        GalleryControlClient client;
        public GalleryControl() { Gallery.Changed = Build; }
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is GalleryControlClient c) { client = c; c.GalleryControl = this; c.Dock = DockStyle.Fill; }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (IsHandleCreated) Build(); }

        void Build()
        {
            if (client == null) Controls.Add(new GalleryControlClient());
            client.SuspendLayout();
            client.Controls.Clear();
            client.AutoScroll = Gallery.ShowScrollBar != ShowScrollBar.Hide;
            bool column = Gallery.ColumnCount == 1;
            client.FlowDirection = column ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            client.WrapContents = !column;
            foreach (GalleryItemGroup g in Gallery.Groups)
            {
                if (Gallery.ShowGroupCaption && !string.IsNullOrEmpty(g.Caption)) client.Controls.Add(new Label { Text = g.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (GalleryItem i in g.Items)
                {
                    GalleryItem it = i;
                    Image img = it.Image ?? (Gallery.Images is ImageList il && it.ImageIndex >= 0 && it.ImageIndex < il.Images.Count ? il.Images[it.ImageIndex] : null);
                    var b = new CheckBox
                    {
                        Appearance = Appearance.Button, AutoCheck = false, Image = img, Text = Gallery.ShowItemText ? it.Caption : "",
                        TextImageRelation = TextImageRelation.ImageBeforeText, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft,
                        Checked = it.Checked, Visible = it.Visible, AutoSize = !(column && Gallery.StretchItems), Margin = new Padding(Gallery.DistanceBetweenItems)
                    };
                    if (column && Gallery.StretchItems) b.Size = new Size(client.ClientSize.Width - 8, Math.Max(32, (img?.Height ?? 0) + 8));
                    b.Click += (s, e) => Gallery.OnItemClick(it);
                    it.Changed = () => { b.Checked = it.Checked; b.Visible = it.Visible; };
                    client.Controls.Add(b);
                }
            }
            client.ResumeLayout();
        }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        static readonly string[][] skins =
        {
            new[] { "Office 2013", "Black", "Blue", "Silver" },
            new[] { "Dark", "Gray", "Green", "Lilac" },
            new[] { "Caramel", "Coffee", "Summer", "Winter" }
        };

        // Fills the gallery with three groups of skin names; picking one makes it the default look and feel's skin.
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool useDefaultCustomSkins)
        {
            // The skin names here are a fixed list of twelve and useDefaultCustomSkins is ignored,
            // unlike DevExpress, which lists the skins registered in the application.
            BaseGallery gallery = galleryItem.Gallery;
            gallery.Groups.Clear();
            gallery.ItemCheckMode = ItemCheckMode.SingleRadio;
            foreach (string[] names in skins)
            {
                var g = new GalleryItemGroup();
                foreach (string n in names) g.Items.Add(new GalleryItem { Caption = n, Tag = n, Checked = n == UserLookAndFeel.Default.ActiveSkinName });
                gallery.Groups.Add(g);
            }
            gallery.ItemClick += (s, e) => { e.Item.Checked = true; UserLookAndFeel.Default.SetSkinStyle((string)e.Item.Tag); };
            UserLookAndFeel.Default.StyleChanged += (s, e) =>
            {
                foreach (GalleryItemGroup g in gallery.Groups) foreach (GalleryItem i in g.Items) i.Checked = (string)i.Tag == UserLookAndFeel.Default.ActiveSkinName;
                galleryItem.OnChanged();
            };
            galleryItem.OnChanged();
        }
    }
}
