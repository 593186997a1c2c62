// Stands in for the DevExpress grid (DevExpress.XtraGrid with .Views, .Columns, .Localization, .Menu): a DataGridView shows the view's rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// The table is read-only and OptionsColumn.AllowEdit and ReadOnly are never read, so no
        /// cell can be edited in this stub, unlike DevExpress, whose GridView lets cells be edited
        /// by default.
        /// </summary>
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
        };
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        internal readonly Panel FindPanel = new Panel { Dock = DockStyle.Top, Height = 30, Visible = false };
        internal readonly TextBox FindBox = new TextBox { Location = new Point(6, 5), Width = 220 };
        internal readonly Button FindButton = new Button { Location = new Point(232, 3), AutoSize = true };
        internal readonly Button ClearButton = new Button { Location = new Point(320, 3), AutoSize = true };
        object source;
        BaseView main;
        internal int InitCount;
        internal BaseView Attached;

        public GridControl()
        {
            FindPanel.Controls.AddRange(new Control[] { FindBox, FindButton, ClearButton });
            Controls.Add(Table);
            Controls.Add(FindPanel);
            Controls.Add(Footer);
            Size = new Size(400, 200);
        }

        public object DataSource { get { return source; } set { source = value; (main as GridView)?.RefreshData(); } }
        public BaseView MainView { get { return main; } set { main = value; if (value != null && value.GridControl != this) value.GridControl = this; } }
        public DXCollection<BaseView> ViewCollection { get; } = new DXCollection<BaseView>();
        public DXCollection<RepositoryItem> RepositoryItems { get; } = new DXCollection<RepositoryItem>();
        public object MenuManager { get; set; }

        public void BeginInit() { InitCount++; }
        public void EndInit() { if (--InitCount <= 0) { InitCount = 0; (main as GridView)?.RefreshData(); } }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        ColumnViewExceptionMessage, CustomFilterDialog2FieldCaption, CustomFilterDialogCancelButton, CustomFilterDialogCaption, CustomFilterDialogClearFilter,
        CustomFilterDialogEmptyOperator, CustomFilterDialogEmptyValue, CustomFilterDialogFormCaption, CustomFilterDialogHint, CustomFilterDialogOkButton,
        CustomFilterDialogRadioAnd, CustomFilterDialogRadioOr, CustomizationBands, CustomizationCaption, CustomizationColumns, CustomizationFormBandHint,
        CustomizationFormColumnHint, FileIsNotFoundError, FilterBuilderApplyButton, FilterBuilderCancelButton, FilterBuilderCaption, FilterPanelCustomizeButton,
        FindControlClearButton, FindControlFindButton, FindNullPrompt, GridGroupPanelText, GridNewRowText, GroupSummaryEditorFormCancelButton,
        GroupSummaryEditorFormCaption, GroupSummaryEditorFormItemsTabCaption, GroupSummaryEditorFormOrderTabCaption, GroupSummaryEditorSummaryAverage,
        GroupSummaryEditorSummaryCount, GroupSummaryEditorSummaryMax, GroupSummaryEditorSummaryMin, GroupSummaryEditorSummarySum, IconsColumnAutoFilterRowButtonHint,
        LayoutViewButtonApply, LayoutViewButtonCancel, LayoutViewButtonCustomizeHide, LayoutViewButtonCustomizeShow, LayoutViewButtonLoadLayout, LayoutViewButtonPreview,
        LayoutViewButtonReset, LayoutViewButtonSaveLayout, LayoutViewButtonShrinkToMinimum, LayoutViewCarouselModeBtnHint, LayoutViewCloseZoomBtnHintClose,
        LayoutViewCloseZoomBtnHintZoom, LayoutViewColumnModeBtnHint, LayoutViewCustomizeBtnHint, LayoutViewGroupCaptions, LayoutViewGroupCustomization,
        LayoutViewGroupHiddenItems, LayoutViewGroupIndents, LayoutViewGroupPropertyGrid, LayoutViewGroupTreeStructure, LayoutViewLabelTextIndent,
        LayoutViewMultiColumnModeBtnHint, LayoutViewMultiRowModeBtnHint, LayoutViewPageTemplateCard, LayoutViewPageViewLayout, LayoutViewRowModeBtnHint,
        LayoutViewSingleModeBtnHint, MenuColumnAverageSummaryTypeDescription, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnClearFilter,
        MenuColumnClearSorting, MenuColumnColumnCustomization, MenuColumnCountSummaryTypeDescription, MenuColumnExpressionEditor, MenuColumnFilter,
        MenuColumnFilterEditor, MenuColumnGroup, MenuColumnGroupBox, MenuColumnGroupInterval, MenuColumnGroupIntervalDay, MenuColumnGroupIntervalMonth,
        MenuColumnGroupIntervalNone, MenuColumnGroupIntervalSmart, MenuColumnGroupIntervalYear, MenuColumnGroupSummaryEditor, MenuColumnMaxSummaryTypeDescription,
        MenuColumnMinSummaryTypeDescription, MenuColumnRemoveColumn, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnSortGroupByClearSorting,
        MenuColumnSortGroupBySummaryMenu, MenuColumnSumSummaryTypeDescription, MenuColumnUnGroup, MenuFooterAverage, MenuFooterAverageFormat, MenuFooterCount,
        MenuFooterMax, MenuFooterMaxFormat, MenuFooterMin, MenuFooterMinFormat, MenuFooterNone, MenuFooterSum, MenuFooterSumFormat, MenuGroupPanelClearGrouping,
        MenuGroupPanelFullCollapse, MenuGroupPanelFullExpand, MenuGroupPanelHideGroupPanel, MenuGroupPanelShowGroupPanel, PopupFilterAll, PopupFilterBlanks,
        PopupFilterCustom, PopupFilterNonBlanks, WindowErrorCaption
    }

    // Supplies the texts the grid shows (find panel, column menu); Active may be replaced by a translated one.
    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
        public virtual string Language { get { return "English"; } }
        /// <summary>
        /// Only the five ids below get real text in this stub; any other id returns its enum name,
        /// unlike DevExpress, whose localizer returns English text for each id.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.FindControlFindButton: return "Find";
                case GridStringId.FindControlClearButton: return "Clear";
                case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
                case GridStringId.MenuColumnSortDescending: return "Sort Descending";
                case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
            }
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        internal Action Changed;
        string caption, fieldName; int visibleIndex = -1, width = 75; RepositoryItem edit;
        public GridColumn() { Summary.Changed = () => Changed?.Invoke(); }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed?.Invoke(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed?.Invoke(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed?.Invoke(); } }
        public bool Visible { get { return visibleIndex >= 0; } set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; } }
        public int Width { get { return width; } set { width = value; Changed?.Invoke(); } }
        public RepositoryItem ColumnEdit { get { return edit; } set { edit = value; Changed?.Invoke(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public UnboundColumnType UnboundType { get; set; }
        public DXCollection<GridSummaryItem> Summary { get; } = new DXCollection<GridSummaryItem>();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl { get { return grid; } set { grid = value; if (value != null && value.MainView != this) value.MainView = this; OnGridAttached(); } }
        protected virtual void OnGridAttached() { }
        /// <summary>
        /// BeginInit and EndInit do nothing on views in this stub; only GridControl's own counter
        /// holds back refreshes.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DevExpress.XtraGrid.Menu.GridViewMenu menu) { Menu = menu; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridOptionsView { public bool ShowFooter { get; set; } public bool ShowGroupPanel { get; set; } = true; }
    public class GridOptionsFind { public bool AlwaysVisible { get; set; } }
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; }
    public class GridOptionsFilter { public bool AllowFilterEditor { get; set; } = true; }

    // Shows the grid's DataSource rows that pass the filter, in the visible columns ordered by VisibleIndex.
    public class GridView : BaseView
    {
        readonly List<GridColumn> shownColumns = new List<GridColumn>();
        CriteriaOperator filter;
        string findText = "";
        int rowHeight = -1;

        public GridView() { Columns.Changed = Rebuild; }

        public DXCollection<GridColumn> Columns { get; } = new DXCollection<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        /// <summary>
        /// GroupPanelText and Images are stored but never read, and OptionsView.ShowGroupPanel is
        /// never read either, so no group panel is drawn in this stub, unlike DevExpress, whose
        /// GridView shows one by default.
        /// </summary>
        public string GroupPanelText { get; set; }
        public object Images { get; set; }
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; Rebuild(); } }
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public CriteriaOperator ActiveFilterCriteria { get { return filter; } set { filter = value; RefreshData(); } }

        public object GetRow(int rowHandle)
        {
            DataGridView t = GridControl?.Table;
            return t != null && rowHandle >= 0 && rowHandle < t.Rows.Count ? t.Rows[rowHandle].Tag : null;
        }

        public int SelectedRowsCount { get { return GridControl == null ? 0 : GridControl.Table.SelectedRows.Count; } }

        public int[] GetSelectedRows()
        {
            var r = new List<int>();
            if (GridControl != null) foreach (DataGridViewRow row in GridControl.Table.SelectedRows) r.Add(row.Index);
            r.Sort();
            return r.ToArray();
        }

        protected override void OnGridAttached()
        {
            GridControl g = GridControl;
            if (g == null || g.Attached == this) return;
            g.Attached = this;
            g.Table.CellMouseClick += (s, e) => CellClicked(e, 1);
            g.Table.CellMouseDoubleClick += (s, e) => CellClicked(e, 2);
            g.Table.CellFormatting += FormatCell;
            g.Table.ColumnWidthChanged += (s, e) => g.Footer.Invalidate();
            g.Table.Scroll += (s, e) => g.Footer.Invalidate();
            g.Footer.Paint += PaintFooter;
            g.FindButton.Click += (s, e) => { findText = g.FindBox.Text; RefreshData(); };
            g.FindBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { findText = g.FindBox.Text; RefreshData(); } };
            g.ClearButton.Click += (s, e) => { g.FindBox.Text = findText = ""; RefreshData(); };
            Rebuild();
        }

        void Rebuild() { foreach (GridColumn c in Columns) c.Changed = Rebuild; RefreshData(); }

        // Refills the table from the DataSource, keeping only the rows that fit the filter and the find text.
        public void RefreshData()
        {
            GridControl g = GridControl;
            if (g == null || g.InitCount > 0) return;
            DataGridView t = g.Table;
            t.Rows.Clear();
            t.Columns.Clear();
            shownColumns.Clear();
            foreach (GridColumn c in Columns) if (c.Visible) shownColumns.Add(c);
            shownColumns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn c in shownColumns)
            {
                DataGridViewColumn col = c.ColumnEdit is RepositoryItemPictureEdit ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.HeaderText = c.Caption ?? c.FieldName;
                col.FillWeight = Math.Max(1, c.Width);
                col.SortMode = DataGridViewColumnSortMode.Automatic;
                col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                col.DefaultCellStyle.Alignment = c.AppearanceCell.GridAlign();
                col.HeaderCell.Style.Alignment = c.AppearanceHeader.GridAlign();
                t.Columns.Add(col);
            }
            if (rowHeight > 0) t.RowTemplate.Height = rowHeight;
            g.FindPanel.Visible = OptionsFind.AlwaysVisible;
            g.FindButton.Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlFindButton);
            g.ClearButton.Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlClearButton);
            g.ClearButton.Left = g.FindButton.Right + 6;
            g.Footer.Visible = OptionsView.ShowFooter;
            object src = g.DataSource is IListSource ls ? ls.GetList() : g.DataSource;
            if (src is IEnumerable rows && shownColumns.Count > 0)
                foreach (object row in rows)
                {
                    if (filter != null && !filter.Fit(row)) continue;
                    object[] values = shownColumns.ConvertAll(c => CellValue(c, row)).ToArray();
                    if (findText.Length > 0 && !Array.Exists(values, v => Convert.ToString(v).IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0)) continue;
                    t.Rows[t.Rows.Add(values)].Tag = row;
                }
            g.Footer.Invalidate();
        }

        static object CellValue(GridColumn c, object row)
        {
            object v = FieldReader.GetValue(row, c.FieldName);
            if (v is byte[] b && c.ColumnEdit is RepositoryItemPictureEdit) using (var ms = new MemoryStream(b)) v = new Bitmap(Image.FromStream(ms));
            return v;
        }

        void FormatCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            if (e.Value == null && shownColumns[e.ColumnIndex].ColumnEdit is RepositoryItemPictureEdit) { e.Value = new Bitmap(1, 1); e.FormattingApplied = true; }
            if (e.Value is DateTime n && shownColumns[e.ColumnIndex].ColumnEdit is RepositoryItemDateEdit de && n == de.NullDate) { e.Value = ""; e.FormattingApplied = true; return; }
            if (e.Value is DateTime d && string.IsNullOrEmpty(shownColumns[e.ColumnIndex].DisplayFormat.FormatString)) { e.Value = d.ToShortDateString(); e.FormattingApplied = true; }
        }

        void CellClicked(DataGridViewCellMouseEventArgs e, int clicks)
        {
            if (e.RowIndex < 0)
            {
                if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0 && clicks == 1) ShowColumnMenu(e.ColumnIndex);
                return;
            }
            if (clicks == 1 && e.ColumnIndex >= 0 && shownColumns[e.ColumnIndex].ColumnEdit is RepositoryItemPictureEdit pic) pic.OnClick(this);
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, clicks, e.X, e.Y, 0), e.RowIndex));
        }

        void ShowColumnMenu(int index)
        {
            DataGridView t = GridControl.Table;
            DataGridViewColumn col = t.Columns[index];
            var menu = new DevExpress.XtraGrid.Menu.GridViewMenu(this);
            // The header menu here holds only the two sort items and Clear Sorting, which rebuilds
            // the rows to undo the sort. DevExpress also offers grouping, filtering and column
            // items in this menu.
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortAscending), (s, e) => t.Sort(col, ListSortDirection.Ascending)));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortDescending), (s, e) => t.Sort(col, ListSortDirection.Descending)));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnClearSorting), (s, e) => RefreshData()));
            var args = new PopupMenuShowingEventArgs(menu);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && menu.Items.Count > 0) menu.ToStrip().Show(t, t.PointToClient(Cursor.Position));
        }

        // Sums each summed column over the rows shown and writes the total under that column.
        void PaintFooter(object sender, PaintEventArgs e)
        {
            DataGridView t = GridControl.Table;
            for (int i = 0; i < shownColumns.Count; i++)
                foreach (GridSummaryItem s in shownColumns[i].Summary)
                {
                    // Only Sum summaries are drawn in this stub; Count, Min, Max and Average items
                    // are skipped, unlike DevExpress, which computes and shows each of these
                    // summary types.
                    if (s.SummaryType != SummaryItemType.Sum) continue;
                    decimal sum = 0;
                    foreach (DataGridViewRow r in t.Rows) sum += Convert.ToDecimal(FieldReader.GetValue(r.Tag, s.FieldName ?? shownColumns[i].FieldName) ?? 0m);
                    Rectangle rc = t.GetColumnDisplayRectangle(i, false);
                    if (rc.Width == 0) continue;
                    TextRenderer.DrawText(e.Graphics, string.Format(string.IsNullOrEmpty(s.DisplayFormat) ? "{0}" : s.DisplayFormat, sum), GridControl.Font,
                        new Rectangle(rc.X, 0, rc.Width - 4, GridControl.Footer.Height), GridControl.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
        }
    }
}
