// Stands in for DevExpress utility types (DevExpress.Utils, .LookAndFeel, .XtraSplashScreen, .XtraTab) on plain WinForms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Plain WinForms imitations in which appearance settings become control fonts, colors and
    /// alignments, popup menus become context menu strips, and the skin is only a stored name.
    /// </summary>
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment h; VertAlignment v; WordWrap w;
        public HorzAlignment HAlignment { get { return h; } set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get { return v; } set { v = value; Changed?.Invoke(); } }
        public WordWrap WordWrap { get { return w; } set { w = value; Changed?.Invoke(); } }
    }

    public class AppearanceObject
    {
        internal Action Changed;
        Font font; Color fore;
        public AppearanceObject() { TextOptions.Changed = () => Changed?.Invoke(); }
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(); } }
        public Color ForeColor { get { return fore; } set { fore = value; Changed?.Invoke(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal ContentAlignment Align(ContentAlignment def)
        {
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Near: return ContentAlignment.MiddleLeft;
                case HorzAlignment.Center: return ContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return ContentAlignment.MiddleRight;
            }
            return def;
        }

        internal DataGridViewContentAlignment GridAlign()
        {
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
            }
            return DataGridViewContentAlignment.NotSet;
        }

        internal void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!fore.IsEmpty) c.ForeColor = fore;
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, Squeeze, MiddleCenter }
}

namespace DevExpress.Utils.Menu
{
    // One entry of a grid popup menu; Click runs when the user picks it.
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public string Caption { get; set; }
        public event EventHandler Click;
        internal void OnClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXPopupMenu
    {
        public System.Collections.Generic.List<DXMenuItem> Items { get; } = new System.Collections.Generic.List<DXMenuItem>();

        internal ContextMenuStrip ToStrip()
        {
            var m = new ContextMenuStrip();
            foreach (DXMenuItem i in Items) { DXMenuItem it = i; m.Items.Add(new ToolStripMenuItem(it.Caption, null, (s, e) => it.OnClick())); }
            return m;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    // Holds the chosen skin; StyleChanged tells who shows it that it changed.
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        string skin = "Black";
        public string SkinName { get { return skin; } set { SetSkinStyle(value); } }
        public string ActiveSkinName { get { return skin; } }
        public event EventHandler StyleChanged;

        public void SetSkinStyle(string skinName)
        {
            if (string.IsNullOrEmpty(skinName) || skinName == skin) return;
            skin = skinName;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }
    }

    // Shows the splash form at once and closes it when the parent form is first shown.
    public class SplashScreenManager : System.ComponentModel.Component
    {
        Form splash;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored in this stub, so the splash opens and closes
        /// without fading, unlike DevExpress, where these flags turn fading on.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            splash = (Form)Activator.CreateInstance(splashFormType);
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.Show();
            splash.Refresh();
            Application.DoEvents();
            if (parentForm != null) parentForm.Shown += (s, e) => CloseSplash();
        }

        void CloseSplash()
        {
            if (splash == null) return;
            splash.Close();
            splash.Dispose();
            splash = null;
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }
}
