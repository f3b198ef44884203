/*
 * Looks up positive stock quantities per storage location and item for the current company and
 * stock, filtered by a location-code prefix, a barcode prefix or both, and shows them in the grid.
 * Pressing Enter in either box, the refresh button, F11 and the item lookup dialog all lead to
 * GetStorerQty1. It requires at least one filter, runs SerachData under a wait dialog and binds
 * the result. SerachData formats the filters, with quotes doubled by SF, into one SQL batch. A
 * right-click on a grid row records the view in currentExportGridView and opens a menu whose
 * single item exports that view to an .xlsx file.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FacBillExpand;
using FacPUB;
using FrmPUB;
using CommonCls;
using DevExpress.Utils;
using FrmEWMS.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace FrmEWMS.StorerAdjust
{
    public partial class FrmEWMS_LookUpStorerQty : FrmEWMS_Base
    {
        #region 变量

        /// <summary>
        /// 单头表
        /// </summary>
        System.Data.DataTable dtMaster = null;

        /// <summary>
        /// 当前导出的Grid
        /// </summary>
        GridView currentExportGridView = null;

        #endregion

        #region 构造函数

        public FrmEWMS_LookUpStorerQty()
        {
            InitializeComponent();
            // InitializeComponent must run first because both init methods use the columns and
            // editors it creates.
            InitControl();
            InitLanguage();
        }

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        protected void InitControl()
        {
            //库存
            gvcStorerQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // n0 shows whole numbers with group separators, so 12345 appears as 12,345 in the
            // current culture; the column summary sums the quantities with the same format.
            gvcStorerQty.DisplayFormat.FormatString = "{0:n0}";
            gvcStorerQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvcStorerQty.SummaryItem.DisplayFormat = "{0:n0}";
            gvDetail.BestFitColumns();

            //Button
            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);

            //TextEdit
            this.txtStorerCode.KeyPress += txtStorerCode_KeyPress;
            this.txtBarCode.KeyPress += txtBarCode_KeyPress;

            //快捷键
            this.KeyPreview = true;
            // KeyPreview lets Form_KeyDown see F2, F6, F7 and F11 before the focused editor
            // handles them.
            this.KeyDown += Form_KeyDown;

            //导出Grid菜单事件注册
            InitGridMenu();


            // Only gvDetail gets the right-click export hook.
            CreateExportMenu(this.gvDetail);
        }
        /// <summary>
        /// 多语言
        /// </summary>
        protected void InitLanguage()
        {
            // Each caption is replaced by a resource lookup; the location column has no lookup and
            // keeps its designer caption.
            this.Text = FrmEWMS_GetRes.GetInfo("Wms_Storelook"); //储位库存查询

            gvcMaterialCode.Caption = FrmEWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmEWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmEWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcStorerQty.Caption = FrmEWMS_GetRes.GetInfo("Wms_StoreMoveDwLog1");
            gvcBarCode.Caption = FrmEWMS_GetRes.GetInfo("MaterialBarCode");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // An empty location box gets the focus first; otherwise the cursor starts in the
            // barcode box.
            if (string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
            {
                this.txtStorerCode.Focus();
            }
            else
            {
                this.txtBarCode.Focus();
            }
        }


        /// <summary>
        /// 储位条码--按下回车之后处理
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key.
            if (e.KeyChar == '\r')
            {
                if (!string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
                {
                    // The code is checked against the current stock first; when no row comes back,
                    // the grid is cleared and the method stops without querying stock.
                    DataTable dtStorer = EWMSComm.GetStoreCodeData(this.txtStorerCode.Text.Trim(), SysParam.WmsStockID);
                    if (dtStorer.Rows.Count == 0)
                    {
                        HKMessageBox.Show("货品条码不存在！","操作提示");
                        this.txtStorerCode.Focus();
                        this.txtStorerCode.SelectAll();
                        grdDetail.DataSource = null;
                        this.gvDetail.BestFitColumns();
                        return;
                    }
                }
                else
                {
                    // An empty location box clears the grid but still falls through to
                    // GetStorerQty1, which then searches by barcode alone or warns when both boxes
                    // are empty.
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                }
                GetStorerQty1(); 
                this.txtBarCode.Focus();
            }
        }
        /// <summary>
        /// 货品条码--按下回车之后处理
        /// </summary>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Type 0 skips the item lookup dialog and queries with whatever is already in the
                // boxes.
                SetBarCode(0);
            }
        }
        /// <summary>
        /// 设置条码
        /// </summary> 
        private void SetBarCode(int type)
        {

            // Type 1 opens the item lookup first; OK copies the BarCode column of the chosen row
            // into the barcode box, and cancel returns without querying.
            if (type == 1)
            {
                FrmEWMS_LookupMaterial mater = new FrmEWMS_LookupMaterial();
                try
                {
                    if (mater.ShowDialog() == DialogResult.OK)
                    {
                        txtBarCode.Text = mater.drResult["BarCode"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                finally
                {
                    // The dialog is disposed whether the user confirmed or cancelled.
                    mater.Dispose();
                    mater = null;
                }
            }
            // With both boxes empty, only the focus moves, so GetStorerQty1's both-empty warning
            // is not shown here.
            if (string.IsNullOrEmpty(this.txtBarCode.Text.Trim()) && string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
            {
                this.txtBarCode.Focus();
            }
            else GetStorerQty1();
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        protected void ClearAllData()
        {
            // Filters, cached table and grid are reset together so no stale rows remain bound
            // after the filters are cleared.
            this.txtStorerCode.Text = "";
            this.txtBarCode.Text = "";
            dtMaster = null;
            this.grdDetail.DataSource = null;
            this.gvDetail.BestFitColumns();
             
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            GetStorerQty1();


        }

        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            SetBarCode(1);
        }

        /// <summary>
        /// 获取储位库存
        /// </summary> 
        private void GetStorerQty1()
        {
            string StorerCode = this.txtStorerCode.Text;
            string BarCode = this.txtBarCode.Text;
            // At least one filter is required.
            if (FrmEWMS_Base.IsNull(StorerCode) && EWMSComm.IsNull(BarCode))
            {
                HKMessageBox.Show("储位和条码不能同时为空!","操作提示");
                return;
            }
            // The wait dialog is closed in finally, so it also disappears when SerachData throws
            // or finds nothing.
            WaitDialogForm wait = new WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), "提示");
            try
            {
                dtMaster = SerachData();
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    // The grid is bound to the table's DefaultView, and dtMaster keeps the table
                    // between queries.
                    grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                }
                else
                {
                    // An empty result clears the previous rows rather than leaving them on screen.
                    grdDetail.DataSource = null;
                    HKMessageBox.Show("没有查询到数据!","操作提示");
                    return;
                }
            }
            finally
            {
                if (wait != null)
                {
                    wait.Close();
                    wait = null;
                }
            }
        }
        protected void Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                //储位
                case Keys.F2:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                //选择货号
                case Keys.F6:
                    // F6 and F11 act only while their buttons are enabled and visible, matching
                    // what a mouse click could do.
                    if (this.BtnSelMaterial.Enabled && this.BtnSelMaterial.Visible)
                    {
                        BtnSelMaterial_Click(BtnSelMaterial, e);
                    }
                    break;

                //条码
                case Keys.F7:
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    break;
                 
                case Keys.F11:
                    if (this.BtnRefresh.Enabled && this.BtnRefresh.Visible)
                    {
                        BtnRefresh_Click(BtnRefresh, e);
                    }
                    break;

            }
        }


        #endregion
        #region grid右键导出事件
        private void InitGridMenu()
        {

        //导出菜单
        ToolStripMenuItem exportMenuItem = new ToolStripMenuItem("导出");
            exportMenuItem.Click += new EventHandler(menuItem_Click);
            this.GridMenu.Items.Add(exportMenuItem);

  
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // The file is named after the form title, and the empty sheet name leaves the
            // exporter's default sheet name.
            Export2Excel(this.Text, currentExportGridView,"");
        }


        /// <summary>
        /// 创建右键导出菜单
        /// </summary> 
        /// <param name="view"></param>
        public void CreateExportMenu(GridView view)
        {
            view.MouseUp += new MouseEventHandler(View_MouseUp);
        }

        /// <summary>
        /// 鼠标右键菜单显示
        /// </summary> 
        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            // The view is recorded on every mouse-up, but the menu opens only for a right-click
            // that lands inside a data row; headers and empty space show nothing.
            GridView gridview = ((GridView)sender);
            currentExportGridView = gridview;
            GridHitInfo hi = gridview.CalcHitInfo(e.Location);
            if (hi.InRow && e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what this Show overload
                // expects.
                GridMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Grid导出Excel
        /// </summary> 
        public static void Export2Excel(string title,GridView gv, string SheetName)
        {
            // Nothing is exported before any view has been clicked or when the view has no rows.
            if (gv==null || gv.RowCount == 0)
            {
                HKMessageBox.Show("没有数据可以导出");
                return;
            }

            string strFileName = string.Empty;
            SaveFileDialog dlg = new SaveFileDialog();
            // yyMMddHHmm appends ten digits, two each for year, month, day, hour and minute, so
            // exports made in different minutes get different default names.
            dlg.FileName = title + string.Format("{0:yyMMddHHmm}", DateTime.Now) + ".xlsx";
            dlg.Title = "导出Excel";
            dlg.Filter = "(*.xlsx)|*.xlsx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strFileName = dlg.FileName;
            }
            dlg.Dispose();
            // A cancelled dialog leaves the name empty and ends the export.
            if (string.IsNullOrWhiteSpace(strFileName))
            {
                return;
            }


            // TextExportMode.Value writes cell values rather than display text, so quantities stay
            // numbers in Excel instead of formatted strings such as 12,345.
            XlsxExportOptions options = new XlsxExportOptions(
                TextExportMode.Value, false);
            options.ExportMode = XlsxExportMode.SingleFilePageByPage;//导出模式
            if (!string.IsNullOrWhiteSpace(SheetName))
            {
                options.SheetName = SheetName;//Excel的sheet名
            }            
            // AutoWidth off keeps the grid's column widths in the file instead of fitting them to
            // a page; the setting stays on the view afterwards.
            gv.OptionsPrint.AutoWidth = false;
            try
            {               
                gv.ExportToXlsx(strFileName, options);
            }
            catch (Exception ex)
            {
                // Export errors are shown to the user and not rethrown.
                HKMessageBox.Show("导出失败:" + ex.Message);
            }
        }
        #endregion

        #region 通用方法

        public static bool isNull(string str)
        {
            // Whitespace-only text counts as empty.
            if (string.IsNullOrWhiteSpace(str)) return true;
            return false;
        }

        public static bool isNull(DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0) return true; ;
            return false;
        }
        public static bool isNull(DataSet ds)
        {
            // Only the first table is checked, so a DataSet whose first table is empty counts as
            // empty even if later tables have rows.
            if (ds == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0])) return true; ;
            return false;
        }

        #endregion

        #region SL获取用数据

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns></returns>
        public DataTable SerachData()
        {
            // Placeholders 0 to 3 become quoted literals, and 2 and 3 are also reused inside LIKE
            // prefix patterns, so location A1 matches A1, A10 and A1-03. Leftover temp tables on
            // the connection are dropped first. A non-empty filter (the > '' test) fills #StorerID
            // with matching locations of this company and stock, or #MatSize with distinct
            // material/size pairs whose barcode has the prefix. If both stay empty, the batch
            // returns before any SELECT. The dynamic insert adds an inner join only for filters
            // that were given, so a given filter that matched nothing empties the result even when
            // the other filter matched. Only rows with Qty above zero are kept, and the barcode
            // column shows the smallest barcode of each material/size pair, which may differ from
            // the one typed.
            string sql = @"

DECLARE @CompanyID VARCHAR(20)
DECLARE @StockID VARCHAR(20)
DECLARE @StorerCode NVARCHAR(40)
DECLARE @BarCode NVARCHAR(40)
DECLARE @SqlInv NVARCHAR(2000)

SELECT @CompanyID   = '{0}',
       @StockID     = '{1}',
       @StorerCode  = '{2}',
       @BarCode     = '{3}'

--临时表
IF OBJECT_ID('tempdb..#StorerID') IS NOT NULL
  DROP TABLE #StorerID

IF OBJECT_ID('tempdb..#MatSize') IS NOT NULL
  DROP TABLE #MatSize

IF OBJECT_ID('tempdb..#EWMS_Inv_Storer') IS NOT NULL
  DROP TABLE #EWMS_Inv_Storer

IF OBJECT_ID('tempdb..#InvAndUsed') IS NOT NULL
  DROP TABLE #InvAndUsed

CREATE TABLE #StorerID(
  CompanyID VARCHAR(20), StorerID VARCHAR(20))

CREATE TABLE #MatSize(
  MaterialID VARCHAR(20), SizeID VARCHAR(20))

CREATE TABLE #EWMS_Inv_Storer(
  CompanyID VARCHAR(20), StockID VARCHAR(20), StorerID VARCHAR(20), MaterialID VARCHAR(20), SizeID VARCHAR(20), Qty INT)

IF @StorerCode > ''
  BEGIN
    INSERT INTO #StorerID(CompanyID, StorerID)
      SELECT CompanyID, StorerID
      FROM   Wms_Bas_Storer
      WHERE  CompanyID = @CompanyID
      AND    StockID = @StockID
      AND    StorerCode LIKE '{2}%'
  END

IF @BarCode > ''
  BEGIN
    INSERT INTO #MatSize(MaterialID, SizeID)
      SELECT DISTINCT MaterialID, SizeID
      FROM   SD_Mat_MaterialSize
      WHERE  BarCode LIKE '{3}%'
  END

IF NOT EXISTS (SELECT TOP 1 1 FROM #StorerID)
   AND NOT EXISTS (SELECT TOP 1 1 FROM #MatSize)
  BEGIN
    RETURN
  END

SET @SqlInv      = N' Insert Into #EWMS_Inv_Storer (CompanyID, StockID, StorerID, MaterialID, SizeID, Qty) SELECT a.CompanyID, a.StockID, a.StorerID, a.MaterialID, a.SizeID, a.Qty FROM EWMS_Inv_Storer a With(NOLOCK) '

IF @StorerCode > ''
  BEGIN
    SET @SqlInv = @SqlInv + N' INNER JOIN #StorerID b ON a.CompanyID = b.CompanyID AND a.StorerID = b.StorerID '
  END

IF @BarCode > ''
  BEGIN
    SET @SqlInv = @SqlInv + N' INNER JOIN #MatSize c ON a.MaterialID = c.MaterialID AND a.SizeID = c.SizeID '
  END

SET @SqlInv      = @SqlInv + N' WHERE  a.CompanyID = @CompanyID AND a.StockID = @StockID And a.Qty > 0 '

EXEC sp_executesql @SqlInv, N'@CompanyID VARCHAR(20), @StockID VARCHAR(20)', @CompanyID, @StockID

SELECT  a.Qty AS StorerQty,b.StorerCode,
       c.MaterialCode, c.MaterialShortName,
       d.CardName, e.SizeName,
       f.BarCode
FROM   #EWMS_Inv_Storer a
       INNER JOIN Wms_Bas_Storer b ON a.CompanyID = b.CompanyID AND a.StorerID = b.StorerID
       LEFT JOIN SD_Mat_Material c ON a.MaterialID = c.MaterialID
       LEFT JOIN SD_Mat_Size e ON a.SizeID = e.SizeID
       LEFT JOIN SD_Mat_Card d ON c.CardID = d.CardID
       LEFT JOIN (SELECT MaterialID, SizeID, MIN(BarCode) AS BarCode FROM SD_Mat_MaterialSize GROUP BY MaterialID, SizeID) f ON a.MaterialID = f.MaterialID AND a.SizeID = f.SizeID";


            // Company, stock and both trimmed box texts each pass through SF before being
            // formatted into the SQL text.
            DataTable dt = Wordbook.ExecutQuery(string.Format(
                sql,
                SF(SysParam.Company),
                SF(SysParam.WmsStockID),
                SF(this.txtStorerCode.Text.Trim()),
                SF(this.txtBarCode.Text.Trim())
                ));
            return dt;
        }


        /// <summary>
        /// 字符转换
        /// </summary>
        /// <param name="str">字符</param>
        public static string SF(string str)
        {
            if (str != null)
            {
                // Each single quote is doubled so the text reads back as one SQL string literal,
                // e.g. O'Neil becomes O''Neil; null becomes an empty string.
                string result = str.Replace("'", "''");
                return result;
            }
            else
            {
                return "";
            }
        }


        #endregion

        #endregion
    }
}
