/*
 * Supplies a WinForms base form plus static helpers for derived EWMS forms. The helpers copy a
 * grid's rows into a filtered DataTable, configure an HK.Controls lookup editor, floor values to
 * whole numbers, test strings, tables and data sets for emptiness, and escape text for SQL
 * literals. The helpers keep no state and need no call order; the form itself only creates a
 * component container that Dispose releases.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FrmPUB;
using FrmEWMS.EWMS_Base;
using HK.Controls;

namespace FrmEWMS.Base
{
    public class FrmEWMS_GeneralBase : FrmPUB.FrmGeneralBase
    {
        private System.ComponentModel.IContainer components = null;

        public FrmEWMS_GeneralBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取GridViwe的选择行的DataTable
        /// </summary>
        /// <param name="gvMaster"></param>
        /// <param name="dvMaster">GridViwe绑定的DataView</param>
        /// <param name="RowFilter"></param>
        /// <returns></returns>
        public static DataTable GetSelectDataForRead(GridView gvMaster, DataView dvMaster, string RowFilter)
        {
            // Either argument being null gives null rather than an empty table, so callers must
            // check the result.
            if (gvMaster == null || dvMaster == null) return null;

            // Ending the active edit and posting the focused row first pushes a value still being
            // typed into the bound data; otherwise the copy would miss it.
            gvMaster.CloseEditor();
            gvMaster.UpdateCurrentRow();

            // ToTable copies the rows the DataView exposes, in its sort order, and the RowFilter
            // is then applied to that copy, where an empty filter keeps every row. The second
            // ToTable builds a new table from the filtered view, so the grid's source is left
            // untouched.
            DataTable dtTemp = dvMaster.ToTable();
            dtTemp.DefaultView.RowFilter = RowFilter;
            dtTemp = dtTemp.DefaultView.ToTable();
            return dtTemp;
        }

        /// <summary>
        /// 绑定PLU控件
        /// </summary>
        /// <param name="pluControl"></param>
        /// <param name="dataSource"></param>
        /// <param name="IDField"></param>
        /// <param name="CodeField"></param>
        /// <param name="NameField"></param>
        /// <param name="needBind"></param>
        /// <param name="moreselect"></param>
        public static void BindPlu(HK.Controls.PopupLookUpEdit pluControl, DataTable dataSource, string IDField, string CodeField, string NameField, bool needBind, bool moreselect)
        {
            pluControl.Caption = "";
            // Both lists are split on the SplitSymbol set here, giving two columns 100 wide: the
            // code field titled 代码 and the name field titled 名称.
            pluControl.DataSource = dataSource;
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = CodeField + ";" + NameField;
            pluControl.ShowTitleList = "代码;名称";
            pluControl.IDField = IDField;
            pluControl.CodeField = CodeField;
            pluControl.NameField = NameField;
            // When needBind is false the Bind*Field properties keep whatever values they had.
            if (needBind)
            {
                pluControl.BindIDField = IDField;
                pluControl.BindCodeField = CodeField;
                pluControl.BindNameField = NameField;
            }
            pluControl.MoreSelect = moreselect;

            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        /// <summary>
        /// 转为整数字符串（向下取整）
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public static string ToIntStr(object var)
        {
            try
            {
                // Floors rather than rounds, so "3.7" gives "3" and "-2.5" gives "-3". A null
                // argument throws inside the try and, like unparsable text, yields "0".
                string str = var.ToString().Trim();
                double a = Math.Floor(double.Parse(str));
                return a.ToString();
            }
            catch
            {
                return "0";
            }
        }

        public static int ToInt(object var)
        {
            try
            {
                // Values Int32 cannot hold end as 0: "3000000000" overflows, and 1e20 prints as
                // "1E+20", which Convert.ToInt32 rejects.
                return Convert.ToInt32(ToIntStr(var));
            }
            catch
            {
                return 0;
            }
        }

        public static bool IsNull(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return true;
            else
                return false;
        }

        public static bool IsNull(System.Data.DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0)
                return true;
            return false;
        }

        public static bool IsNull(System.Data.DataSet ds)
        {
            // Only the first table is tested, so a data set whose first table is empty counts as
            // empty even if later tables have rows.
            if (ds == null || ds.Tables.Count <= 0 || IsNull(ds.Tables[0]))
                return true;
            return false;
        }

        public static string SPF(string str)
        {
            if (str != null)
            {
                // Single quotes are doubled and the whole wrapped, so it's becomes 'it''s'; null
                // becomes the bare SQL word null.
                string szTemp = str.Replace("'", "''");
                return "'" + szTemp + "'";
            }
            return "null";
        }

        /// <summary>
        /// 转义单引号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SF(string str)
        {
            // Null gives an empty string, for text the caller places inside its own quotes.
            if (str != null)
            {
                string szTemp = str.Replace("'", "''");
                return szTemp;
            }
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmEWMSGeneralBase";
        }
    }
}
