// Stand-in for DevExpress (namespaces DevExpress.XtraGrid.Columns and DevExpress.XtraGrid): grid columns,
// their options, summary items and the column collection, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    // The footer summary of a column: Sum or Count of the rows, or a Custom fixed text.
    public class GridSummaryItem
    {
        private SummaryItemType summaryType = SummaryItemType.None;
        private string displayFormat = "";

        internal Action Changed;

        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; Changed?.Invoke(); }
        }

        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value ?? ""; Changed?.Invoke(); }
        }

    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Only AllowEdit, ReadOnly and AllowMerge exist here, while the DevExpress column options also
    /// hold settings such as AllowSort and AllowFocus.
    /// </summary>
    public class OptionsColumn
    {
        internal Action Changed;
        private bool allowEdit = true;
        private bool readOnly;

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; Changed?.Invoke(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Changed?.Invoke(); }
        }

        public DefaultBoolean AllowMerge { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    // A column of a grid view: which field it shows (FieldName), its header (Caption), whether and
    // where it is shown (Visible, VisibleIndex), and its in-place editor (ColumnEdit).
    public class GridColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private int visibleIndex = -1;
        private int width = 75;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn.Changed = OnChanged;
            SummaryItem.Changed = OnChanged;
        }

        internal ColumnView View { get; set; }

        public string Name { get; set; } = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; OnChanged(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (value)
                {
                    int n = 0;
                    if (View != null)
                    {
                        foreach (GridColumn c in View.Columns)
                        {
                            if (c.Visible) n++;
                        }
                    }
                    visibleIndex = n;
                }
                else
                {
                    visibleIndex = -1;
                }
                OnChanged();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; OnChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnChanged(); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        private void OnChanged()
        {
            View?.OnColumnsChanged();
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(caption) ? fieldName : caption;
        }
    }

    /// <summary>
    /// This collection has no Remove, whereas the DevExpress column collection offers it.
    /// </summary>
    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public GridColumn this[int index]
        {
            get { return list[index]; }
        }

        // The column showing this field (or, failing that, of this name); null when there is none.
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
        }

        /// <summary>
        /// These lookups are private here, while DevExpress exposes ColumnByFieldName and
        /// ColumnByName as public methods of the column collection.
        /// </summary>
        private GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in list)
            {
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            }
            return null;
        }

        private GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in list)
            {
                if (c.Name == name) return c;
            }
            return null;
        }

        public void Add(GridColumn column)
        {
            if (column == null || list.Contains(column)) return;
            list.Add(column);
            column.View = view;
            view.OnColumnsChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns)
            {
                if (c != null && !list.Contains(c))
                {
                    list.Add(c);
                    c.View = view;
                }
            }
            view.OnColumnsChanged();
        }

        // A new visible column for a field.
        internal GridColumn AddVisible(string fieldName)
        {
            GridColumn c = new GridColumn();
            c.FieldName = fieldName;
            c.Caption = fieldName;
            c.Name = "col" + fieldName;
            Add(c);
            c.Visible = true;
            return c;
        }

        public void Clear()
        {
            foreach (GridColumn c in list)
            {
                c.View = null;
            }
            list.Clear();
            view.OnColumnsChanged();
        }

        internal int IndexOf(GridColumn column)
        {
            return list.IndexOf(column);
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
