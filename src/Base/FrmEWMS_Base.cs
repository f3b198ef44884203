/*
 * Shared WinForms helpers for warehouse screens built on DevExpress grids and editors, plus
 * lookups that read material, storage-location and wave-bill rows through Wordbook.ExecutQuery.
 * FrmEWMS_Base is a base form whose static members export a GridView to .xlsx, apply default grid
 * and column settings, configure lookup editors and convert loosely typed values. EWMSComm repeats
 * the conversion and quoting helpers and adds the database queries. Every query is built as text,
 * with the company taken from SysParam.Company and caller values passed through SF so single
 * quotes are doubled. The user, stock and company context is read from SysParam on each access
 * rather than held here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using FrmPUB;
using FacPUB;
using HK.Controls.LookUpControl;
using DevExpress.XtraEditors;
using CommonCls;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;

namespace FrmEWMS.Base
{
    /// <summary>
    /// Base form that adds only a designer container to FrmPUB.FrmBase; all its helpers are static,
    /// so they can be used without creating the form.
    /// </summary>
    public class FrmEWMS_Base : FrmPUB.FrmBase
    {
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose when disposing
        /// is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only runs InitializeComponent, which sets the font scale mode and the window text.
        /// </summary>
        public FrmEWMS_Base()
        {
            InitializeComponent();
        }

        #region Export Excel
        /// <summary>
        /// export Excel
        /// </summary>
        /// <param name="gv"></param>
        public static void Export2Excel(GridView gv, string SheetName)
        {
            // Shows a message and stops before any dialog opens when there is no view or no rows.
            // Otherwise it asks for a path, then writes the view's rows to one .xlsx file. The
            // suggested file name is SheetName followed by a ten-digit yyMMddHHmm stamp, so
            // "Stock" becomes "Stock" plus ten digits plus ".xlsx".
            if (gv == null || gv.RowCount == 0)
            {
                CommonCls.HKMessageBox.Show(FrmEWMS_GetRes.GetInfo("NoDataForExport"));
                return;
            }
            string filePath = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = SheetName + string.Format("{0:yyMMddHHmm}", DateTime.Now) + ".xlsx";
            saveFileDialog.Title = FrmEWMS_GetRes.GetInfo("MenuExport");
            saveFileDialog.Filter = "(*.xlsx)|*.xlsx";
            // filePath changes only when the user confirms. A cancelled dialog leaves it empty,
            // and the check below then ends the method without exporting.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = saveFileDialog.FileName;//The save name.
            }
            saveFileDialog.Dispose();
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return;
            }
            // Value mode writes cell values rather than their display text. The sheet name is
            // replaced only when SheetName has text, so an empty SheetName leaves the exporter's
            // default name.
            XlsxExportOptions xlsxOption = new XlsxExportOptions(TextExportMode.Value, false);
            xlsxOption.ExportMode = XlsxExportMode.SingleFilePageByPage;
            if (!string.IsNullOrWhiteSpace(SheetName))
            {
                xlsxOption.SheetName = SheetName;
            }
            // The view keeps this print setting after the export, so later printing of the same
            // view is not auto-fitted either.
            gv.OptionsPrint.AutoWidth = false;
            gv.ExportToXlsx(filePath, xlsxOption);
        }
        #endregion

        /// <summary>
        /// set GridView Option
        /// </summary>
        /// <param name="gvDetail"></param>
        /// <param name="isEditable">Editable</param>
        /// <param name="allowSort">Sort</param>
        public static void SetDefaultGridViewOption(DevExpress.XtraGrid.Views.Grid.GridView gvDetail, bool isEditable, bool allowSort)
        {
            // Sets the view to be editable at the view level but read-only when isEditable is
            // false, and sorting depends on allowSort. The loop below then marks every column
            // ReadOnly whatever isEditable is.
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;//show filter，False
            gvDetail.OptionsView.ShowGroupPanel = false;//group
            gvDetail.OptionsMenu.EnableColumnMenu = false;//column menu
            gvDetail.OptionsCustomization.AllowSort = allowSort;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = true;
            gvDetail.OptionsBehavior.Editable = true;
            gvDetail.OptionsBehavior.ReadOnly = !isEditable;



            // This overload sets the first two columns' footer summaries before the loop. So if
            // column 0 or 1 has "Qty" in its name, the loop's Sum replaces the row-count summary
            // set here. With fewer than two columns, no row-count footer is set.
            if (gvDetail.Columns.Count >= 2)
            {
                gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
                gvDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn gcItem in gvDetail.Columns)
            {
                gcItem.OptionsColumn.ReadOnly = true;
                // Matches the column's Name, not its field name or caption, and is case-sensitive,
                // so a column named "gcQtyTotal" gets a Sum footer and "gcqty" does not.
                if (gcItem.Name.Contains("Qty"))
                {
                    gcItem.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gcItem.SummaryItem.DisplayFormat = "{0:n0}";
                }
            }
        }

        /// <summary>
        /// Same settings as the three-argument overload with auto column width, sorting always on
        /// and view ReadOnly false. It runs the "Qty" loop first and the row-count summaries after,
        /// so here columns 0 and 1 always end with the Custom and Count footers even when their
        /// names contain "Qty".
        /// </summary>
        public static void SetDefaultGridViewOption(DevExpress.XtraGrid.Views.Grid.GridView gvDetail)
        {
            gvDetail.OptionsView.ColumnAutoWidth = true;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;//show filter，false
            gvDetail.OptionsView.ShowGroupPanel = false;//group
            gvDetail.OptionsMenu.EnableColumnMenu = false;//column menu
            gvDetail.OptionsCustomization.AllowSort = true;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = true;
            gvDetail.OptionsBehavior.Editable = true;
            gvDetail.OptionsBehavior.ReadOnly = false;

            foreach (DevExpress.XtraGrid.Columns.GridColumn gcItem in gvDetail.Columns)
            {
                gcItem.OptionsColumn.ReadOnly = true;
                if (gcItem.Name.Contains("Qty"))
                {
                    gcItem.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gcItem.SummaryItem.DisplayFormat = "{0:n0}";
                }
            }
            if (gvDetail.Columns.Count >= 2)
            {
                gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
                gvDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            }
        }

        /// <summary>
        /// set column format
        /// </summary>
        /// <param name="gcs"></param>
        public static void SetGridColumnQtyDisplayFormat(DevExpress.XtraGrid.Columns.GridColumn[] gcs)
        {
            // Shows each given column as a whole number with group separators. In a comma-grouping
            // culture, 12345.6 displays as "12,346". The stored value is not changed.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gcs)
            {
                gc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gc.DisplayFormat.FormatString = "{0:n0}";
            }
        }

        /// <summary>
        /// set SummaryItem
        /// </summary>
        /// <param name="gcs"></param>
        public static void SetGridColumnQtySummaryItem(DevExpress.XtraGrid.Columns.GridColumn[] gcs)
        {
            // Gives each given column a Sum footer with the same whole-number format. It does not
            // check the column names, unlike the "Qty" loop in SetDefaultGridViewOption.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gcs)
            {
                gc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gc.SummaryItem.DisplayFormat = "{0:n0}";
            }
        }

        /// <summary>
        /// ChangeBasControl
        /// </summary>
        /// <param name="pluControl"></param>
        /// <param name="dataSource"></param>
        /// <param name="IDField"></param>
        /// <param name="CodeField"></param>
        /// <param name="NameField"></param>
        /// <param name="needBind"></param>
        public static void BindPlu(HK.Controls.PopupLookUpEdit pluControl, DataTable dataSource, string IDField, string CodeField, string NameField, bool needBind, bool moreselect)
        {
            // Fills the popup lookup with dataSource and shows the code and name fields as two
            // 100-wide columns, split on the semicolon set as SplitSymbol. The title list uses the
            // same two-part, semicolon-separated form.
            pluControl.Caption = "";
            pluControl.DataSource = dataSource;
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = CodeField + ";" + NameField;
            pluControl.ShowTitleList = "代码;名称";
            pluControl.IDField = IDField;
            pluControl.CodeField = CodeField;
            pluControl.NameField = NameField;
            // Bind fields are copied only when needBind is true. Otherwise they keep whatever the
            // control already had.
            if (needBind)
            {
                pluControl.BindIDField = IDField;
                pluControl.BindCodeField = CodeField;
                pluControl.BindNameField = NameField;
            }
            pluControl.MoreSelect = moreselect;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            // Called last, once every setting above is in place on the control.
            pluControl.Active();
        }

        /// <summary>
        /// set TextEdit input digital format
        /// </summary>
        /// <param name="txt"></param>
        public static void NumberFormate(TextEdit txt)
        {
            // The later assignments replace the earlier ones, so the editor ends with a RegEx mask
            // allowing 1 to 15 digits. That means no sign and no decimal point. The mask is also
            // used as the display format, and an empty value shows as "0".
            txt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txt.Properties.Mask.EditMask = @"############0";
            txt.Properties.Mask.EditMask = @"(\d{1,15})";
            txt.Properties.NullText = "0";
            txt.Properties.Mask.UseMaskAsDisplayFormat = true;
            txt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        }

        /// <summary>
        /// get resource string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetInfo(string str)
        {
            // Falls back to the key itself when the resource lookup gives an empty or whitespace
            // result, so GetInfo("Save") returns "Save" if no text is found.
            string strInfo = FrmEWMS_GetRes.GetInfo(str);
            if (string.IsNullOrWhiteSpace(strInfo))
                return str;
            return strInfo;
        }



        /// <summary>
        /// transfer var to interge string
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public static string ToIntStr(object var)
        {
            // Floors the parsed value and returns it as text: "3.7" gives "3", "-2.5" gives "-3".
            // A null argument, blank text or text double.Parse rejects under the current culture
            // falls into the catch and returns "0".
            try
            {
                string vars = var.ToString().Trim();
                double doub = Math.Floor(double.Parse(vars));
                return doub.ToString();
            }
            catch
            {
                return "0";
            }

        }

        /// <summary>
        /// transfer var to interge use ToIntStr
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public static Int32 ToInt(object var)
        {
            // Converts the floored text from ToIntStr to Int32. Values outside Int32 range, such
            // as "3000000000", make Convert.ToInt32 throw, and the catch turns that into 0. A 0
            // result therefore does not tell a real zero from bad input.
            try
            {
                return Convert.ToInt32(ToIntStr(var));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// string whether is empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNull(string str)
        {
            // Treats null, empty and whitespace-only text alike as empty.
            if (string.IsNullOrWhiteSpace(str))
                return true;
            return false;
        }

        /// <summary>
        /// datatable whether is empty
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsNull(DataTable dt)
        {
            // A table with no rows counts as empty in the same way as a null table.
            if (dt == null || dt.Rows.Count <= 0)
                return true;
            return false;
        }

        /// <summary>
        /// dataset whether is empty
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool IsNull(DataSet ds)
        {
            // Only the first table is checked: a set whose first table is empty counts as empty
            // even if later tables have rows.
            if (ds == null || ds.Tables.Count <= 0 || IsNull(ds.Tables[0]))
                return true;
            return false;
        }

        /// <summary>
        /// StrPrefix "" sql
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SPF(string str)
        {
            // Doubles each single quote and wraps the result in quotes, so O'Neil becomes
            // 'O''Neil'. A null argument gives the bare word null, unquoted, so the SQL gets a
            // NULL literal instead of a string.
            if (str != null)
            {
                str  = str.Replace("'", "''");
                return "'" + str + "'";
            }
            else
            {
                return "null";
            }
        }

        /// <summary>
        /// StrProfix sql ''
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SF(string str)
        {
            // Doubles single quotes without adding outer quotes, so the caller supplies them:
            // O'Neil becomes O''Neil. Null gives an empty string, so a null key compares as '' in
            // the SQL.
            if (str != null)
            {
                str = str.Replace("'", "''");
                return str;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose later releases and sets font-based scaling for the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmWMS_Base";
        }
    }

    /// <summary>
    /// WMS common method
    /// </summary>
    public static class EWMSComm
    {
        #region common skill
        /// <summary>
        /// scan public configure Expand
        /// </summary>
        private static FacBillExpand.FacExpandBase objLgcScanPublic;
        /// <summary>
        /// The expand object is built on first read and then kept in the static field, so every
        /// later read returns the same instance.
        /// </summary>
        public static FacBillExpand.FacExpandBase LgcScanPublic
        {
            get
            {
                if (objLgcScanPublic == null)
                {
                    objLgcScanPublic = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                }
                return objLgcScanPublic;
            }
        }

        /// <summary>
        /// transfer var to interge string
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public static string ToIntStr(object var)
        {
            // Same conversion as FrmEWMS_Base.ToIntStr: floors the parsed value, and returns "0"
            // for null or unparsable input.
            try
            {
                string vars = var.ToString().Trim();
                double doub = Math.Floor(double.Parse(vars));
                return doub.ToString();
            }
            catch
            {
                return "0";
            }

        }

        /// <summary>
        /// transfer var to interge use ToIntStr
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public static Int32 ToInt(object var)
        {
            // Converts ToIntStr's text to Int32. Overflow or any other conversion failure gives 0.
            try
            {
                return Convert.ToInt32(ToIntStr(var));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// string whether is empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNull(string str)
        {
            // Null, empty and whitespace-only strings all count as empty.
            if (string.IsNullOrWhiteSpace(str))
                return true;
            return false;
        }

        /// <summary>
        /// datatable whether is empty
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsNull(DataTable dt)
        {
            // Empty means a null table or one with zero rows.
            if (dt == null || dt.Rows.Count <= 0)
                return true;
            return false;
        }

        /// <summary>
        /// dataset whether is empty
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool IsNull(DataSet ds)
        {
            // Looks at the first table only, through the DataTable overload above.
            if (ds == null || ds.Tables.Count <= 0 || IsNull(ds.Tables[0]))
                return true;
            return false;
        }

        /// <summary>
        /// StrPrefix "" sql
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SPF(string str)
        {
            // Returns the value quoted with inner quotes doubled, or the unquoted word null for a
            // null argument.
            if (str != null)
            {
                str  = str.Replace("'", "''");
                return "'" + str + "'";
            }
            else
            {
                return "null";
            }
        }

        /// <summary>
        /// StrProfix sql ''
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SF(string str)
        {
            // Doubles single quotes for use inside a literal the caller quotes itself. Null
            // becomes an empty string.
            if (str != null)
            {
                str = str.Replace("'", "''");
                return str;
            }
            else
            {
                return "";
            }
        }
        #endregion


        #region common data

        private static string personnelID = String.Empty;
        private static string personnelCode = String.Empty;
        private static string personnelName = String.Empty;
        private static string stockID = String.Empty;
        private static string stockCode = String.Empty;
        private static string stockName = String.Empty;

        /// <summary>
        /// Get SysParam Value
        /// </summary>
        /// <returns></returns>
        public static string GetSysParamValue(string _SysParaCode)
        {
            // Returns the first row's value for the code under the current company, or an empty
            // string when no row matches.
            string strSql = " Select SysParaValue From Sys_ParameterDetail Where CompanyID = '" + SysParam.Company + "' and SysParaCode = '" + SF(_SysParaCode) + "'";
            string str_SysParaValue = string.Empty;
            DataTable dt = Wordbook.ExecutQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                str_SysParaValue = dt.Rows[0]["SysParaValue"].ToString();
            }
            return str_SysParaValue;
        }

        /// <summary>
        /// Personnel ID
        /// </summary>
        public static string PersonnelID
        {
            // Each personnel and stock property below reads SysParam on every access, so a change
            // there shows up at once.
            get { return SysParam.PersonnelID; }
        }

        /// <summary>
        /// Personnel Code
        /// </summary>
        public static string PersonnelCode
        {
            get { return SysParam.WmsPersonnelCode; }
        }

        /// <summary>
        /// Personnel Name
        /// </summary>
        public static string PersonnelName
        {
            get { return SysParam.WmsPersonnelName; }
        }

        /// <summary>
        /// Stock ID
        /// </summary>
        public static string StockID
        {
            get { return SysParam.WmsStockID; }
        }

        /// <summary>
        /// Stock Code
        /// </summary>
        public static string StockCode
        {
            get { return SysParam.WmsStockCode; }
        }

        /// <summary>
        /// Stock Name
        /// </summary>
        public static string StockName
        {
            get { return SysParam.WmsStockName; }
        }

        /// <summary>
        /// Get Material Date
        /// </summary>
        /// <param name="_BarCode"></param>
        /// <returns></returns>
        public static DataTable GetMaterialData(string _ProBillNo, int type, string _BarCode)
        {
            // Looks the bar code up in the standard size table under the current company, through
            // the material parameter join. The Qty and PageQty columns are zero decimals, so the
            // returned table already has those fields.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
            strSql.Append(" From SD_Mat_Material a ");
            strSql.Append(" Inner Join SD_Mat_MaterialParam pa ON a.MaterialID = pa.MaterialID ");
            strSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            strSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            strSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            strSql.Append(" Where pa.CompanyID = '" + SysParam.Company + "' and b.BarCode = '" + SF(_BarCode) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());

            // The wave-specific table is tried only when the first query found nothing, a bill
            // number is given and type is 1. Any other type returns the empty first result. In
            // this branch NewBarCode is renamed BarCode, and the column list has no StyleID.
            if(dt.Rows.Count == 0 && !string.IsNullOrEmpty(_ProBillNo) && type == 1)
            {
                strSql.Clear();
                strSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.NewBarCode BarCode,c.SizeName,a.UnitID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
                strSql.Append(" From SD_Mat_Material a ");
                strSql.Append(" Inner Join Wms_MaterialSizeBarDetail b ON a.MaterialID = b.MaterialID ");
                strSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
                strSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
                strSql.Append(" Where b.NewBarCode = '" + SF(_BarCode) + "' ");
                strSql.Append(" and b.CompanyID = '" + SysParam.Company + "' and b.WaveBillNo = '" + SF(_ProBillNo) + "' ");

                dt = Wordbook.ExecutQuery(strSql.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Get Material Date
        /// </summary>
        /// <param name="_MaterialID"></param>
        /// <param name="_SizeID"></param>
        /// <returns></returns>
        public static DataTable GetMaterialData(string _MaterialID, string _SizeID)
        {
            // Reads the standard bar code row for one material and size. Unlike the bar-code
            // overload, it has no company filter. The zero Qty and PageQty columns are added in
            // the same way.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
            strSql.Append(" From SD_Mat_Material a ");
            strSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            strSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            strSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            strSql.Append(" Where a.MaterialID = '" + SF(_MaterialID) + "' and b.SizeID= '" + SF(_SizeID) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        
        /// <summary>
        /// Get Material Date
        /// </summary>
        /// <param name="_MaterialID"></param>
        /// <param name="_SizeID"></param>
        /// <returns></returns>
        public static DataTable GetMaterialData_Pro(string _ProBillNo,string _MaterialID, string _SizeID)
        {
            // The wave table is preferred: rows for this material and size under the given bill
            // are returned at once, with NewBarCode shown as BarCode.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            if (!string.IsNullOrEmpty(_ProBillNo))
            {
                strSql.Clear();
                strSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.NewBarCode BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
                strSql.Append(" From SD_Mat_Material a ");
                strSql.Append(" Inner Join Wms_MaterialSizeBarDetail b ON a.MaterialID = b.MaterialID ");
                strSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
                strSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
                strSql.Append(" Where a.MaterialID = '" + SF(_MaterialID) + "' and b.SizeID= '" + SF(_SizeID) + "' ");
                strSql.Append(" and b.CompanyID = '" + SysParam.Company + "' and b.WaveBillNo = '" + SF(_ProBillNo) + "' ");

                dt = Wordbook.ExecutQuery(strSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    return dt;
                }
            }
            // Reached when no bill number is given or the wave query found no rows. It then reads
            // the standard size table, so the BarCode column holds the standard bar code.
            strSql.Clear();
            strSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
            strSql.Append(" From SD_Mat_Material a ");
            strSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            strSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            strSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            strSql.Append(" Where a.MaterialID = '" + SF(_MaterialID) + "' and b.SizeID= '" + SF(_SizeID) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Get Material Size Date
        /// </summary>
        /// <param name="_MaterialID"></param>
        /// <returns></returns>
        public static DataTable GetMaterialSizeData(string _MaterialID)
        {
            // Returns one row per size of the material, with no Qty or PageQty columns. Sizes
            // without a matching SD_Mat_Size row are dropped by the inner join.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID ");
            strSql.Append(" From SD_Mat_Material a ");
            strSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            strSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            strSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            strSql.Append(" Where a.MaterialID = '" + SF(_MaterialID) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Get Store Data
        /// </summary>
        /// <returns></returns>
        public static DataTable GetStoreData(string whereList)
        {
            // Lists storage locations for the current company. whereList is appended as raw SQL
            // right after the company condition, so it must start with a conjunction such as " and
            // ". A null whereList passes the check, and StringBuilder appends nothing for it.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select * ");
            strSql.Append(" From Wms_Bas_Storer  ");
            strSql.Append(" Where CompanyID = '" + SysParam.Company + "' ");

            if (whereList != string.Empty)
            {
                strSql.Append(whereList);
            }

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Get StorerCode Data
        /// </summary>
        /// <param name="_StoreCode"></param>
        /// <returns></returns>
        public static DataTable GetStoreCodeData(string _StoreCode, string _StockID)
        {
            // Matches a location by code inside one stock for the current company. Several
            // matching rows are all returned.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select * ");
            strSql.Append(" From Wms_Bas_Storer  ");
            strSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StorerCode = '" + SF(_StoreCode) + "' and StockID = '" + SF(_StockID) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Get StorerID Data
        /// </summary>
        /// <param name="_StoreCode"></param>
        /// <returns></returns>
        public static DataTable GetStoreIDData(string _StorerID)
        {
            // Matches a location by ID for the current company without a stock filter.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select * ");
            strSql.Append(" From Wms_Bas_Storer  ");
            strSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StorerID = '" + SF(_StorerID) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Get StorerID
        /// </summary>
        /// <param name="_StoreCode"></param>
        /// <returns></returns>
        public static string GetStorerID(string _StoreCode, string _StockID)
        {
            // Returns the StorerID of the first matching row, or an empty string when the code is
            // not found in that stock.
            string _StorerID = string.Empty;
            DataTable dt = GetStoreCodeData(_StoreCode, _StockID);
            if (dt.Rows.Count > 0)
            {
                _StorerID = dt.Rows[0]["StorerID"].ToString();
            }
            return _StorerID;
        }

        /// <summary>
        /// Get StorerCode
        /// </summary>
        /// <param name="_StoreID"></param>
        /// <returns></returns>
        public static string GetStorerCode(string _StoreID)
        {
            // Returns the StorerCode of the first row for the ID, or an empty string when the ID
            // is not found.
            string _StorerCode = string.Empty;
            DataTable dt = GetStoreIDData(_StoreID);
            if (dt.Rows.Count > 0)
            {
                _StorerCode = dt.Rows[0]["StorerCode"].ToString();
            }
            return _StorerCode;
        }

        /// <summary>
        /// Get Store Material Qty
        /// </summary>
        /// <param name="_StoreID"></param>
        /// <param name="_MaterialID"></param>
        /// <param name="_SizeID"></param>
        /// <returns></returns>
        public static decimal GetStorerQty(string _StoreID, string _StockID, string _MaterialID, string _SizeID)
        {
            // Reads the quantity of one material size at one location and stock. Only the first
            // row is used, and no row gives zero.
            DataTable dt = Wordbook.ExecutQuery("Select StorerQty From Wms_Inv_MaterialStorer Where CompanyID='" + SysParam.Company + "' And StockID='" + SF(_StockID) + "' And StorerID='" + SF(_StoreID) + "' And MaterialID='" + SF(_MaterialID) + "' And SizeID='" + SF(_SizeID) + "'");
            if (dt.Rows.Count > 0)
            {
                return Common.ToDecimal(dt.Rows[0][0]);
            }
            return Decimal.Zero;
        }

        /// <summary>
        /// Get StorerID Data
        /// </summary>
        /// <param name="_StoreCode"></param>
        /// <returns></returns>
        public static DataTable GetStorerQtyData(string _StorerID, string _StockID)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            // Adds the rows up per material and size, treating a null StorerQty as 0. For example,
            // rows of 5 and null for the same pair give 5.
            strSql.Append(" Select MaterialID,SizeID,sum(IsNull(StorerQty,0)) StorerQty ");
            strSql.Append(" From Wms_Inv_MaterialStorer  ");
            strSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StockID='" + SF(_StockID) + "' and StorerID = '" + SF(_StorerID) + "'  ");
            strSql.Append(" Group by MaterialID,SizeID ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Get CN StorerID
        /// </summary>
        /// <param name="_StockID"></param>
        /// <returns></returns>
        public static string GetCNStorerID(string _StockID)
        {
            // Returns the first location of StorerKind '4' in the stock, or an empty string when
            // the stock has none.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select StorerID ");
            strSql.Append(" From Wms_Bas_Storer  ");
            strSql.Append(" Where CompanyID = '" + SysParam.Company + "' ");
            strSql.Append(" and StorerKind = '4' and StockID = '" + SF(_StockID) + "' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["StorerID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Get StoreCode MaterialQty
        /// </summary>
        /// <param name="_StoreCodeID"></param>
        /// <returns></returns>
        public static DataTable GetStoreMaterialData(string _StoreCodeID, string _StockID)
        {
            // Lists the stock held at one location with bar code, names, size and unit. Inner
            // joins drop quantity rows whose size, material, size name or location record is
            // missing.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            strSql.Append(" Select a.CompanyID,a.StockID,a.StorerID,e.StorerCode,a.MaterialID,c.MaterialCode, b.BarCode, c.MaterialName, c.MaterialShortName, b.SizeID,d.SizeName,a.StorerQty,c.UnitID ");
            strSql.Append(" From Wms_Inv_MaterialStorer a ");
            strSql.Append(" Inner join SD_Mat_MaterialSize b On a.MaterialID = b.MaterialID and a.SizeID = b.SizeID ");
            strSql.Append(" Inner Join SD_Mat_Material c On b.MaterialID = c.MaterialID ");
            strSql.Append(" Inner join SD_Mat_Size d On b.SizeID = d.SizeID ");
            strSql.Append(" Inner join Wms_Bas_Storer e On a.CompanyID = e.CompanyID and a.StorerID = e.StorerID ");
            strSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.StorerID = '" + SF(_StoreCodeID) + "' and a.StockID = '" + SF(_StockID) + @"' ");

            dt = Wordbook.ExecutQuery(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// Check WaveBill whether is in state
        /// </summary>
        /// <param name="_BarCode"></param>
        /// <returns></returns>
        public static bool CheckWaveBillStatus(string txtWave)
        {
            // True only when a master row for the bill exists under the current company with
            // status '1'. Bills with any other status, and unknown bills, give false.
            string strSql = string.Format(@"SELECT TOP 1 1 FROM EWS_Out_WaveBillMaster WHERE CompanyID = '{0}' AND WaveBillNo = '{1}' AND WaveBillStatus = '1'", SysParam.Company, SF(txtWave));
            System.Data.DataTable dt = Wordbook.ExecutQuery(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the repository lookup's column set from displaymember. Each parsed field
        /// becomes a column with the same caption argument, placed by its loop index. Each call
        /// adds another KeyDown subscription to the same repository item.
        /// </summary>
        public static void SetLookUpEdit(System.Data.DataTable dataTable, DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit tempglu, string valuemember, string displaymember, string caption)
        {
            tempglu.View.Columns.Clear();
            IList<string> fieldList = FacPUB.FacPublic.AnalyseString(displaymember);
            if (fieldList.Count > 0)
            {
                for (int i = 0; i < fieldList.Count; i++)
                {
                    tempglu.View.Columns.Add(CommonCls.DevColumn.CreateColumn("text", caption, fieldList[i].ToString().Trim(), -1, HorzAlignment.Default, i, true));
                }
            }
            tempglu.NullText = "";
            tempglu.ValueMember = valuemember;
            tempglu.DisplayMember = displaymember;
            tempglu.View.OptionsCustomization.AllowFilter = false;
            tempglu.View.OptionsView.ShowAutoFilterRow = true;
            tempglu.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            tempglu.DataSource = dataTable;
            tempglu.KeyDown += new System.Windows.Forms.KeyEventHandler(gluLookUpEdit_KeyDown);
        }
        /// <summary>
        /// Lets Delete or Backspace clear a grid lookup. Read-only or disabled editors are left
        /// untouched.
        /// </summary>
        private static void gluLookUpEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DevExpress.XtraEditors.GridLookUpEdit gridluSizeEditor = (DevExpress.XtraEditors.GridLookUpEdit)sender;
            if (gridluSizeEditor.Properties.ReadOnly || !((Control)gridluSizeEditor).Enabled) return;
            if (e.KeyCode == System.Windows.Forms.Keys.Delete || e.KeyCode == System.Windows.Forms.Keys.Back)
            {

                // The current filter is saved first so it can be restored after the temporary
                // filter below.
                string filterString0 = gridluSizeEditor.Properties.View.ActiveFilterString;
                // Marking the key handled stops the editor's own Delete/Backspace handling, even
                // when the value is already empty and the method returns next.
                e.Handled = true;
                if (gridluSizeEditor.EditValue == null || gridluSizeEditor.EditValue.ToString() == string.Empty) return;

                // Clears the selection. The text has already been checked to be non-empty, so an
                // empty editor does nothing more.
                gridluSizeEditor.EditValue = null;

                // The condition 1 = 2 matches no row, so the popup opened next shows an empty
                // list. It is closed straight away, and then the saved filter is put back so the
                // view keeps its previous filter.
                gridluSizeEditor.Properties.View.ActiveFilterString = " 1 = 2 ";
                gridluSizeEditor.ShowPopup();
                gridluSizeEditor.ClosePopup();

                gridluSizeEditor.Properties.View.ActiveFilterString = filterString0;
            }
        }
    }
    #endregion
}
