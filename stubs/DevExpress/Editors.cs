// Stands in for DevExpress editors (DevExpress.XtraEditors with .Controls, .Repository, .Mask, .DXErrorProvider) on plain WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    // A list that tells its owner when it changes.
    public class DXCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        internal Action Changed;
        public void AddRange(IEnumerable<T> items) { foreach (T i in items) Items.Add(i); Changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }
    public enum BorderStyles { Default, NoBorder, Simple, Flat }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public enum StringId { TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll, DateEditToday, DateEditClear, LookUpEditValueIsNull }

    // Supplies the texts the editors show; Active may be replaced by a translated one.
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
        public virtual string Language { get { return "English"; } }
        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.TextEditMenuUndo: return "Undo";
                case StringId.TextEditMenuCut: return "Cut";
                case StringId.TextEditMenuCopy: return "Copy";
                case StringId.TextEditMenuPaste: return "Paste";
                case StringId.TextEditMenuDelete: return "Delete";
                case StringId.TextEditMenuSelectAll: return "Select All";
                case StringId.DateEditToday: return "Today";
                case StringId.DateEditClear: return "Clear";
                case StringId.LookUpEditValueIsNull: return "[EditValue is null]";
            }
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx }

    public class MaskProperties
    {
        internal Action Changed;
        MaskType type; string mask = "";
        public MaskType MaskType { get { return type; } set { type = value; Changed?.Invoke(); } }
        public string EditMask { get { return mask; } set { mask = value; Changed?.Invoke(); } }
        /// <summary>
        /// ShowPlaceHolders and UseMaskAsDisplayFormat are only stored here. Instead, a Numeric
        /// mask serves as the display format whenever DisplayFormat is empty, and no other mask
        /// ever does, while in DevExpress UseMaskAsDisplayFormat decides this.
        /// </summary>
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    // Settings of an editor; the editor applies them whenever one changes.
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event Action Changed;
        bool readOnly; string nullText; ContextMenuStrip menu;
        public RepositoryItem() { Appearance.Changed = OnChanged; }
        protected void OnChanged() { Changed?.Invoke(); }
        public string Name { get; set; }
        /// <summary>
        /// AutoHeight, AllowFocused and BorderStyle are only stored in this stub. In DevExpress
        /// they fit the editor's height to its font, let it refuse focus and set its border.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value; OnChanged(); } }
        public ContextMenuStrip ContextMenuStrip { get { return menu; } set { menu = value; OnChanged(); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public RepositoryItemTextEdit() { Mask.Changed = OnChanged; }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        /// <summary>
        /// Buttons are only stored here, and no buttons are drawn beside the text. In DevExpress
        /// each EditorButton appears in the editor and can raise ButtonClick.
        /// </summary>
        public DXCollection<EditorButton> Buttons { get; } = new DXCollection<EditorButton>();
        public TextEditStyles TextEditStyle { get { return style; } set { style = value; OnChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = OnChanged; }
        public DXCollection<object> Items { get; } = new DXCollection<object>();
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        DateTime min = DateTime.MinValue;
        public DateTime MinValue { get { return min; } set { min = value; OnChanged(); } }
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object source; string display, value;
        public RepositoryItemLookUpEdit() { Columns.Changed = OnChanged; }
        public object DataSource { get { return source; } set { source = value; OnChanged(); } }
        public string DisplayMember { get { return display; } set { display = value; OnChanged(); } }
        public string ValueMember { get { return value; } set { this.value = value; OnChanged(); } }
        public DXCollection<LookUpColumnInfo> Columns { get; } = new DXCollection<LookUpColumnInfo>();
        /// <summary>
        /// SearchMode and AutoSearchColumnIndex are only stored here, so typing does not complete
        /// or filter the list as DevExpress's AutoComplete and AutoFilter modes do.
        /// </summary>
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public int Step { get; set; } = 10;
        public bool UseParentBackground { get; set; }
    }

    // A picture cell in a grid; Click runs when the user clicks such a cell.
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public event EventHandler Click;
        internal void OnClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public VertAlignment Alignment { get; set; }
        public int Maximum { get; set; } = 10;
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        /// <summary>
        /// Only stored in this stub: skins and styles set through LookAndFeel do not change how the
        /// form is drawn, unlike DevExpress.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode mode;
        public LabelControl() { AutoSize = true; Appearance.Changed = () => { Appearance.ApplyTo(this); TextAlign = Appearance.Align(ContentAlignment.TopLeft); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return mode; }
            // Vertical and None both turn AutoSize off here, so a Vertical label neither wraps its
            // text nor grows in height as it does in DevExpress.
            set { mode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// This Appearance is never applied to the button in this stub, unlike DevExpress, so the
        /// button keeps the WinForms colours and font.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }

    // Base of the editors: hosts one WinForms control and keeps EditValue.
    public class BaseEdit : Control
    {
        protected readonly RepositoryItem props;
        protected readonly Control inner;
        protected object editValue;
        protected bool updating;

        public BaseEdit()
        {
            props = CreateProperties();
            inner = CreateInner();
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.TextChanged += (s, e) => { if (!updating) OnUserChanged(); OnTextChanged(e); };
            props.Changed += ApplyProperties;
            Size = new Size(100, 20);
            TabStop = false;
            ApplyProperties();
        }

        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }
        protected virtual Control CreateInner() { return new TextBox(); }
        // Mono's text box shows its own ContextMenu before any ContextMenuStrip: it is dropped so the editor's menu shows.
        protected virtual void ApplyProperties() { inner.ContextMenu = null; inner.ContextMenuStrip = ContextMenuStrip ?? props.ContextMenuStrip ?? DefaultMenu(); }
        protected virtual ContextMenuStrip DefaultMenu() { return null; }
        protected virtual void OnUserChanged() { }
        protected virtual void ShowValue() { }

        public RepositoryItem Properties { get { return props; } }
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                updating = true;
                try { ShowValue(); } finally { updating = false; }
                OnEditValueChanged();
            }
        }

        protected void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        public override string Text { get { return inner.Text; } set { inner.Text = value; } }

        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); ApplyProperties(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); inner.Focus(); }
    }

    public class TextEdit : BaseEdit
    {
        ContextMenuStrip menu;
        public TextEdit() { inner.KeyPress += FilterKey; }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        TextBox Box { get { return inner as TextBox; } }
        bool Numeric { get { return Properties.Mask.MaskType == MaskType.Numeric; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null) return;
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            Box.ReadOnly = Properties.ReadOnly;
            Box.TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                : Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        // A numeric mask lets through digits, a minus sign and, unless the mask has no decimals, the decimal separator.
        void FilterKey(object sender, KeyPressEventArgs e)
        {
            // In this stub only a Numeric mask has any effect, and only through this key filter.
            // DateTime and RegEx masks let any text through, unlike DevExpress, which enforces
            // each mask while typing. A mask ending in 0 or starting with d, such as "n0", counts
            // as having no decimals.
            if (!Numeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool decimals = !(Properties.Mask.EditMask ?? "").EndsWith("0") && !(Properties.Mask.EditMask ?? "").StartsWith("d");
            if (e.KeyChar == '-' && Box.SelectionStart == 0 && !Box.Text.Contains("-")) return;
            if (decimals && e.KeyChar.ToString() == sep && !Box.Text.Contains(sep)) return;
            e.Handled = true;
        }

        protected override void OnUserChanged()
        {
            object v = inner.Text;
            if (Numeric) v = decimal.TryParse(inner.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? (object)d : null;
            if (Equals(editValue, v)) return;
            editValue = v;
            OnEditValueChanged();
        }

        protected override void ShowValue()
        {
            string f = Properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f) && Numeric) f = Properties.Mask.EditMask;
            inner.Text = editValue is IFormattable v && !string.IsNullOrEmpty(f) ? v.ToString(f, CultureInfo.CurrentCulture) : Convert.ToString(editValue);
        }

        protected override ContextMenuStrip DefaultMenu()
        {
            if (Box == null) return null;
            if (menu != null) return menu;
            menu = new ContextMenuStrip();
            var ids = new[] { StringId.TextEditMenuUndo, StringId.TextEditMenuCut, StringId.TextEditMenuCopy, StringId.TextEditMenuPaste, StringId.TextEditMenuDelete, StringId.TextEditMenuSelectAll };
            var acts = new Action[] { () => Box.Undo(), () => Box.Cut(), () => Box.Copy(), () => Box.Paste(), () => Box.SelectedText = "", () => Box.SelectAll() };
            for (int i = 0; i < ids.Length; i++) { Action a = acts[i]; menu.Items.Add(new ToolStripMenuItem("", null, (s, e) => a()) { Tag = ids[i] }); }
            menu.Opening += (s, e) =>
            {
                foreach (ToolStripItem it in menu.Items) it.Text = Localizer.Active.GetLocalizedString((StringId)it.Tag);
                bool edit = !Box.ReadOnly, sel = Box.SelectionLength > 0;
                menu.Items[0].Enabled = edit && Box.CanUndo; menu.Items[1].Enabled = edit && sel; menu.Items[2].Enabled = sel;
                menu.Items[3].Enabled = edit && Clipboard.ContainsText(); menu.Items[4].Enabled = edit && sel;
            };
            return menu;
        }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        protected override Control CreateInner() { return new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true }; }
    }

    public class ComboBoxEdit : TextEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
        protected override Control CreateInner()
        {
            var c = new ComboBox();
            c.SelectedIndexChanged += (s, e) =>
            {
                if (!updating && c.SelectedIndex >= 0 && !Equals(editValue, c.SelectedItem)) { editValue = c.SelectedItem; OnEditValueChanged(); }
                SelectedIndexChanged?.Invoke(this, e);
            };
            return c;
        }
        ComboBox Combo { get { return (ComboBox)inner; } }
        public event EventHandler SelectedIndexChanged;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            updating = true;
            try
            {
                Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Combo.Items.Clear();
                foreach (object o in Properties.Items) Combo.Items.Add(o);
                Combo.Enabled = !Properties.ReadOnly;
                ShowValue();
            }
            finally { updating = false; }
        }

        protected override void OnUserChanged()
        {
            if (Combo.DropDownStyle == ComboBoxStyle.DropDownList || Equals(editValue, Combo.Text)) return;
            editValue = Combo.Text;
            OnEditValueChanged();
        }

        protected override void ShowValue()
        {
            int i = editValue == null ? -1 : Combo.Items.IndexOf(editValue);
            Combo.SelectedIndex = i;
            if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Convert.ToString(editValue);
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { EditValue = value >= 0 && value < Combo.Items.Count ? Combo.Items[value] : null; }
        }

        public object SelectedItem { get { return Combo.SelectedItem; } set { EditValue = value; } }
    }

    public class DateEdit : TextEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
        protected override Control CreateInner()
        {
            // Arial: with Mono's default font the calendar's day numbers don't fit their cells.
            var p = new TickPicker { Format = DateTimePickerFormat.Custom, ShowCheckBox = true, Checked = false, CalendarFont = new Font("Arial", 8.25f) };
            p.ValueChanged += PickerChanged;
            // Mono raises no ValueChanged when the box is ticked: the tick is read after the mouse or key.
            p.MouseUp += PickerChanged;
            p.KeyUp += PickerChanged;
            return p;
        }
        TickPicker Picker { get { return (TickPicker)inner; } }
        ContextMenuStrip menu;

        // Mono keeps its check box selected after the tick, so typed digits reach no part: a Right key moves on to the first.
        class TickPicker : DateTimePicker { public void SelectFirstPart() { OnKeyDown(new KeyEventArgs(Keys.Right)); } }

        void PickerChanged(object sender, EventArgs e)
        {
            if (updating) return;
            object v = Picker.Checked ? (object)Picker.Value.Date : null;
            SetFormat();
            if (Equals(editValue, v)) return;
            if (editValue == null) Picker.SelectFirstPart();
            editValue = v;
            OnEditValueChanged();
        }

        void SetFormat()
        {
            string f = Properties.DisplayFormat.FormatString;
            f = !Picker.Checked ? " " : string.IsNullOrEmpty(f) ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : f;
            if (f == Picker.CustomFormat) return;
            Picker.CustomFormat = f;
            // Mono repaints nothing for a new format, and finds the date's parts only while painting.
            Picker.Refresh();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Picker.MinDate = Properties.MinValue < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : Properties.MinValue;
            Picker.Enabled = !Properties.ReadOnly;
            SetFormat();
        }

        protected override void OnUserChanged() { }

        protected override void ShowValue()
        {
            if (editValue == null || (editValue is DateTime d0 && d0 == Properties.NullDate)) Picker.Checked = false;
            else
            {
                DateTime d = Convert.ToDateTime(editValue);
                if (d < Picker.MinDate) Picker.MinDate = d;
                Picker.Value = d;
                Picker.Checked = true;
            }
            SetFormat();
        }

        public DateTime DateTime { get { return editValue == null ? DateTime.MinValue : Convert.ToDateTime(editValue); } set { EditValue = value; } }
        public override string Text { get { return Picker.Checked ? Picker.Value.ToString(Picker.CustomFormat) : ""; } set { EditValue = string.IsNullOrEmpty(value) ? null : (object)DateTime.Parse(value); } }

        protected override ContextMenuStrip DefaultMenu()
        {
            if (menu != null) return menu;
            menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripMenuItem("", null, (s, e) => EditValue = DateTime.Today));
            menu.Items.Add(new ToolStripMenuItem("", null, (s, e) => EditValue = null));
            menu.Opening += (s, e) =>
            {
                menu.Items[0].Text = Localizer.Active.GetLocalizedString(StringId.DateEditToday);
                menu.Items[1].Text = Localizer.Active.GetLocalizedString(StringId.DateEditClear);
                e.Cancel = Properties.ReadOnly || !Enabled;
            };
            return menu;
        }
    }

    // Picks one row of DataSource; the box shows DisplayMember, the list shows Columns, EditValue is ValueMember.
    public class LookUpEdit : TextEdit
    {
        readonly List<object> rows = new List<object>();
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }
        protected override Control CreateInner()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };
            c.DrawItem += DrawRow;
            c.SelectedIndexChanged += (s, e) =>
            {
                if (updating || c.SelectedIndex < 0) return;
                object v = ValueOf(rows[c.SelectedIndex]);
                if (Equals(editValue, v)) return;
                editValue = v;
                OnEditValueChanged();
            };
            return c;
        }
        ComboBox Combo { get { return (ComboBox)inner; } }

        object ValueOf(object row) { return string.IsNullOrEmpty(Properties.ValueMember) ? row : DevExpress.Data.FieldReader.GetValue(row, Properties.ValueMember); }
        string DisplayOf(object row) { return Convert.ToString(string.IsNullOrEmpty(Properties.DisplayMember) ? row : DevExpress.Data.FieldReader.GetValue(row, Properties.DisplayMember)); }

        void DrawRow(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            Brush b = new SolidBrush(e.ForeColor);
            if (e.Index < 0) { if (!Combo.DroppedDown) e.Graphics.DrawString(Properties.NullText ?? Localizer.Active.GetLocalizedString(StringId.LookUpEditValueIsNull), e.Font, Brushes.Gray, e.Bounds); }
            else if ((e.State & DrawItemState.ComboBoxEdit) != 0 || Pola(rows[e.Index]).Count == 0) e.Graphics.DrawString(DisplayOf(rows[e.Index]), e.Font, b, e.Bounds);
            else
            {
                List<string> pola = Pola(rows[e.Index]);
                int w = e.Bounds.Width / pola.Count;
                for (int i = 0; i < pola.Count; i++)
                    e.Graphics.DrawString(Convert.ToString(DevExpress.Data.FieldReader.GetValue(rows[e.Index], pola[i])), e.Font, b, new RectangleF(e.Bounds.X + i * w, e.Bounds.Y, w, e.Bounds.Height));
            }
            b.Dispose();
        }

        // The listed columns; with none and no DisplayMember, as DevExpress does, one for each simple public property of the row.
        List<string> Pola(object row)
        {
            var l = new List<string>();
            foreach (LookUpColumnInfo c in Properties.Columns) l.Add(c.FieldName);
            if (l.Count == 0 && string.IsNullOrEmpty(Properties.DisplayMember) && !(row is string) && !row.GetType().IsPrimitive)
                foreach (var p in row.GetType().GetProperties())
                    if (p.PropertyType == typeof(string) || p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(DateTime)) l.Add(p.Name);
            return l;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            updating = true;
            try
            {
                rows.Clear();
                Combo.Items.Clear();
                // The rows are copied only when a property changes. Rows added to or removed from
                // the source later are not listed until DataSource is set again, whereas
                // DevExpress follows IBindingList changes.
                object src = Properties.DataSource is IListSource ls ? ls.GetList() : Properties.DataSource;
                if (src is IEnumerable en) foreach (object o in en) { rows.Add(o); Combo.Items.Add(o); }
                Combo.Enabled = !Properties.ReadOnly;
                ShowValue();
            }
            finally { updating = false; }
            Combo.Invalidate();
        }

        protected override void OnUserChanged() { }

        protected override void ShowValue()
        {
            Combo.SelectedIndex = editValue == null ? -1 : rows.FindIndex(r => SameValue(ValueOf(r), editValue));
        }

        static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            try { return a is IConvertible && b is IConvertible && Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { return false; }
        }

        public object GetSelectedDataRow() { return Combo.SelectedIndex < 0 ? null : rows[Combo.SelectedIndex]; }
        public override string Text
        {
            get { return Combo.SelectedIndex < 0 ? "" : DisplayOf(rows[Combo.SelectedIndex]); }
            set { int i = rows.FindIndex(r => DisplayOf(r) == value); EditValue = i < 0 ? null : ValueOf(rows[i]); }
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { editValue = false; }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }
        protected override Control CreateInner()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) =>
            {
                if (updating) return;
                editValue = c.Checked;
                OnEditValueChanged();
                CheckedChanged?.Invoke(this, e);
            };
            return c;
        }
        CheckBox Box { get { return (CheckBox)inner; } }
        protected override void ApplyProperties() { base.ApplyProperties(); Box.Text = Properties.Caption; Box.AutoCheck = !Properties.ReadOnly; }
        protected override void ShowValue() { Box.Checked = editValue is bool b ? b : Convert.ToBoolean(editValue ?? false); CheckedChanged?.Invoke(this, EventArgs.Empty); }
        public event EventHandler CheckedChanged;
        public bool Checked { get { return Box.Checked; } set { EditValue = value; } }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
    }

    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() { editValue = 0; }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)props; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemProgressBar(); }
        /// <summary>
        /// The range is fixed at 0 to 100 and ShowTitle is never read, so no percentage text is
        /// drawn as in DevExpress. Values outside the range are clamped, for example 130 shows as
        /// 100.
        /// </summary>
        protected override Control CreateInner() { return new ProgressBar { Minimum = 0, Maximum = 100 }; }
        protected override void ShowValue() { var p = (ProgressBar)inner; p.Value = Math.Max(p.Minimum, Math.Min(p.Maximum, Convert.ToInt32(editValue ?? 0))); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Shows an error icon with its message beside each control given to SetError.
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly List<Control> withErrors = new List<Control>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }

        public void SetError(Control control, string errorText)
        {
            provider.SetError(control, errorText ?? "");
            if (string.IsNullOrEmpty(errorText)) withErrors.Remove(control);
            else if (!withErrors.Contains(control)) withErrors.Add(control);
        }

        public string GetError(Control control) { return provider.GetError(control); }

        public void ClearErrors()
        {
            foreach (Control c in withErrors) provider.SetError(c, "");
            withErrors.Clear();
        }

        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}
