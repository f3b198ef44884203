using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FacPUB;

namespace CommonCls
{
    /// <summary>
    /// Shared helpers of the screens.
    /// </summary>
    public static class FrmPublic
    {
        /// <summary>
        /// Binds a GridLookUpEdit to the rows of the basic-data table Bas_&lt;tableName&gt; of the
        /// company (the session's company when companyID is empty) that pass the filter (an SQL
        /// condition). The popup shows the ";"-separated fields; the value is valueMember and
        /// the text displayMember.
        /// </summary>
        public static void SetLookUpEdit(string companyID, string tableName, GridLookUpEdit glu, string showFields, string valueMember, string displayMember, string filter)
        {
            string company = string.IsNullOrEmpty(companyID) ? SysParam.Company : companyID;
            string[] fields = showFields.Split(';');
            string sql = "SELECT " + string.Join(", ", fields) + " FROM Bas_" + tableName + " WHERE CompanyID = @p0 AND (" + filter + ")";
            DataTable dt = Wordbook.ExecutQuery(sql, company);

            glu.Properties.View.Columns.Clear();
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.Name = "col" + fields[i];
                column.FieldName = fields[i];
                column.Caption = fields[i];
                column.Visible = true;
                column.VisibleIndex = i;
                glu.Properties.View.Columns.Add(column);
            }
            glu.Properties.ValueMember = valueMember;
            glu.Properties.DisplayMember = displayMember;
            glu.Properties.DataSource = dt;
        }
    }
}
