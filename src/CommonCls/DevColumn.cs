using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace CommonCls
{
    /// <summary>
    /// Makes grid columns in code. The kind names the cell editor; "text" (the kind the screens
    /// use) shows the value as it is.
    /// </summary>
    public static class DevColumn
    {
        /// <summary>
        /// A column with name, caption, field, width, cell alignment (a HorzAlignment value),
        /// place among the visible columns and visibility.
        /// </summary>
        public static GridColumn CreateColumn(string kind, string name, string caption, string fieldName, int width, int alignment, int visibleIndex, bool visible)
        {
            GridColumn column = CreateColumn(kind, caption, fieldName, width, (HorzAlignment)alignment, visibleIndex, visible);
            column.Name = name;
            return column;
        }

        /// <summary>
        /// A column named after its field. A width below 0 keeps the default width.
        /// </summary>
        public static GridColumn CreateColumn(string kind, string caption, string fieldName, int width, HorzAlignment alignment, int visibleIndex, bool visible)
        {
            GridColumn column = new GridColumn();
            column.Name = "col" + fieldName;
            column.Caption = caption;
            column.FieldName = fieldName;
            if (width >= 0)
            {
                column.Width = width;
            }
            column.AppearanceCell.TextOptions.HAlignment = alignment;
            column.Visible = visible;
            if (visible)
            {
                column.VisibleIndex = visibleIndex;
            }
            return column;
        }
    }
}
