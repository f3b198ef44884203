// Stand-in for DevExpress (namespaces DevExpress.XtraGrid.Views.Base, DevExpress.XtraGrid.Views.Grid,
// DevExpress.XtraGrid.Views.Grid.ViewInfo): the grid views. A row handle is the index of a row as
// shown: the bound DataView's rows less those hidden by the auto-filter row, in the order of a
// header-click sort (the DataView itself is left as it is). The view reads and writes the rows of
// that DataView. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private string viewCaption = "";

        public string Name { get; set; } = "";

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        internal void AttachGrid(GridControl grid)
        {
            gridControl = grid;
            OnAttached();
        }

        internal virtual void OnAttached()
        {
        }

        // The bound data (what the grid control was given).
        public object DataSource
        {
            get { return gridControl == null ? null : gridControl.DataSource; }
        }

        public string ViewCaption
        {
            get { return viewCaption; }
            set { viewCaption = value ?? ""; OnLayoutChanged(); }
        }

        internal virtual void OnLayoutChanged()
        {
        }

        internal virtual void Bind()
        {
        }

        public event MouseEventHandler MouseUp;

        internal void RaiseMouseUp(MouseEventArgs e)
        {
            MouseUp?.Invoke(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnLayoutChanged();
        }
    }

    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        private bool editable = true;
        private bool readOnly;

        public bool Editable
        {
            get { return editable; }
            set { editable = value; Changed?.Invoke(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Changed?.Invoke(); }
        }
    }

    // A view with columns over the rows of a DataView.
    public class ColumnView : BaseView
    {
        private DataView list;
        // The rows shown, in order: the DataView's rows that pass the auto-filter row, sorted by the
        // column the user clicked (the DataView itself is not filtered or sorted).
        private readonly List<DataRowView> rows = new List<DataRowView>();
        private readonly Dictionary<GridColumn, string> autoFilter = new Dictionary<GridColumn, string>();
        private GridColumn sortColumn;
        private bool sortDescending;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private string activeFilterString = "";

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed = OnColumnsChanged;
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        // A filter on the rows (the lookup popup applies it).
        public string ActiveFilterString
        {
            get { return activeFilterString; }
            // The filter string is only stored: unlike DevExpress, where it filters the view's
            // rows, it never changes which rows this stub shows.
            set { activeFilterString = value ?? ""; }
        }

        internal DataView List
        {
            get { return list; }
        }

        public int DataRowCount
        {
            get { return rows.Count; }
        }

        public int RowCount
        {
            // This stub has no grouping, so RowCount always equals DataRowCount; in DevExpress it
            // also counts group rows.
            get { return DataRowCount; }
        }

        internal bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < DataRowCount;
        }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                // A handle below 0 leaves no row focused; one past the end focuses the last row.
                int h = value;
                if (DataRowCount == 0 || h < 0) h = GridControl.InvalidRowHandle;
                else if (h >= DataRowCount) h = DataRowCount - 1;
                SetFocusedRow(h, true);
            }
        }

        internal object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[rowHandle].Row : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedRowHandle);
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(focusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (!IsValidRowHandle(rowHandle) || fieldName == null || !list.Table.Columns.Contains(fieldName)) return null;
            return rows[rowHandle][fieldName];
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || fieldName == null || !row.Table.Columns.Contains(fieldName)) return;
            row[fieldName] = ConvertTo(value, row.Table.Columns[fieldName].DataType);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (type.IsInstanceOfType(value)) return value;
            string s = Convert.ToString(value, CultureInfo.CurrentCulture);
            if (type == typeof(string)) return s;
            if (s.Trim().Length == 0) return DBNull.Value;
            if (type == typeof(bool))
            {
                if (s == "1") return true;
                if (s == "0") return false;
                return Convert.ToBoolean(value);
            }
            if (value is bool) value = (bool)value ? 1 : 0;
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        // Ends an edit in progress: the edited value goes into the row.
        public void CloseEditor()
        {
            DataGridView dgv = GridControl == null ? null : GridControl.Dgv;
            if (dgv != null && dgv.IsCurrentCellInEditMode)
            {
                dgv.EndEdit();
            }
        }

        /// <summary>
        /// This stub always returns true once the editor is closed, while DevExpress validates and
        /// posts the row first and returns false when that fails.
        /// </summary>
        public bool UpdateCurrentRow()
        {
            CloseEditor();
            return true;
        }

        // Redraws the cells, so they show values changed in the rows.
        public void RefreshEditor(bool updateEditorValue)
        {
            if (GridControl == null) return;
            GridControl.Dgv.Invalidate();
            GridControl.Footer.Invalidate();
        }

        internal override void OnAttached()
        {
            OnColumnsChanged();
        }

        // (Re)reads the grid control's DataSource.
        internal override void Bind()
        {
            if (GridControl == null || GridControl.MainView != this) return;
            object source = GridControl.DataSource;
            DataView dv = source as DataView;
            if (dv == null && source is DataTable) dv = ((DataTable)source).DefaultView;
            if (list != null) list.ListChanged -= List_ListChanged;
            list = dv;
            if (list != null)
            {
                list.ListChanged += List_ListChanged;
                if (Columns.Count == 0)
                {
                    foreach (DataColumn c in list.Table.Columns)
                    {
                        Columns.AddVisible(c.ColumnName);
                    }
                }
            }
            BuildRows();
            int prev = focusedRowHandle;
            focusedRowHandle = DataRowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            RebuildGrid();
            if (DataRowCount > 0 || prev != focusedRowHandle)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedRowHandle));
            }
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (GridControl == null) return;
            DataGridView dgv = GridControl.Dgv;
            if (e.ListChangedType == ListChangedType.ItemChanged && dgv.RowCount == DataRowCount && autoFilter.Count == 0 && sortColumn == null)
            {
                if (e.NewIndex >= 0 && e.NewIndex < dgv.RowCount) dgv.InvalidateRow(e.NewIndex);
                GridControl.Footer.Invalidate();
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                return;
            }
            BuildRows();
            RowsChanged();
        }

        // After the shown rows changed: keeps the focused handle in range and updates the grid.
        private void RowsChanged()
        {
            int prev = focusedRowHandle;
            int h = focusedRowHandle;
            if (DataRowCount == 0) h = GridControl.InvalidRowHandle;
            else if (h < 0) h = 0;
            else if (h >= DataRowCount) h = DataRowCount - 1;
            focusedRowHandle = h;
            SyncRows();
            if (prev != h)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, h));
            }
        }

        internal void SetFocusedRow(int handle, bool moveGrid)
        {
            int prev = focusedRowHandle;
            focusedRowHandle = handle;
            if (moveGrid) SyncCurrentCell();
            if (prev != handle)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
            }
        }

        // --- the DataGridView that shows this view ---

        private bool syncing;

        internal List<GridColumn> VisibleColumns()
        {
            List<GridColumn> cols = new List<GridColumn>();
            foreach (GridColumn c in Columns)
            {
                if (c.Visible) cols.Add(c);
            }
            cols.Sort(delegate(GridColumn a, GridColumn b)
            {
                int r = a.VisibleIndex.CompareTo(b.VisibleIndex);
                return r != 0 ? r : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b));
            });
            return cols;
        }

        internal void OnColumnsChanged()
        {
            if (GridControl == null || GridControl.MainView != this || GridControl.Initializing) return;
            RebuildGrid();
        }

        internal bool IsEditable(GridColumn c)
        {
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return false;
            if (!c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return false;
            // Lookup columns are made read-only in this stub, while DevExpress lets the user pick
            // a value from their dropdown.
            if (c.ColumnEdit != null && (c.ColumnEdit.ReadOnly || c.ColumnEdit is RepositoryItemLookUpEditBase)) return false;
            return true;
        }

        internal virtual void RebuildGrid()
        {
            if (GridControl == null) return;
            DataGridView dgv = GridControl.Dgv;
            syncing = true;
            try
            {
                dgv.RowCount = 0;
                dgv.Columns.Clear();
                foreach (GridColumn c in VisibleColumns())
                {
                    DataGridViewColumn dc;
                    if (c.ColumnEdit is RepositoryItemCheckEdit)
                    {
                        dc = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        dc = new DataGridViewTextBoxColumn();
                    }
                    dc.Tag = c;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    dc.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = !IsEditable(c);
                    if (c.Width > 0) dc.Width = c.Width;
                    if (c.AppearanceCell.Font != null) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
                    if (c.AppearanceHeader.Font != null) dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                    dgv.Columns.Add(dc);
                    if (c == sortColumn) dc.HeaderCell.SortGlyphDirection = sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                }
                ApplyFonts();
                SyncRows();
            }
            finally
            {
                syncing = false;
            }
            OnLayoutChanged();
        }

        // Row height and header height follow the fonts (set before the rows are made).
        internal virtual void ApplyFonts()
        {
        }

        // Makes the grid's row count follow the list and puts its current cell on the focused row.
        private void SyncRows()
        {
            DataGridView dgv = GridControl.Dgv;
            bool was = syncing;
            syncing = true;
            try
            {
                if (dgv.Columns.Count > 0 && dgv.RowCount != DataRowCount)
                {
                    dgv.RowCount = DataRowCount;
                }
                dgv.Invalidate();
                SyncCurrentCell();
            }
            finally
            {
                syncing = was;
            }
            GridControl.Footer.Invalidate();
        }

        internal void SyncCurrentCell()
        {
            if (GridControl == null) return;
            DataGridView dgv = GridControl.Dgv;
            bool was = syncing;
            syncing = true;
            try
            {
                if (!IsValidRowHandle(focusedRowHandle))
                {
                    if (dgv.CurrentCell != null) dgv.CurrentCell = null;
                }
                else if (dgv.Columns.Count > 0 && focusedRowHandle < dgv.RowCount)
                {
                    int col = dgv.CurrentCell != null ? dgv.CurrentCell.ColumnIndex : 0;
                    if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != focusedRowHandle)
                    {
                        dgv.CurrentCell = dgv[col, focusedRowHandle];
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (ArgumentException)
            {
            }
            finally
            {
                syncing = was;
            }
        }

        internal void OnCurrentCellChanged()
        {
            if (syncing || GridControl == null) return;
            DataGridView dgv = GridControl.Dgv;
            if (!dgv.ContainsFocus)
            {
                // The grid moved its current cell by itself (being created or shown): put it back.
                if (dgv.IsHandleCreated) dgv.BeginInvoke((MethodInvoker)SyncCurrentCell);
                return;
            }
            DataGridViewCell cell = dgv.CurrentCell;
            if (cell == null || !IsValidRowHandle(cell.RowIndex)) return;
            SetFocusedRow(cell.RowIndex, false);
        }

        internal void OnMouseDown(MouseEventArgs e)
        {
            // A right click focuses the row under the mouse, as a left click does.
            if (e.Button != MouseButtons.Right || GridControl == null) return;
            DataGridView.HitTestInfo ht = GridControl.Dgv.HitTest(e.X, e.Y);
            if (IsValidRowHandle(ht.RowIndex))
            {
                SetFocusedRow(ht.RowIndex, true);
            }
        }

        internal void OnHeaderClick(int columnIndex)
        {
            GridView gv = this as GridView;
            if (list == null || columnIndex < 0 || (gv != null && !gv.OptionsCustomization.AllowSort)) return;
            GridColumn c = GridControl.Dgv.Columns[columnIndex].Tag as GridColumn;
            if (c == null || !list.Table.Columns.Contains(c.FieldName)) return;
            sortDescending = sortColumn == c && !sortDescending;
            sortColumn = c;
            foreach (DataGridViewColumn dc in GridControl.Dgv.Columns)
            {
                dc.HeaderCell.SortGlyphDirection = dc.Tag == c ? (sortDescending ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
            }
            BuildRows();
            RowsChanged();
        }

        // The auto-filter row: rows whose cell text starts with the typed text.
        internal string GetAutoFilter(GridColumn c)
        {
            string text;
            return c != null && autoFilter.TryGetValue(c, out text) ? text : "";
        }

        internal void SetAutoFilter(GridColumn c, string text)
        {
            if (string.IsNullOrEmpty(text)) autoFilter.Remove(c);
            else autoFilter[c] = text;
            BuildRows();
            RowsChanged();
        }

        private void BuildRows()
        {
            rows.Clear();
            if (list == null) return;
            foreach (DataRowView r in list)
            {
                bool pass = true;
                foreach (KeyValuePair<GridColumn, string> f in autoFilter)
                {
                    if (f.Key.View != this) continue;
                    object v = list.Table.Columns.Contains(f.Key.FieldName) ? r[f.Key.FieldName] : null;
                    if (!GetDisplayText(f.Key, v).StartsWith(f.Value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        pass = false;
                        break;
                    }
                }
                if (pass) rows.Add(r);
            }
            if (sortColumn != null && sortColumn.View == this && list.Table.Columns.Contains(sortColumn.FieldName))
            {
                string field = sortColumn.FieldName;
                Dictionary<DataRowView, int> order = new Dictionary<DataRowView, int>();
                for (int i = 0; i < rows.Count; i++)
                {
                    order[rows[i]] = i;
                }
                rows.Sort(delegate(DataRowView a, DataRowView b)
                {
                    int r = CompareValues(a[field], b[field]);
                    if (r == 0) r = order[a].CompareTo(order[b]);
                    return sortDescending ? -r : r;
                });
            }
        }

        private static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull;
            bool nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            IComparable ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            GridColumn c = GridControl.Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || !IsValidRowHandle(e.RowIndex)) return;
            object v = GetRowCellValue(e.RowIndex, c);
            RepositoryItemCheckEdit chk = c.ColumnEdit as RepositoryItemCheckEdit;
            if (chk != null)
            {
                e.Value = chk.IsChecked(v);
            }
            else
            {
                e.Value = GetDisplayText(c, v);
            }
        }

        internal void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            GridColumn c = GridControl.Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || !IsValidRowHandle(e.RowIndex)) return;
            RepositoryItemCheckEdit chk = c.ColumnEdit as RepositoryItemCheckEdit;
            object v = e.Value;
            if (chk != null)
            {
                bool ticked = v is bool ? (bool)v : (v is CheckState && (CheckState)v == CheckState.Checked);
                v = ticked ? chk.ValueChecked : chk.ValueUnchecked;
            }
            try
            {
                SetRowCellValue(e.RowIndex, c, v);
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            catch (OverflowException)
            {
            }
        }

        // The text a cell shows for a value.
        internal string GetDisplayText(GridColumn c, object v)
        {
            if (c.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemCheckEdit)
                && (c.ColumnEdit is RepositoryItemLookUpEditBase || !string.IsNullOrEmpty(c.ColumnEdit.DisplayFormat.FormatString)))
            {
                return c.ColumnEdit.GetDisplayText(v);
            }
            if (v == null || v is DBNull) return "";
            if (c.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(c.DisplayFormat.FormatString))
            {
                return c.DisplayFormat.GetDisplayText(v);
            }
            if (v is DateTime)
            {
                DateTime t = (DateTime)v;
                // Dates get a fixed year-month-day text here, while DevExpress formats them by the
                // current culture's short date pattern.
                return t.TimeOfDay == TimeSpan.Zero ? t.ToString("yyyy-MM-dd") : t.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        // The footer text of a column's summary, or null when it has none.
        internal string GetSummaryText(GridColumn c)
        {
            GridSummaryItem s = c.SummaryItem;
            string fmt = s.DisplayFormat;
            try
            {
                switch (s.SummaryType)
                {
                    case SummaryItemType.Count:
                        return string.Format(string.IsNullOrEmpty(fmt) ? "{0}" : fmt, DataRowCount);
                    case SummaryItemType.Sum:
                        decimal sum = 0;
                        string field = c.FieldName;
                        if (list != null && list.Table.Columns.Contains(field))
                        {
                            foreach (DataRowView r in rows)
                            {
                                object v = r[field];
                                decimal d;
                                if (v != null && !(v is DBNull) && decimal.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), out d)) sum += d;
                            }
                        }
                        return string.Format(string.IsNullOrEmpty(fmt) ? "{0}" : fmt, sum);
                    // DevExpress gets a custom summary's value from its CustomSummaryCalculate
                    // event, which this stub lacks, so the format gets an empty value.
                    case SummaryItemType.Custom:
                        return fmt.Contains("{0") ? string.Format(fmt, "") : fmt;
                    // Any other summary type gets no footer text here, whereas DevExpress computes
                    // types such as Min, Max and Average.
                    default:
                        return null;
                }
            }
            catch (FormatException)
            {
                return fmt;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    public class GridOptionsView
    {
        internal Action Changed;
        /// <summary>
        /// ShowGroupPanel is stored and raises Changed, but OnLayoutChanged never reads it, so no
        /// group panel ever shows. DevExpress shows one by default, and the user can group rows
        /// from it.
        /// </summary>
        private bool showGroupPanel = true;
        private bool showViewCaption;
        private bool columnAutoWidth = true;
        private bool showFooter;
        private bool showAutoFilterRow;

        public bool ShowGroupPanel
        {
            get { return showGroupPanel; }
            set { showGroupPanel = value; Changed?.Invoke(); }
        }

        public bool ShowViewCaption
        {
            get { return showViewCaption; }
            set { showViewCaption = value; Changed?.Invoke(); }
        }

        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; Changed?.Invoke(); }
        }

        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; Changed?.Invoke(); }
        }

        public bool ShowAutoFilterRow
        {
            get { return showAutoFilterRow; }
            set { showAutoFilterRow = value; Changed?.Invoke(); }
        }

        /// <summary>
        /// ShowFilterPanelMode and AllowCellMerge are only stored in this stub. In DevExpress they
        /// control the filter panel and the merging of equal adjacent cells.
        /// </summary>
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool AllowCellMerge { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    // The table view of a GridControl.
    public class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public GridView()
        {
            OptionsView.Changed = OnLayoutChanged;
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// FocusRectStyle, like the menu, navigation, selection and print options above, is stored
        /// but never read in this stub.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        internal override void OnLayoutChanged()
        {
            GridControl grid = GridControl;
            if (grid == null || grid.MainView != this) return;
            grid.CaptionLabel.Visible = OptionsView.ShowViewCaption;
            grid.CaptionLabel.Text = ViewCaption;
            grid.Footer.Visible = OptionsView.ShowFooter;
            grid.Footer.Invalidate();
            grid.FilterPanel.Visible = OptionsView.ShowAutoFilterRow;
            if (OptionsView.ShowAutoFilterRow) BuildFilterRow();
            DataGridView dgv = grid.Dgv;
            dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (OptionsView.ColumnAutoWidth)
            {
                foreach (DataGridViewColumn dc in dgv.Columns)
                {
                    GridColumn c = dc.Tag as GridColumn;
                    if (c != null && c.Width > 0) dc.FillWeight = c.Width;
                }
            }
        }

        // One text box per shown column above the rows; typing filters the rows.
        private void BuildFilterRow()
        {
            GridControl grid = GridControl;
            Panel panel = grid.FilterPanel;
            List<GridColumn> wanted = new List<GridColumn>();
            foreach (DataGridViewColumn dc in grid.Dgv.Columns)
            {
                wanted.Add(dc.Tag as GridColumn);
            }
            bool same = panel.Controls.Count == wanted.Count;
            for (int i = 0; same && i < wanted.Count; i++)
            {
                same = panel.Controls[i].Tag == wanted[i];
            }
            if (!same)
            {
                panel.Controls.Clear();
                foreach (GridColumn c in wanted)
                {
                    TextBox box = new TextBox();
                    box.Tag = c;
                    box.Name = "filter" + (c == null ? "" : c.FieldName);
                    GridColumn col = c;
                    box.Text = GetAutoFilter(c);
                    box.TextChanged += delegate { if (col != null) SetAutoFilter(col, box.Text); };
                    panel.Controls.Add(box);
                }
            }
            PlaceFilterRow();
        }

        internal void PlaceFilterRow()
        {
            GridControl grid = GridControl;
            if (grid == null || !grid.FilterPanel.Visible) return;
            DataGridView dgv = grid.Dgv;
            foreach (Control box in grid.FilterPanel.Controls)
            {
                DataGridViewColumn dc = null;
                foreach (DataGridViewColumn d in dgv.Columns)
                {
                    if (d.Tag == box.Tag) dc = d;
                }
                Rectangle r = dc == null ? Rectangle.Empty : dgv.GetColumnDisplayRectangle(dc.Index, false);
                box.Visible = r.Width > 0;
                box.SetBounds(r.X, 1, Math.Max(r.Width - 1, 0), grid.FilterPanel.Height - 2);
            }
        }

        internal override void ApplyFonts()
        {
            DataGridView dgv = GridControl.Dgv;
            if (Appearance.Row.Font != null) dgv.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.Font != null) dgv.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            int rowHeight = (dgv.DefaultCellStyle.Font ?? dgv.Font).Height;
            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                if (dc.DefaultCellStyle.Font != null) rowHeight = Math.Max(rowHeight, dc.DefaultCellStyle.Font.Height);
            }
            dgv.RowTemplate.Height = Math.Max(22, rowHeight + 8);
            int headerHeight = (dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font).Height;
            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                if (dc.HeaderCell.Style.Font != null) headerHeight = Math.Max(headerHeight, dc.HeaderCell.Style.Font.Height);
            }
            dgv.ColumnHeadersHeight = Math.Max(23, headerHeight + 8);
        }

        // Where a point (in the grid control's coordinates) falls.
        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo hi = new GridHitInfo();
            GridControl grid = GridControl;
            if (grid == null) return hi;
            DataGridView.HitTestInfo ht = grid.Dgv.HitTest(pt.X - grid.Dgv.Left, pt.Y - grid.Dgv.Top);
            if (IsValidRowHandle(ht.RowIndex) && (ht.Type == DataGridViewHitTestType.Cell || ht.Type == DataGridViewHitTestType.RowHeader))
            {
                hi.InRow = true;
                hi.RowHandle = ht.RowIndex;
            }
            return hi;
        }

        public void BestFitColumns()
        {
            GridControl grid = GridControl;
            if (grid == null || OptionsView.ColumnAutoWidth) return;
            grid.Dgv.AutoResizeColumns(DataRowCount <= 1000 ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        internal void PaintFooter(Graphics g)
        {
            GridControl grid = GridControl;
            if (grid == null) return;
            DataGridView dgv = grid.Dgv;
            Font font = dgv.DefaultCellStyle.Font ?? dgv.Font;
            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                string text = c == null ? null : GetSummaryText(c);
                if (text == null) continue;
                Rectangle r = dgv.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width <= 0) continue;
                r = new Rectangle(r.X + 2, 3, r.Width - 4, grid.Footer.Height - 6);
                TextRenderer.DrawText(g, text, font, r, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        // Writes the visible columns and rows to an .xlsx file.
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            List<GridColumn> cols = VisibleColumns();
            List<object[]> rows = new List<object[]>();
            string[] header = new string[cols.Count];
            for (int i = 0; i < cols.Count; i++)
            {
                header[i] = string.IsNullOrEmpty(cols[i].Caption) ? cols[i].FieldName : cols[i].Caption;
            }
            for (int h = 0; h < DataRowCount; h++)
            {
                object[] cells = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    GridColumn c = cols[i];
                    object v = GetRowCellValue(h, c);
                    bool number = v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
                    if (number && (c.ColumnEdit == null || c.ColumnEdit is RepositoryItemTextEdit && !(c.ColumnEdit is RepositoryItemLookUpEditBase)))
                    {
                        cells[i] = Convert.ToDecimal(v);
                    }
                    else if (c.ColumnEdit is RepositoryItemCheckEdit)
                    {
                        cells[i] = v == null || v is DBNull ? "" : Convert.ToString(v);
                    }
                    else
                    {
                        cells[i] = GetDisplayText(c, v);
                    }
                }
                rows.Add(cells);
            }
            string sheet = options == null || string.IsNullOrEmpty(options.SheetName) ? "Sheet" : options.SheetName;
            XlsxWriter.Write(filePath, sheet, header, rows);
        }

    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }
}
