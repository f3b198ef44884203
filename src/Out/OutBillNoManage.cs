/*
 * Searches the outbound bills of an e-commerce warehouse and lets the user print them, print their
 * waybills or delete them. The refresh button runs SerachData, which passes the filter editors to
 * a server operation. The second table of the result feeds the upper grid; the first is kept in
 * dtSize, and the lower grid is rebuilt from it for whichever upper row has focus. Rows are picked
 * through a Flag column set by the check boxes and the select-all buttons, and delete and both
 * print commands work from the filter "Flag = 1". Form_Load must run before searching or printing,
 * because it creates objExpandBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FacPUB;
using CommonCls;
using System.Text;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FrmEWMS.UC;
using DevExpress.XtraBars;
using FrmEWMS.Base;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using WebSocketSharp;
using Newtonsoft.Json;
using FacBill;
using FacBillExpand;
using FrmPUB;
using FastReport;
namespace FrmEWMS.Out
{
    /// <summary>
    /// 电商-出货单管理
    /// </summary>
    public partial class OutBillNoManage : FrmEWMS_GeneralBase
    {
        /// <summary>
        /// Creates the bill object on first read, with the module code, and returns the same
        /// instance after that. The constructor already fills objBill the same way, so the creating
        /// branch only runs if the field was cleared.
        /// </summary>
        private Fac_Bill_2Table ObjBill
        {
            get
            {
                if (objBill == null)
                {
                    objBill = new Fac_Bill_2Table(modulecode);
                    objBill.InitBill(true);
                    return objBill;
                }
                else
                {
                    return objBill;
                }

            }
        }

        /// <summary>
        /// Module key shared by the bill object and the lookup of the outbound-bill print template.
        /// </summary>
        private string modulecode = "OutBillNoManage";

        #region 属性
        //WMS-打印配置信息
        private int IsPrint = 0;
        /// <summary>
        /// Holds the model name from CheckModelName(2) while the template path is built. The
        /// constructor then reuses it for GetPrinterName(2), so after construction it holds that
        /// second value.
        /// </summary>
        private string PrintModel = "";
        /// <summary>
        /// Full path of the outbound-bill template; an empty string makes BtnPrint_ItemClick2 stop
        /// with a message.
        /// </summary>
        private string PrintName = "";

        //WMS-销售出货单打印
        private int IsPrint2 = 0;
        /// <summary>
        /// Full path of the waybill report template that PrintCheck loads. An empty string stops
        /// the local waybill print path.
        /// </summary>
        private string PrintName2 = "";
        /// <summary>
        /// Runs the named server operations for search, waybill fetch and print data. It is created
        /// in Form_Load, not in the constructor, so those calls need the form to be loaded first.
        /// </summary>
        private FacExpandBase objExpandBase;
        /// <summary>
        /// Bill object for this module, passed to the outbound-bill print job.
        /// </summary>
        private Fac_Bill_2Table objBill;
        /// <summary>
        /// Bill object for waybill printing. BtnPrint_ItemClick3 creates it lazily, and GetPrint
        /// reads its master table and detail definition, so PrintCheck depends on that method
        /// having run first.
        /// </summary>
        private Fac_Bill_1Z2C0STable objBill2;
        //主表
        private DataTable dtMaster = new DataTable();
        //子表
        private DataTable dtDetail = new DataTable();
        //尺码
        private DataTable dtSize = new DataTable();
        #endregion

        /// <summary>
        /// Builds the designer layout, creates the bill object and reads printer settings once.
        /// Printer or template changes made later are not seen until the form is opened again.
        /// </summary>
        public OutBillNoManage()
        {
            InitializeComponent();
            // The field starts null here, so this always creates the bill object with the module
            // code.
            if (objBill == null)
            {
                objBill = new Fac_Bill_2Table(modulecode);
                objBill.InitBill(true);
            }

            //WMS-检查打印方式状态
            IsPrint = PrintHelper.CheckPrinter(0);
            // The model found here selects which template file is resolved for this module.
            PrintModel = PrintHelper.CheckModelName(2);
            // Without a model name, PrintName stays empty and outbound printing is refused later.
            if (PrintModel.IsNotEmpty())
            {
                PrintName = PrintHelper.GetConfigFullFileName(modulecode, PrintModel);
            }

            // A value of -1 means no waybill printer is set up; BtnPrint_ItemClick3 checks for
            // exactly that value.
            IsPrint2 = PrintHelper.CheckPrinter(1);
            // The first model name has already been used for PrintName, so PrintModel can be
            // overwritten for the waybill template.
            PrintModel = PrintHelper.GetPrinterName(2);
            if (PrintModel.IsNotEmpty())
            {
                // The waybill template is looked up under its own module key, not under this
                // form's key.
                PrintName2 = PrintHelper.GetConfigFullFileName("EWMS_OutBillCheck", PrintModel);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Doubles each single quote, so a value such as O'Neil becomes O''Neil inside a quoted
            // SQL literal; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region =========窗体方法========

        /// <summary>
        /// The base load runs first; then the operation object is created before InitControl binds
        /// the lookups and grids.
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            // Runs the base form's own load handling before this form sets up its members.
            base.Form_Load(sender, e);

            // Must exist before any search, waybill fetch or print-data call, since all of those
            // go through it.
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");
            InitControl();
        }

        /// <summary>
        /// Rewires the inherited toolbar, adds the status columns, fills the lookups from SQL
        /// queries and sets the default date range. The status columns are added before the lookup
        /// editors are attached because those steps look the columns up by name.
        /// </summary>
        protected override void InitControl()
        {
            // The print and delete buttons are forced visible and given this form's own handlers.
            BtnPrint.Visibility = BarItemVisibility.Always;
            BtnDelete.Visibility = BarItemVisibility.Always;
            // The main Print button and the "打印出货单" menu item share one handler, so both print
            // outbound bills; only the "打印电子面单" item prints waybills.
            BtnPrint.ItemClick += BtnPrint_ItemClick2;
            BtnDelete.ItemClick += BtnDelete_ItemClick2;
            // A drop-down style shows PrintMenu beside the button, so the user can pick between
            // the two print kinds.
            BtnPrint.ButtonStyle = BarButtonStyle.DropDown;
            BtnPrint.DropDownControl = PrintMenu;
            barPrintCheck.ItemClick += BtnPrint_ItemClick3;
            barPrintOut.ItemClick += BtnPrint_ItemClick2;
            BtnPrint.Caption = "打印出货单";
            BtnDelete.Caption = "删除出货单";

            // Each change of focus in the upper grid refills the lower grid from dtSize.
            gvPickDetail.FocusedRowChanged += gvPickDetail_FocusedRowChanged;
            // Closing the warehouse lookup narrows the two personnel lookups to that warehouse.
            pluStockID.plu.LookUpClose += pluStockID_LookUpClose;

            //初始化状态集合
            string strSQL1 = string.Format("SELECT StockID,StockCode,StockName FROM dbo.vwWMS_Stock WHERE CompanyID = '{0}' ", SqlQuote(SysParam.Company));
            // The new column's field name is the key that the lookup-editor block below uses to
            // find it.
            gvPickDetail.Columns.Add(DevColumn.CreateColumn("text", "OutStatus", "出货状态", "OutStatus", 70, 0, 10, true));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "PickStatus", "拣货状态", "PickStatus", 70, 0, 10, true));

            // Warehouses of the login company; the lookup is left unbound when none come back.
            DataTable dtHead = FacPUB.Wordbook.ExecutQuery(strSQL1);
            if (dtHead != null && dtHead.Rows.Count > 0)
            {
                BindPlu(pluStockID.plu, dtHead, "StockID", "StockCode", "StockName", false, false);
                // The default warehouse is the one set at login, so the first search is scoped to
                // it.
                pluStockID.plu.IDValue = SysParam.WmsStockID;
                pluStockID.plu.CodeValue = SysParam.WmsStockCode;
                pluStockID.plu.NameValue = SysParam.WmsStockName;
            }

            //绑定职员
            string strSQL2 = string.Format("SELECT CompanyID, PersonnelID,PersonnelCode,PersonnelName FROM " +
                                "vwWMS_Personnel WHERE CompanyID = '{0}'", SqlQuote(SysParam.Company));
            // Personnel of the whole company, used until a warehouse is picked.
            DataTable dtHead2 = FacPUB.Wordbook.ExecutQuery(strSQL2);
            // Each lookup gets its own copy, so the two editors never share one DataTable.
            BindPlu(pluPPersonnelID.plu, dtHead2.Copy(), "PersonnelID", "PersonnelCode", "PersonnelName", false, true);
            BindPlu(pluCPersonnelID.plu, dtHead2.Copy(), "PersonnelID", "PersonnelCode", "PersonnelName", false, true);

            //加载波次单状态
            string strSQL3 = string.Format(" SELECT StateId AS WaveBillStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_WaveBillStatus' and   AllowUsed = '1' ");
            // Loaded here, but no editor is bound to these statuses.
            DataTable dtWaveBillStatus = FacPUB.Wordbook.ExecutQuery(strSQL3);
            string strSQL4 = string.Format(" SELECT StateId AS PickStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_PickStatus' and   AllowUsed = '1' ");
            DataTable dtPickStatus = FacPUB.Wordbook.ExecutQuery(strSQL4);
            // Status ids are shown in the grid under their state names through a grid lookup
            // editor; with no rows the column keeps showing raw ids.
            if (dtPickStatus != null && dtPickStatus.Rows.Count > 0)
            {
                //拣货状态
                if (gvDetail.Columns["PickStatus"] != null)
                {
                    var itemGridLookUpEdit = new RepositoryItemGridLookUpEdit();
                    // Maps the PickStatus value to the CNStateName text in the lower grid.
                    EWMSComm.SetLookUpEdit(dtPickStatus.Copy(), itemGridLookUpEdit, "PickStatus", "CNStateName", "拣货状态");
                    gvDetail.Columns["PickStatus"].ColumnEdit = itemGridLookUpEdit;
                }
            }
            string strSQL5 = string.Format(" SELECT StateId AS OutStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_OutStatus' and   AllowUsed = '1' ");
            DataTable dtOutStatus = FacPUB.Wordbook.ExecutQuery(strSQL5);
            if (dtOutStatus != null && dtOutStatus.Rows.Count > 0)
            {
                //出货状态
                if (gvPickDetail.Columns["OutStatus"] != null)
                {
                    var itemGridLookUpEdit = new RepositoryItemGridLookUpEdit();
                    // Same mapping for the OutStatus column of the upper grid.
                    EWMSComm.SetLookUpEdit(dtOutStatus.Copy(), itemGridLookUpEdit, "OutStatus", "CNStateName", "出货状态");
                    gvPickDetail.Columns["OutStatus"].ColumnEdit = itemGridLookUpEdit;
                }
            }

            // Carriers come from the state table, and StateType serves as both the ID and the
            // code, so the ID sent to the search is that StateType.
            string strSQL6 = string.Format(" SELECT StateType AS LogisticsID, StateType AS LogisticsCode,CNStateName AS LogisticsName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_LogisticsCode' AND AllowUsed = '1' ");
            DataTable dtLogisticsID = FacPUB.Wordbook.ExecutQuery(strSQL6);
            if (dtLogisticsID != null && dtLogisticsID.Rows.Count > 0)
            {
                BindPlu(pluLogisticsID.plu, dtLogisticsID, "LogisticsID", "LogisticsCode", "LogisticsName", false, true);
            }
            // Grid defaults for both views; the check column is adjusted after this call.
            SetDefaultGridViewOption(gvPickDetail, true, true);
            SetDefaultGridViewOption(gvDetail, true, true);

            // Set after SetDefaultGridViewOption, so this setting wins over anything that call
            // applied; it keeps the selection check box editable.
            gvcPickFlag.OptionsColumn.ReadOnly = false;

            //时间默认为当天
            dtePayStr.EditValue = DateTime.Now.ToString("yyyy-MM-dd");
            dtePayEnd.EditValue = DateTime.Now.ToString("yyyy-MM-dd");
            dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtePayEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            dtePayEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.dtePayStr.Properties).Mask.EditMask = "yyyy-MM-dd";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.dtePayEnd.Properties).Mask.EditMask = "yyyy-MM-dd";
        }


        /// <summary>
        /// Reloads both personnel lookups with only the staff of the chosen warehouse. If the
        /// warehouse is cleared, the lists are left as they were.
        /// </summary>
        private void pluStockID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            if (!string.IsNullOrEmpty(pluStockID.plu.IDValue))
            {
                string strSQL = string.Format("SELECT PersonnelID,PersonnelCode,PersonnelName FROM " +
                                "vwWMS_Personnel WHERE StockID = '{0}'", SqlQuote(pluStockID.plu.IDValue));
                DataTable dtHead = FacPUB.Wordbook.ExecutQuery(strSQL);
                // Separate copies again, so each lookup keeps its own table.
                BindPlu(pluPPersonnelID.plu, dtHead.Copy(), "PersonnelID", "PersonnelCode", "PersonnelName", false, true);
                BindPlu(pluCPersonnelID.plu, dtHead.Copy(), "PersonnelID", "PersonnelCode", "PersonnelName", false, true);
            }
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// Builds the filter values from the editors, calls the GetOutPrintData operation and binds
        /// the result. Values are passed by position, so changing the array order changes which
        /// filter each value lands in.
        /// </summary>
        private void SerachData()
        {
            string StockID = "";
            // An empty warehouse is passed as an empty string, not as the lookup's raw value.
            if (!string.IsNullOrEmpty(pluStockID.plu.IDValue.ToString()))
            {
                StockID = pluStockID.plu.IDValue.ToString();
            }


            // Null start dates become empty strings, so the ToString calls below do not fail and
            // an empty value is sent.
            dtePayStr.EditValue = dtePayStr.EditValue == null ? "" : dtePayStr.EditValue;
            dtePickStr.EditValue = dtePickStr.EditValue == null ? "" : dtePickStr.EditValue;
            dteCheckStr.EditValue = dteCheckStr.EditValue == null ? "" : dteCheckStr.EditValue;

            string CheckEnd = "";
            if (dteCheckEnd.Text.IsNotEmpty())
            {
                // End dates get the last second of the day appended, so the end day itself is
                // included: a text "yyyy-MM-dd" becomes "yyyy-MM-dd 23:59:59".
                CheckEnd = dteCheckEnd.Text.ToString() + " 23:59:59";
            }
            string PickEnd = "";
            if (dtePickEnd.Text.IsNotEmpty())
            {
                PickEnd = dtePickEnd.Text.ToString() + " 23:59:59";
            }
            string PayEnd = "";
            if (dtePayEnd.Text.IsNotEmpty())
            {
                PayEnd = dtePayEnd.Text.ToString() + " 23:59:59";
            }

            //出货单主、子表
            DataSet ds = new DataSet();
            // The result is read from the returned set, not from the empty ds passed in.
            DataSet dsOut = objExpandBase.ExecEspecialOperate2("GetOutPrintData", new string[] { 
                SysParam.Company          ,
                StockID                   ,
                EWMSComm.SF(txtWaveNo.txt.EditValue.ToString()),
                EWMSComm.SF(txtOrderOutNo.txt.EditValue.ToString()),
                EWMSComm.SF(txtBillNo.txt.EditValue.ToString()),
                pluLogisticsID.plu.IDValue.ToString(),
                dtePayStr.EditValue.ToString(),
                PayEnd,
                dtePickStr.EditValue.ToString(),
                PickEnd,
                dteCheckStr.EditValue.ToString(),
                CheckEnd,
                pluPPersonnelID.plu.IDValue,
                pluCPersonnelID.plu.IDValue,
                EWMSComm.SF(txtWaybillCode.txt.EditValue.ToString()),
            }
                , ds);
            if (!FrmEWMS_GeneralBase.IsNull(dsOut))
            {
                // Results are only bound when the out-bill table has rows; otherwise both grids
                // are cleared.
                if (dsOut.Tables[1] != null && dsOut.Tables[1].Rows.Count > 0)
                {
                    // Table 0 holds the size rows for every bill found, and table 1 holds the
                    // bills shown in the upper grid.
                    dtSize = dsOut.Tables[0];
                    dtDetail = dsOut.Tables[1];
                    grdPickDetail.DataSource = dtDetail;
                    gvPickDetail.BestFitColumns();
                    // Called by hand, so the lower grid matches the focused row right after a
                    // search.
                    gvPickDetail_FocusedRowChanged(null, null);
                }
                else
                {
                    grdDetail.DataSource = null;
                    grdPickDetail.DataSource = null;
                }
            }
            else
            {
                grdDetail.DataSource = null;
                grdPickDetail.DataSource = null;
            }
        }
        #endregion

        #region ==主表数据选择时，显示尺码信息==
        /// <summary>
        /// 主表数据选择时，显示尺码信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPickDetail_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Nothing is done while the upper grid is unbound.
            if (grdPickDetail.DataSource != null)
            {
                // Any error while reading the row or filling the lower grid is swallowed, and the
                // lower grid keeps its last content.
                try
                {
                    DataRowView dr = (DataRowView)gvPickDetail.GetFocusedRow();
                    if (dr != null)
                    {
                        // The bill's OrderOutNo is the key that links it to its rows in dtSize.
                        string packNo = dr["OrderOutNo"].ToString();
                        LoadSizeDetail(packNo);
                    }
                    else
                    {
                        //把所有的从表清空，否则会偶尔选中主表后，子表为eache，则不清空子表
                        grdDetail.DataSource = null;
                    }
                }
                catch
                {

                }
            }
        }
        #endregion

        #region 显示尺码
        /// <summary>
        /// Copies the dtSize rows whose OrderOutNo matches into a new table and binds it to the
        /// lower grid. For example, if dtSize holds five rows and two carry the given number, the
        /// lower grid shows those two. With no match or no size data the lower grid is cleared.
        /// </summary>
        private void LoadSizeDetail(string packNo)
        {
            if (dtSize != null && dtSize.Rows.Count > 0)
            {
                DataRow[] drows = dtSize.Select("OrderOutNo = '" + packNo + "'");
                // Clone copies the columns only, so rows are added one by one. Edits in the lower
                // grid then never touch dtSize.
                DataTable dt = dtSize.Clone();
                if (drows.Length > 0)
                {
                    foreach (DataRow drow in drows)
                    {
                        dt.Rows.Add(drow.ItemArray);
                    }
                    grdDetail.DataSource = dt;
                    gvDetail.BestFitColumns();
                }
                else
                {
                    grdDetail.DataSource = null;
                }
            }
            else
            {
                grdDetail.DataSource = null;
            }
        }
        #endregion

        /// <summary>
        /// 查询并刷新页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Refresh simply reruns the search with the current filters.
            grdPickDetail.Focus();
            SerachData();
        }



        #region 出货部分
        /// <summary>
        /// 出库单修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEdit_ItemClick2(object sender, ItemClickEventArgs e)
        {
            // Not wired to any button in this class. It requires checked rows and rejects the
            // batch when any checked row has WaveBillStatus 0.
            if (grdPickDetail.DataSource != null)
            {
                DataTable dt = FrmEWMS_GeneralBase.GetSelectDataForRead(gvPickDetail, dtMaster.DefaultView,
                    "Flag = 1");
                if (FrmEWMS_GeneralBase.IsNull(dt))
                {
                    HKMessageBox.Show("请选择需要生成快递单号的出货单", "操作提示");
                    return;
                }
                // Keeps only checked rows whose wave status is 0; one such row blocks the whole
                // request.
                dt.DefaultView.RowFilter = "Flag = 1 and WaveBillStatus = 0";
                if (dt.DefaultView.Count > 0)
                {
                    HKMessageBox.Show("存在未确认波次状态的单据，不能获取", "操作提示");
                    return;
                }

                // Fetches waybills and then searches again, so the grid shows the new state.
                Bw_DoWork();
                SerachData();
            }
        }

        /// <summary>
        /// Sends the distinct (StockID, PickBillNo) pairs of the checked rows to the
        /// GetWaybillByPickBillNo operation. Errors are shown in a message box and not rethrown.
        /// </summary>
        private void Bw_DoWork()
        {
            try
            {

                if (grdPickDetail.DataSource != null)
                {
                    if (dtMaster != null && dtMaster.Rows.Count > 0)
                    {
                        DataTable dt = FrmEWMS_GeneralBase.GetSelectDataForRead(gvPickDetail, dtMaster.DefaultView,
                       "Flag = 1");
                        if (dt.DefaultView.Count > 0)
                        {
                            DataSet ds = new DataSet();
                            DataView view = dt.DefaultView;
                            // The true argument removes duplicates, so a pick bill shared by
                            // several outbound bills is sent once.
                            ds.Tables.Add(view.ToTable(true, "StockID", "PickBillNo"));
                            DataSet dsResult = objExpandBase.ExecEspecialOperate2("GetWaybillByPickBillNo",
                                new string[] { SysParam.Company }, ds);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_ItemClick2(object sender, ItemClickEventArgs e)
        {
            // Deletes the checked outbound bills, unless any of them has already started picking.
            // Any failure, including SQL errors, is shown as a message.
            try
            {
                if (grdPickDetail.DataSource != null)
                {
                    // This local table is the grid's bound table, not the dtMaster field.
                    DataTable dtMaster = (DataTable)grdPickDetail.DataSource;
                    if (dtMaster != null && dtMaster.Rows.Count > 0)
                    {
                        DataTable dt = FrmEWMS_GeneralBase.GetSelectDataForRead(gvPickDetail, dtMaster.DefaultView,
                           "Flag = 1");
                        if (FrmEWMS_GeneralBase.IsNull(dt))
                        {
                            HKMessageBox.Show("请勾选需要删除的出库单单据", "操作提示");
                            return;
                        }
                        DataView view = dt.DefaultView;
                        DataTable checkdt = view.ToTable();
                        // Joins checked rows to dtSize on both PickBillNo and OrderOutNo to get
                        // each bill's pick status. Distinct collapses the repeats that come from
                        // several size rows of one bill.
                        var query = (from a in checkdt.AsEnumerable().Join(dtSize.AsEnumerable(),
                                    a => new { PickBillNo = a.Field<string>("PickBillNo"), OrderOutNo = a.Field<string>("OrderOutNo") },
                                        b => new { PickBillNo = b.Field<string>("PickBillNo"), OrderOutNo = b.Field<string>("OrderOutNo") },
                                        (a, b) => new { OrderOutNo = a.Field<string>("OrderOutNo"), PickStatus = b.Field<int>("PickStatus") })
                                     select a).Distinct();
                        // Any non-zero pick status blocks the delete; for example, with bills A
                        // and B already picking the message lists "A:B".
                        query = query.Where(m => m.PickStatus != 0);
                        if (query.Count() > 0)
                        {
                            string OrderOutNo = "";
                            foreach (var g in query)
                            {
                                OrderOutNo = OrderOutNo + g.OrderOutNo + ":";
                            }
                            OrderOutNo = OrderOutNo.TrimEnd(':');
                            HKMessageBox.Show("出库单：" + OrderOutNo + " 已开始拣货，不能删除");
                            return;
                        }
                        StringBuilder Str = new StringBuilder();
                        Str.Clear();
                        // One batch: a temp table of the checked bills, then the deletes and
                        // update. The rows come from the view, so only checked rows are included.
                        Str.AppendFormat(@"CREATE TABLE [#tb1]([OrderOutNo] VARCHAR(20) NOT NULL,[StockID] VARCHAR(20) NOT NULL,[CompanyID] VARCHAR(10) NOT NULL)");
                        foreach (DataRowView row in view)
                        {
                            Str.AppendFormat(@"INSERT #tb1( OrderOutNo ,StockID  ,CompanyID) VALUES  ( '{0}' ,  '{1}' , '{2}')",
                                           SqlQuote(row["OrderOutNo"].ToString()),
                                            SqlQuote(row["StockID"].ToString()),
                            SqlQuote(row["CompanyID"].ToString()));
                        }
                        // The server-side query checks pick status again and drops any bill with a
                        // size row above 0. #tbOrder must be filled before the detail rows are
                        // deleted, because it reads OutBillID from those rows; the orders found
                        // are then marked with WmsStatus -3.
                        Str.AppendFormat(@"
							               SELECT * INTO #tb FROM #tb1 a
										   WHERE  NOT EXISTS  (SELECT * FROM EWS_Out_PickBillSize b WHERE a.OrderOutNo = b.OrderOutNo AND a.CompanyID = b.CompanyID AND b.PickStatus > 0 )
										   
                                            SELECT a.OutBillID, a.CompanyID, b.StockID,a.PickBillNo
                                            INTO   #tbOrder
                                            FROM   EWS_Out_PickBillDetail a INNER JOIN #tb b ON b.CompanyID = a.CompanyID   AND b.OrderOutNo = a.OrderOutNo
                                            
											
                                            DELETE a
                                            FROM   EWS_Out_PickBillDetail a INNER JOIN #tb b ON b.CompanyID = a.CompanyID  AND b.OrderOutNo = a.OrderOutNo
                                            
                                            DELETE a
                                            FROM   EWS_Out_PickBillSize a INNER JOIN #tb b ON b.CompanyID = a.CompanyID  AND b.OrderOutNo = a.OrderOutNo
                                            
                                            UPDATE a
                                            SET    a.WmsStatus = -3
                                            FROM   dbo.EWS_Out_OrderMaster a
                                                   INNER JOIN #tbOrder b ON b.OutBillID = a.OutBillID AND b.CompanyID = a.CompanyID AND b.StockID = a.StockID
                                           WHERE 1 = 1
                                            ");
                        // The batch runs as one SQL call, and the search is then repeated to show
                        // the remaining bills.
                        FacPUB.Wordbook.ExecutSql(Str.ToString());
                        SerachData();
                    }
                }
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }

        #region 打印
        /// <summary>
        /// Prints the checked outbound bills with the module template. It stops early when the
        /// printer is unset (-1) or when no template path was resolved.
        /// </summary>
        private void BtnPrint_ItemClick2(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (this.grdPickDetail.DataSource != null)
                {
                    if (IsPrint == -1)
                    {
                        HKMessageBox.Show("未设置拣货打印机", "操作提示");
                        return;
                    }

                    if (PrintName.ToString() == string.Empty)
                    {
                        HKMessageBox.Show("未设置出货单模板", "操作提示");
                        return;
                    }

                    DataTable dt = (DataTable)grdPickDetail.DataSource;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataTable dtChk = FrmEWMS_GeneralBase.GetSelectDataForRead(gvPickDetail, dt.DefaultView,
                       "Flag = 1");
                        if (FrmEWMS_GeneralBase.IsNull(dtChk))
                        {
                            HKMessageBox.Show("请勾选需要打印出库单的单据", "操作提示");
                            return;
                        }
                        DataView view = dtChk.DefaultView;
                        DataTable checkdt = view.ToTable();
                        if (checkdt != null && checkdt.Rows.Count > 0)
                        {
                            // The print job receives the whole dtSize table along with the checked
                            // bills, not only their own size rows.
                            ThreadPrint print = new ThreadPrint();
                            //直接打印
                            print.RunPrint(objBill, checkdt, dtSize, PrintName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                HKMessageBox.Show("错误:" + ex.Message);
            }

        }

        /// <summary>
        /// Connection to the local print client, kept across clicks. It is opened on first use and
        /// reconnected when found closed.
        /// </summary>
        WebSocketSharp.WebSocket ws = null;

        /// <summary>
        /// Handles the print client's replies. Success shows a confirmation; failed or canceled
        /// replies show their message only when it is not empty, and any other status is ignored.
        /// </summary>
        private void Ws_OnMessage(object sender, MessageEventArgs e)
        {
                PrintResponse obj = JsonConvert.DeserializeObject<PrintResponse>(e.Data);
                if (obj.status == "success")
                {
                    HKMessageBox.Show("打印成功!");
                }
                else if ((obj.status == "failed" || obj.status == "canceled") && obj.msg != string.Empty)
                {
                    HKMessageBox.Show(obj.msg);
                }
        }

        /// <summary>
        /// Prints waybills in two passes. When the cloud print setting is on, checked bills that
        /// carry stored print data are sent to the local print client. Any checked bills left over
        /// then go through the local report template, one report per row.
        /// </summary>
        private void BtnPrint_ItemClick3(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (this.grdPickDetail.DataSource != null)
                {
                    //判断是否配置云打印参数
                    DataTable dt = FacPUB.Wordbook.ExecutQuery("SELECT TOP 1 1 FROM SDI_Config WHERE CKey='cloudprintcainiao' AND CValue='1'");
                    // No matching config row skips the cloud pass entirely.
                    if (dt.Rows.Count > 0)
                    {
                        //设置选中的那条数据
                        DataTable dt2 = (DataTable)grdPickDetail.DataSource;
                        DataTable dtChk = FrmEWMS_GeneralBase.GetSelectDataForRead(gvPickDetail, dt2.DefaultView,"Flag = 1");
                        if (FrmEWMS_GeneralBase.IsNull(dtChk))
                        {
                            HKMessageBox.Show("请勾选需要打印电子面单的单据", "操作提示");
                            return;
                        }
                        //取勾选单据的OutBillID
                        if (dtChk.Rows.Count > 0)
                        {
                            List<string> arrOutBillID = new List<string>();
                            for (int i = 0; i < dtChk.Rows.Count; i++)
                            {
                                arrOutBillID.Add(dtChk.Rows[i]["OutBillID"].ToString());
                            }
                            //检查是否已获取打印格式
                            DataTable dt1 = FacPUB.Wordbook.ExecutQuery("SELECT * FROM EWS_Out_OrderMaster WHERE CompanyID='"+ SqlQuote(SysParam.Company) + "' AND OutBillID IN ('"+string.Join("','", arrOutBillID.Select(id => SqlQuote(id))) + "') AND ISCNPrint=1 AND ISNULL(PrintData,'')='' ");
                            // Checked bills flagged for cloud printing but still without print
                            // data block the whole request. The message lists their OrderBillNo
                            // values.
                            if (dt1.Rows.Count > 0)
                            {
                                arrOutBillID.Clear();
                                for (int i = 0; i < dt1.Rows.Count; i++)
                                {
                                    arrOutBillID.Add(dt1.Rows[i]["OrderBillNo"].ToString());
                                }
                                HKMessageBox.Show("订单号[" + string.Join(",", arrOutBillID) + "]未获取到电子面单信息无法打印!");
                                return;
                            }

                            //检查获取打印格式
                            dt1 = FacPUB.Wordbook.ExecutQuery("SELECT * FROM EWS_Out_OrderMaster WHERE CompanyID='" + SqlQuote(SysParam.Company) + "' AND OutBillID IN ('" + string.Join("','", arrOutBillID.Select(id => SqlQuote(id))) + "') AND ISCNPrint=1 AND ISNULL(PrintData,'')<>'' ");

                            // Bills that have print data go to the print client; if there are
                            // none, control falls through to local printing.
                            if (dt1.Rows.Count > 0)
                            {
                                arrOutBillID.Clear();
                                string printserverurl = "";
                                // The server address parameter must be configured, or the cloud
                                // pass stops here.
                                DataTable dt3 = FacPUB.Wordbook.ExecutQuery("SELECT SysParaValue FROM dbo.Sys_ParameterDetail WHERE CompanyID ='" + SqlQuote(SysParam.Company) + "' AND SysParaCode ='BC114' ");
                                if (dt3.Rows.Count > 0)
                                {
                                    printserverurl = dt3.Rows[0]["SysParaValue"].ToString();
                                }
                                else
                                {
                                    HKMessageBox.Show("请先配置电商系统参数【菜鸟云打印服务连接地址】");
                                    return;
                                }
                                //打印客户端的服务访问地址
                                string hostUrl = "ws://127.0.0.1:13528";
                                // The socket and its handler are attached once, so later clicks
                                // reuse the same connection.
                                if (ws == null)
                                {
                                    ws = new WebSocketSharp.WebSocket(hostUrl);
                                    ws.OnMessage += Ws_OnMessage;
                                    ws.Connect();
                                }
                                UserInfo loginUser = new UserInfo { CompanyID = SysParam.Company, UserCode = SysParam.UserCode };
                                //任务对象
                                Task task = new Task();
                                //任务ID标记
                                task.taskID = dt1.Rows[0]["OutBillID"].ToString() + DateTime.Now.ToString("yyyyMMddHHmmssffff");

                                //是否打印预览
                                task.preview = false;
                                //预览类型
                                task.previewType = "pdf";

                                // Builds one document per bill, with the waybill code as the
                                // document ID and the stored PrintData JSON as its content.
                                for (int i = 0; i < dt1.Rows.Count; i++)
                                {
                                    arrOutBillID.Add(dt1.Rows[i]["OutBillID"].ToString());
                                    //打印面单内容数组
                                    Documents document = new Documents();
                                    //面单号，必须和运单号保持一致，请不要自行修改。
                                    document.documentID = dt1.Rows[i]["WaybillCode"].ToString();
                                    //打印单的面单和打印内容
                                    object data = JsonConvert.DeserializeObject<object>(dt1.Rows[i]["PrintData"].ToString());
                                    document.contents.Add(data);
                                    task.documents.Add(document);
                                }
                                //初始化发送打印机对象  
                                PrintRequest printRequest = new PrintRequest
                                {
                                    cmd = "print",
                                    requestID = loginUser.UserCode + DateTime.Now.ToString("yyyyMMddHHmmssffff"),
                                    version = "v1.0",
                                    task = task
                                };
                                //序列化请求打印数据
                                string requestdata = JsonConvert.SerializeObject(printRequest);
                                //将发送数据发送到服务客户端
                                if (ws.ReadyState == WebSocketState.Open)
                                {
                                    // When the socket is not open, this request is not sent. The
                                    // user is told and a reconnect is started, so the next click
                                    // can send it.
                                    ws.Send(requestdata);
                                }
                                else
                                {
                                    HKMessageBox.Show("连接未打开,请检查菜鸟打印组件是否打开");
                                    ws.Connect();
                                }

                                //重置勾选数据
                                DataRow[] drs2 = dt2.Select("Flag = 1 AND OutBillID IN ('" + string.Join("','", arrOutBillID) + "')");
                                // Bills handed to the client are unchecked in the grid table, so
                                // the local pass below only picks rows that are still checked.
                                foreach (DataRow dr in drs2)
                                {
                                    dr["Flag"] = "0";
                                }
                                // When every checked bill went through the cloud pass, nothing is
                                // left for local printing.
                                if (dtChk.Rows.Count == dt1.Rows.Count)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    // Local waybill printing needs a configured printer and template, read in the
                    // constructor.
                    if (IsPrint2 == -1)
                    {
                        HKMessageBox.Show("未设置电子面单打印机", "操作提示");
                        return;
                    }

                    if (PrintName2.ToString() == string.Empty)
                    {
                        HKMessageBox.Show("未设置电子面单模板", "操作提示");
                        return;
                    }
                    // Created once and reused; GetPrint needs it when building the print data.
                    if (objBill2 == null)
                    {
                        objBill2 = new Fac_Bill_1Z2C0STable("EWMS_OutBillCheck");
                        objBill2.InitBill(true);
                    }
                    DataTable dtGrid = (DataTable)grdPickDetail.DataSource;
                    if (dtGrid != null && dtGrid.Rows.Count > 0)
                    {
                        DataTable dtChk = FrmEWMS_GeneralBase.GetSelectDataForRead(gvPickDetail, dtGrid.DefaultView,
                       "Flag = 1");
                        if (FrmEWMS_GeneralBase.IsNull(dtChk))
                        {
                            HKMessageBox.Show("请勾选需要打印电子面单的单据", "操作提示");
                            return;
                        }
                        DataView view = dtChk.DefaultView;
                        DataTable checkdt = view.ToTable();
                        if (checkdt != null && checkdt.Rows.Count > 0)
                        {
                            for (int i = 0; i < checkdt.Rows.Count; i++)
                            {
                                // Each checked row is printed as its own report.
                                PrintCheck(checkdt.Rows[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                HKMessageBox.Show("错误:" + ex.Message);
            }
        }
        #endregion

        #region 运单打印

        /// <summary>
        /// 打印运单
        /// </summary>
        /// <param name="dataRow"></param>
        private void PrintCheck(DataRow dataRow)
        {
            // Fetches one bill's waybill data, loads the waybill template and prints it without a
            // dialog on the printer from GetPrinterName(3). Nothing prints when no data comes
            // back.
            DataSet ds = new DataSet();
            if (dataRow != null)
            {
                string PrinterName = PrintHelper.GetPrinterName(3);
                ds = GetPrint(dataRow["OrderOutNo"].ToString(), dataRow["StockID"].ToString());
                if (!EWMSComm.IsNull(ds))
                {
                    Report repPrint = new Report();
                    repPrint.Load(PrintName2);
                    repPrint.PrintSettings.Printer = PrinterName;
                    // The BarCode1 object, when the template has one, is set to the waybill code
                    // from the first row of table 1.
                    if ((repPrint.FindObject("BarCode1") != null))
                    {
                        ((FastReport.Barcode.BarcodeObject)repPrint.FindObject("BarCode1")).Text = ds.Tables[1].Rows[0]["WaybillCode"].ToString();
                    }
                    repPrint.RegisterData(ds);
                    repPrint.PrintSettings.ShowDialog = false;
                    repPrint.Print();
                }
            }
        }

        /// <summary>
        /// Calls GetCheckData for one outbound bill and reshapes the two returned tables with the
        /// objBill2 master and detail definitions. It returns null when the operation returns
        /// nothing.
        /// </summary>
        private DataSet GetPrint(string OrderOutNo, string StockID)
        {
            // The query uses the warehouse of the row, which the search may have set to another
            // than the login warehouse.
            DataSet dsBill = objExpandBase.ExecEspecialOperate2("GetCheckData", new string[] { SysParam.Company, StockID, OrderOutNo }, null);
            if (!EWMSComm.IsNull(dsBill))
            {
                return PrintHelper.GetPrintDataSet(dsBill.Tables[1], dsBill.Tables[0], null,
                            objBill2.MastTable, objBill2.DetailGetData("EWMS_OutBillCheckDetail"), null);
            }
            else
                return null;
        }

        #endregion

        #region 勾选数据、取消数据
        /// <summary>
        /// 全选数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMAll_Click(object sender, EventArgs e)
        {
            // Checks every row through CheckedAll.
            CheckedAll(true);
        }

        /// <summary>
        /// 取消全选数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMCancle_Click(object sender, EventArgs e)
        {
            // Unchecks every row through CheckedAll.
            CheckedAll(false);
        }

        /// <summary>
        /// Writes the flag into every row of the bound table, including rows hidden by the
        /// auto-filter row, so select-all can also pick rows the user cannot see.
        /// </summary>
        private void CheckedAll(bool flag)
        {
            int count = gvPickDetail.DataRowCount;
            if (grdPickDetail.DataSource != null)
            {
                DataTable dtMaster = (DataTable)grdPickDetail.DataSource;
                if (dtMaster != null)
                {
                    foreach (DataRow row in dtMaster.Rows)
                    {
                        row["Flag"] = flag.ToInt();
                        // Ends the edit of each row so the new Flag value is committed before the
                        // grid is refreshed.
                        row.EndEdit();
                    }

                    // Refreshes the in-place editor, so a check box that is being edited shows the
                    // new value.
                    gvPickDetail.RefreshEditor(true);
                }
            }
        }
        #endregion
    }
}
