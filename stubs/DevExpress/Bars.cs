// Stands in for DevExpress bars (DevExpress.XtraBars, .Docking2010, DevExpress.XtraPrinting.Preview): bar items shown as ToolStrip items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarStaticItemSize { None, Content, Spring }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinkPersistInfo : BarItemLink
    {
        public LinkPersistInfo(BarItem item) : base(item) { }
    }

    public class BarItemLinkCollection : DXCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); Add(l); return l; }
    }

    public class BarItemImageOptions
    {
        internal Action Changed;
        Image image, large;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        public Image LargeImage { get { return large; } set { large = value; Changed?.Invoke(); } }
    }

    public class BarItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); }

    // A command: its ToolStrip views follow Caption, images, Enabled and Visibility, and a click raises ItemClick.
    public class BarItem : Component
    {
        internal event Action Changed;
        string caption; bool enabled = true; BarItemVisibility visibility;
        public BarItem() { ImageOptions.Changed = OnChanged; }
        protected internal void OnChanged() { Changed?.Invoke(); }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public int LargeWidth { get; set; }
        public bool CausesValidation { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { OnClick(this, null); }
        internal void OnClick(object sender, BarItemLink link) { if (enabled) ItemClick?.Invoke(sender, new ItemClickEventArgs(this, link ?? new BarItemLink(this))); }

        internal virtual ToolStripItem CreateView() { return new ToolStripButton(); }

        internal static void ClearItems(ToolStripItemCollection items)
        {
            var old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem i in old) i.Dispose();
        }

        // Makes a ToolStrip item that shows this item (large: image above text) and keeps it up to date.
        internal ToolStripItem CreateToolItem(object owner, BarItemLink link, bool large)
        {
            ToolStripItem t = CreateView();
            t.ImageScaling = ToolStripItemImageScaling.None;
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (large) t.TextImageRelation = TextImageRelation.ImageAboveText;
            if (!(t is ToolStripDropDownButton)) t.Click += (s, e) => OnClick(owner, link);
            Action update = null;
            update = () =>
            {
                if (t.IsDisposed) { Changed -= update; return; }
                UpdateView(t, large);
                t.Owner?.PerformLayout();
            };
            Changed += update;
            update();
            return t;
        }

        internal virtual void UpdateView(ToolStripItem t, bool large)
        {
            t.Text = caption;
            t.Image = large ? (ImageOptions.LargeImage ?? ImageOptions.Image) : (ImageOptions.Image ?? ImageOptions.LargeImage);
            if (PaintStyle == BarItemPaintStyle.Caption && !large) t.DisplayStyle = ToolStripItemDisplayStyle.Text;
            t.Enabled = enabled;
            t.Available = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        /// <summary>
        /// Width, AutoSize and the indents are ignored in this stub, so a Spring item does not
        /// stretch to fill the bar as it does in DevExpress.
        /// </summary>
        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        internal override ToolStripItem CreateView() { return new ToolStripLabel(); }
    }

    // An editor in a bar; a progress bar repository item shows as a progress bar holding EditValue.
    public class BarEditItem : BarItem
    {
        object value;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public object EditValue { get { return value; } set { this.value = value; OnChanged(); } }
        internal override ToolStripItem CreateView()
        {
            if (Edit is RepositoryItemProgressBar) return new ToolStripProgressBar { Width = EditWidth };
            return new ToolStripLabel();
        }
        internal override void UpdateView(ToolStripItem t, bool large)
        {
            base.UpdateView(t, large);
            // The value is clamped to 0 through 100 here, whatever the repository item holds. In
            // DevExpress the range comes from the progress bar repository item's Minimum and
            // Maximum.
            if (t is ToolStripProgressBar p) { p.ToolTipText = Caption; p.Value = Math.Max(0, Math.Min(100, Convert.ToInt32(value ?? 0))); }
            else t.Text = Caption + " " + value;
        }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        /// <summary>
        /// DockCol and DockRow are ignored here, and bars are added in the order of Bars.
        /// DevExpress arranges bars by these values.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public DXCollection<LinkPersistInfo> LinksPersistInfo { get; } = new DXCollection<LinkPersistInfo>();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    // Shows each bar as a ToolStrip in the dock control on its side (or on the form) and gives controls their popup menus.
    public class BarManager : Component, ISupportInitialize
    {
        int init;
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
        public DXCollection<Bar> Bars { get; } = new DXCollection<Bar>();
        public DXCollection<BarDockControl> DockControls { get; } = new DXCollection<BarDockControl>();
        public DXCollection<BarItem> Items { get; } = new DXCollection<BarItem>();
        public DXCollection<RepositoryItem> RepositoryItems { get; } = new DXCollection<RepositoryItem>();
        public int MaxItemId { get; set; }
        /// <summary>
        /// These Allow and Show options are only stored in this stub. In DevExpress they switch bar
        /// customization, item highlighting and screen tips on or off.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowItemAnimatedHighlighting { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; } = true;
        public bool ShowFullMenusAfterDelay { get; set; } = true;
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool ShowShortcutInScreenTips { get; set; } = true;

        public void SetPopupContextMenu(Control control, PopupMenu menu) { control.ContextMenuStrip = menu?.CreateStrip(this); }

        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) BuildBars(); }

        void BuildBars()
        {
            if (Form == null) return;
            foreach (Bar bar in Bars)
            {
                // With the grip hidden, bars here cannot be dragged or floated, and CanDockStyle
                // is never read. In DevExpress a bar can be moved between the sides it allows.
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow, Text = bar.Text };
                foreach (LinkPersistInfo l in bar.LinksPersistInfo) strip.Items.Add(l.Item.CreateToolItem(this, l, false));
                // None and Standalone both end up at the top here. In DevExpress, None leaves a
                // bar floating and Standalone places it in a StandaloneBarDockControl.
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                BarDockControl host = null;
                foreach (BarDockControl d in DockControls) if (d.Dock == side) host = d;
                if (host == null) { strip.Dock = side; Form.Controls.Add(strip); continue; }
                if (side == DockStyle.Top || side == DockStyle.Bottom) host.Height = Math.Max(host.Height, strip.PreferredSize.Height);
                host.Controls.Add(strip);
            }
        }
    }

    // A context menu of bar items; it becomes a ContextMenuStrip on the control given to SetPopupContextMenu.
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public DXCollection<LinkPersistInfo> LinksPersistInfo { get; } = new DXCollection<LinkPersistInfo>();

        internal ContextMenuStrip CreateStrip(object owner)
        {
            var strip = new ContextMenuStrip();
            strip.Opening += (s, e) =>
            {
                BarItem.ClearItems(strip.Items);
                foreach (LinkPersistInfo l in LinksPersistInfo) strip.Items.Add(l.Item.CreateToolItem(Manager ?? owner, l, false));
                e.Cancel = strip.Items.Count == 0;
            };
            strip.Items.Add(new ToolStripMenuItem());
            return strip;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonGalleryBarItem : BarItem
    {
        public InRibbonGallery Gallery { get; } = new InRibbonGallery();
        internal override ToolStripItem CreateView()
        {
            var b = new ToolStripDropDownButton();
            b.DropDownOpening += (s, e) =>
            {
                ClearItems(b.DropDownItems);
                foreach (GalleryItemGroup g in Gallery.Groups)
                {
                    var sub = new ToolStripMenuItem(g.Caption);
                    foreach (GalleryItem i in g.Items)
                    {
                        GalleryItem it = i;
                        sub.DropDownItems.Add(new ToolStripMenuItem(it.Caption, it.Image, (o, a) => { Gallery.OnItemClick(it); UpdateView(b, false); }) { Checked = it.Checked, Available = it.Visible });
                    }
                    b.DropDownItems.Add(sub);
                }
            };
            b.DropDownItems.Add(new ToolStripMenuItem());
            return b;
        }
        internal override void UpdateView(ToolStripItem t, bool large)
        {
            base.UpdateView(t, large);
            foreach (GalleryItemGroup g in Gallery.Groups) foreach (GalleryItem i in g.Items) if (i.Checked) t.Text = i.Caption;
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseView : Component, ISupportInitialize
    {
        public BaseView() { }
        public BaseView(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class DocumentProperties
    {
        public bool AllowDock { get; set; } = true;
        public bool AllowFloat { get; set; } = true;
    }

    public class DocumentGroupContainer { public object Element { get; set; } }

    public class TabbedView : BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer container) : base(container) { }
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        public DocumentGroupContainer RootContainer { get; } = new DocumentGroupContainer();
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    public class WindowsUIView : BaseView { }
}

namespace DevExpress.XtraBars.Docking2010
{
    // With a tabbed view, shows a tab (and a close button) for each MDI child of MdiParent; a click activates the child.
    public class DocumentManager : Component, ISupportInitialize
    {
        Form parent;
        readonly ToolStrip tabs = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Visible = false };
        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }
        public object MenuManager { get; set; }
        public Views.BaseView View { get; set; }
        public DXCollection<Views.BaseView> ViewCollection { get; } = new DXCollection<Views.BaseView>();

        public Form MdiParent
        {
            get { return parent; }
            set
            {
                parent = value;
                if (parent == null) return;
                parent.Controls.Add(tabs);
                parent.MdiChildActivate += (s, e) => { UpdateTabs(); parent.BeginInvoke((Action)UpdateTabs); };
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        void UpdateTabs()
        {
            if (parent == null || parent.IsDisposed) return;
            BarItem.ClearItems(tabs.Items);
            // Only a TabbedView gets tabs in this stub. Any other view, such as WindowsUIView,
            // leaves the children as plain MDI windows, whereas in DevExpress each view type lays
            // out the documents itself.
            if (View is Views.Tabbed.TabbedView)
                foreach (Form child in parent.MdiChildren)
                {
                    if (!child.Visible) continue;
                    Form c = child;
                    tabs.Items.Add(new ToolStripButton(c.Text, null, (s, e) => c.Activate()) { Checked = c == parent.ActiveMdiChild });
                    tabs.Items.Add(new ToolStripButton("×", null, (s, e) => c.Close()) { ToolTipText = c.Text });
                }
            tabs.Visible = tabs.Items.Count > 0;
            tabs.BringToFront();
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewStaticItem : DevExpress.XtraBars.BarStaticItem
    {
        public string Type { get; set; }
    }
}
