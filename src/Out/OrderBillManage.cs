/*
 * Lists the current company's order-pool records for one stock and lets the user act on the rows
 * they tick. SerachData builds a single SQL batch that filters orders by stock, order number,
 * logistics company, pay-time range and missing waybill. The same batch first advances some
 * orders' WmsStatus, then returns the rows, and the status filter is applied only after that. The
 * result view is kept in dvMaster and bound to grdMaster, and moving focus loads that order's
 * lines through LoadDetail. Each toolbar or menu action reads the ticked rows (Flag = 1), checks
 * their status and then updates through SQL or objExpandBase; a successful action re-runs
 * SerachData.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using FrmEWMS.Base;
using FrmPUB;
using FacPUB;
using CommonCls;
using FacBillExpand;

namespace FrmEWMS.Out
{
    public partial class OrderBillManage : FrmEWMS_GeneralBase
    {
        /// <summary>
        /// Created in Form_Load; the waybill fetch and the outbound-notification actions call it,
        /// so it stays null until the form has loaded.
        /// </summary>
        FacExpandBase objExpandBase;

        /// <summary>
        /// Default view of the last non-empty query result and the object bound to grdMaster;
        /// SerachData sets it to null when the query returns no rows, and the selection reads use
        /// it as their source.
        /// </summary>
        DataView dvMaster;

        #region 窗体命令

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderBillManage()
        {
            // Builds the designer controls only; event wiring, lookup binding and default dates
            // are done later in InitControl.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_Load(object sender, EventArgs e)
        {

            // The base load runs first, then the module code and objExpandBase are set, and
            // InitControl runs last.
            base.Form_Load(sender, e);
            //功能代码
            FormModuleCode = "EWMS_OrderBillManage"; 
            //单据头
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");

            // InitControl attaches handlers with +=, so it must run once per form; a second call
            // would make every click run its handler twice.
            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {
            // The base toolbar's standard buttons are reused for this form's operations: only
            // their captions change, and each gets its own handler below.
            BtnAudit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnPost.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            BtnPost.Enabled = true;
            BtnExcel.Enabled = true;

            BtnExcel.Caption = "获取快递单号";
            BtnExcel.ImageIndex = 33;
            BtnEdit.Caption = "修改物流公司";
            BtnAdd.Caption = "设置快递单号";
            BtnPost.Caption = "出库通知";
            BtnAudit.Caption = "搁置订单";
            barMenuAudit.Caption = "搁置订单";
            barCancelAudit.Caption = "重置订单";

            //右键菜单
            barMenuAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barMenuAudit_ItemClick);
            barCancelAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barCancelAudit_ItemClick);

            // Toolbar and menu mapping: Edit changes the logistics company, Audit and the audit
            // menu put orders on hold, cancel-audit resets held orders, Post sends the outbound
            // notice, Add sets a waybill by hand, and Excel fetches waybills.
            BtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnEdit_ItemClick);

            BtnAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnStop_Click);

            BtnPost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOk_Click);

            BtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnAdd_ItemClick2);

            BtnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnGetWayCode_ItemClick);

            // Stocks of the logged-in company; when any exist, the picker's default is the
            // session's WMS stock, and SerachData falls back to that same stock if the picker is
            // cleared.
            string strSql1 = string.Format(@"SELECT StockID,StockCode,StockName FROM dbo.vwWMS_Stock WHERE CompanyID = '{0}' ", SysParam.Company);
            DataTable dt1 = Wordbook.ExecutQuery(strSql1);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                BindPlu(this.pluStockID.plu, dt1, "StockID", "StockCode", "StockName", false, false);
                pluStockID.plu.IDValue = SysParam.WmsStockID;
                pluStockID.plu.CodeValue = SysParam.WmsStockCode;
                pluStockID.plu.NameValue = SysParam.WmsStockName;
            }

            //绑定物流状态GridView
            
            gvMaster.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "WmsStatus", "物流状态", "WmsStatus", 70, 0, 10, true));
            //物流状态
            string WmsStatusSql = string.Format(@" SELECT CAST(StateId AS VARCHAR(10)) AS WmsStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_OrderWmsStatus' and   AllowUsed = '1' ");
            // StateId is cast to text so the picker's IDs and codes are strings; SerachData splits
            // the picker's CodeValue on ';' and quotes each part.
            DataTable dt2 = Wordbook.ExecutQuery(WmsStatusSql);
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                BindPlu(this.pluWmsStatus.plu, dt2, "WmsStatus", "WmsStatus", "CNStateName", false, true);

                //控制物流状态显示,一般有审核的都需要隐藏WmsStatus,这是为了后续改成显示方便单号管理
                if (gvMaster.Columns["WmsStatus"] != null)
                {
                    RepositoryItemGridLookUpEdit riclue = new RepositoryItemGridLookUpEdit();
                    // A copy of the status table goes to the grid editor so that it and the picker
                    // each hold their own table; the grid then shows CNStateName instead of the
                    // raw number.
                    FrmEWMS.Base.EWMSComm.SetLookUpEdit(dt2.Copy(), riclue, "WmsStatus", "CNStateName", "物流状态");
                    gvMaster.Columns["WmsStatus"].ColumnEdit = riclue;
                }
            }

            //绑定物流公司

            string LogisticsSql = string.Format(@" SELECT StateType AS LogisticsID, StateType AS LogisticsCode, CNStateName AS LogisticsName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_LogisticsCode' AND AllowUsed = '1' ");
            // StateType serves as both the ID and the code of a logistics company, and SerachData
            // matches that code against a.LogisticsCode.
            DataTable dt3 = Wordbook.ExecutQuery(LogisticsSql);
            if (dt3 != null && dt3.Rows.Count > 0)
            {
                BindPlu(this.pluLogisticsID.plu, dt3, "LogisticsID", "LogisticsCode", "LogisticsName", false, true);
            }

            //焦点绑定事件
            gvMaster.FocusedRowChanged += new FocusedRowChangedEventHandler(gvMater_FocusedRowChanged);

            FrmEWMS.Base.FrmEWMS_Base.SetDefaultGridViewOption(this.gvMaster, true, true);
            FrmEWMS.Base.FrmEWMS_Base.SetDefaultGridViewOption(this.gvDetail, true, true);
            // The tick column must stay editable because every action selects its rows through
            // Flag = 1; the designer's check editor stores "1" for ticked and "0" for unticked.
            gvcFlag.OptionsColumn.ReadOnly = false;

            //默认当天
            dtePayStr.EditValue = System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            dtePayEnd.EditValue = System.DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            //单据开始日期时间
            this.dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd  HH:mm:ss";
            this.dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            //单据结束日期时间
            this.dtePayEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd  HH:mm:ss";
            this.dtePayEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

            // Mask for typed input in both date editors; the display and edit formats above use
            // the same pattern.
            this.dtePayStr.Properties.Mask.EditMask = "yyyy-MM-dd  HH:mm:ss";
            this.dtePayEnd.Properties.Mask.EditMask = "yyyy-MM-dd  HH:mm:ss";

        }

        /// <summary>
        /// 设置运单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_ItemClick2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every selection action returns silently when the grid has no data source, which is
            // the state SerachData leaves after an empty result.
            if (grdMaster.DataSource != null)
            {
                // Only the ticked rows are taken, read from the grid through dvMaster.
                DataTable dt = GetSelectDataForRead(gvMaster, dvMaster, "Flag = 1");

                if (IsNull(dt))
                {
                    CommonCls.HKMessageBox.Show("请选择单据", "操作提示");
                    return;
                }

                // Entering a waybill by hand applies to exactly one order, so two or more ticked
                // rows stop here.
                if (dt.DefaultView.Count > 1)
                {
                    CommonCls.HKMessageBox.Show("请选择且只能选择一张单据", "操作提示");
                    return;
                }

                // An order already at status 6 (notified) keeps its waybill.
                if (dt.Select("WmsStatus = 6").Length > 0)
                {
                    CommonCls.HKMessageBox.Show(string.Format(FrmEWMS.Base.FrmEWMS_GetRes.GetInfo("OrderBillNotificationSuccessful"), dt.Rows[0]["OrderBillNo"].ToString()), FrmEWMS_GetRes.GetInfo("OperatorTips"));
                    return;

                }

                // The order's key is taken from the first (only) selected row and is placed
                // unquoted in the UPDATE below.
                int OutBillID = Convert.ToInt32(dt.Rows[0]["OutBillID"]);
                string waybillCode = dt.Rows[0]["WaybillCode"].ToString();
                string OrderBillNo = dt.Rows[0]["OrderBillNo"].ToString();

                // An order that already has a waybill is overwritten only after the user confirms
                // with OK; Cancel leaves it unchanged.
                if (CommonCls.Extension.IsNotEmpty(waybillCode))
                {
                    DialogResult result = CommonCls.HKMessageBox.Show("订单号：" + OrderBillNo + "存在运单号：" + waybillCode + ",是否修改运单号", "操作提示",
                                                                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                }
                
                FrmEWMS.Base.WaybillCodeDialog form = new WaybillCodeDialog();


                // Anything but OK from the dialog leaves the order unchanged.
                DialogResult mResult = form.ShowDialog();
                if (DialogResult.OK == mResult)
                {
                    string mCode = form.Value;
                    if (string.IsNullOrEmpty(mCode))
                    {
                        CommonCls.HKMessageBox.Show("请输入快递单号!", "操作提示");
                        return;
                    }
                    StringBuilder strSql = new StringBuilder();
                    strSql.Clear();
                    // Single quotes in the typed code are doubled so it stays one SQL literal,
                    // e.g. A'B is written as A''B.
                    strSql.AppendFormat(@"UPDATE A SET   A.WaybillCode = '{0}'  FROM    dbo.EWS_Out_OrderMaster A
                                          where  A.OutBillID = {1}", mCode.Replace("'", "''"), OutBillID);
                    try
                    {
                        // On success the list is re-queried so the new waybill shows; on an
                        // exception only its message is shown and the grid keeps its old rows.
                        Wordbook.ExecutSql(strSql.ToString());
                        SerachData();

                    }
                    catch (Exception ex)
                    {
                        CommonCls.HKMessageBox.Show(ex.Message);
                    }

                }
                else
                {

                    return;
                }

            }

        }

        #region 事件命令

        #region 拉物流单号 需要调用物流公司接口
        /// <summary>
        /// 获取运单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGetWayCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Fetches waybills for any number of ticked orders, one service call per order; all
            // checks run before any call, so one bad row stops the whole batch.
            if (grdMaster.DataSource != null)
            {
                DataTable dt = GetSelectDataForRead(gvMaster, dvMaster, "Flag = 1");

                if (IsNull(dt))
                {
                    CommonCls.HKMessageBox.Show(FrmEWMS_GetRes.GetInfo("PleaseSelectBill"), FrmEWMS_GetRes.GetInfo("OperatorTips"));
                    return;
                }


                // Any ticked order at status 6 stops the batch; the message names each such order.
                if (dt.Select("WmsStatus = 6").Length > 0)
                {
                    string message = string.Empty;
                    // Collects the offending order numbers as a comma list and trims the trailing
                    // comma, e.g. "A1,A2," becomes "A1,A2".
                    dt.AsEnumerable().Where(item => item["WmsStatus"].ToString().Trim() == "6").ToList().ForEach(item => { message = message + item["OrderBillNo"].ToString().Trim()+","; });
                    CommonCls.HKMessageBox.Show(string.Format("已选单据[{0}]中存在出库通知订单", message.TrimEnd(new char[]{','})),
                                            FrmEWMS_GetRes.GetInfo("OperatorTips"));
                    return;
                }
                //物流公司为空，不能这样操作
                if (dt.Select("isnull(LogisticsCode,'') = ''").Length > 0)
                {
                    string message = string.Empty;
                    dt.AsEnumerable().Where(item => item["LogisticsCode"].ToString().Trim() == "").ToList().ForEach(item => { message = message + item["OrderBillNo"].ToString().Trim()+","; });
                    CommonCls.HKMessageBox.Show(string.Format("已选单据[{0}]中存在物流公司为空的订单", message.TrimEnd(new char[]{','})),
                                            FrmEWMS_GetRes.GetInfo("OperatorTips"));
                    return;
                }

                int OutBillID = 0;
                string rtnstr = string.Empty;
                string message2 = string.Empty;

                string OrderBillNo = string.Empty;

                // Each order is sent separately; "1" means success. Any other text, or null (shown
                // as 获取失败), is added to the message and the loop continues with the next order.
                foreach (DataRow dr in dt.Rows)
                {
                    OutBillID = Convert.ToInt32(dr["OutBillID"]);
                    OrderBillNo = dr["OrderBillNo"].ToString();
                    rtnstr = objExpandBase.ExecEspecialOperate("GetWayBillNoJD", new string[] { SysParam.Company, OutBillID.ToString() });

                    if (rtnstr != "1")
                    {
                        // Example: with orders A and B, where B returns "X", message2 becomes
                        // "订单[B]X;" and order A still gets its waybill.
                        message2 = message2 + "订单[" + OrderBillNo + "]" + (rtnstr ?? "获取失败") + ";";
                    }

                }

                if (!string.IsNullOrEmpty(message2)) CommonCls.HKMessageBox.Show(message2);


                // Refreshes even when some orders failed, so those that succeeded show their new
                // waybill codes.
                SerachData();
            }

        }

        #endregion

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.grdMaster.Focus();
            SerachData();
        }

        /// <summary>
        /// 修改单据物流公司
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Changes the logistics company of every ticked order in one SQL batch, but only if
            // none of them has a waybill yet or is at status 6.
            if (grdMaster.DataSource != null)
            {
                DataTable dt = GetSelectDataForRead(gvMaster, dvMaster, "Flag = 1");

                if (IsNull(dt))
                {
                    CommonCls.HKMessageBox.Show("请选择单据", "操作提示");
                    return;
                }


                // In a DataView filter a comparison with DBNull is not true, so only orders with a
                // non-empty waybill match here. Setting the filter changes only the default view;
                // dt.Rows and dt.Select below still see every selected row.
                dt.DefaultView.RowFilter = "WaybillCode <> ''";
                if (dt.DefaultView.Count > 0)
                {
                    string OrderBillNos = "";
                    foreach (DataRowView dr1 in dt.DefaultView)
                    {
                        // ItemArray[1] works because OrderBillNo is the second column of the
                        // SerachData result, right after Flag.
                        OrderBillNos += dr1.Row.ItemArray[1].ToString() + " ";
                    }

                    CommonCls.HKMessageBox.Show("订单：" + OrderBillNos + "已生成快递单号，不能再次设置物流公司");
                    return;
                }

                if (dt.Select("WmsStatus = 6").Length > 0)
                {
                    CommonCls.HKMessageBox.Show(string.Format(FrmEWMS_GetRes.GetInfo("OrderBillNotificationSuccessful")), FrmEWMS_GetRes.GetInfo("OperatorTips"));
                    return;
                }

                // The dialog returns the chosen code in Value and the display name in Names.
                FrmEWMS.Base.LogisticsCodeDialog logisticsCodeDialog = new FrmEWMS.Base.LogisticsCodeDialog("选择物流公司!", "");
                DialogResult result = logisticsCodeDialog.ShowDialog();
                if (DialogResult.OK == result)
                {
                    string code = logisticsCodeDialog.Value;
                    string name = logisticsCodeDialog.Names;

                    if (string.IsNullOrEmpty(code))
                    {
                        CommonCls.HKMessageBox.Show("请选择物流公司", "操作提示");
                        return;
                    }

                    //更新物流公司
                    StringBuilder strSql = new StringBuilder();
                    strSql.Clear();
                    // The keys of the selected orders go into a temp table and the UPDATE joins it
                    // on OutBillID, CompanyID and StockID. All of this is sent as one batch, so
                    // the temp table lives for exactly that call.
                    strSql.AppendFormat(@"CREATE TABLE #tb1([OutBillID] [int] NOT NULL,[CompanyID] [varchar] (10) ,[StockID] [varchar] (20)) ");
                    foreach (DataRow dr in dt.Rows)
                    {
                        strSql.AppendFormat(@"INSERT #tb1( OutBillID ,CompanyID ,StockID ) VALUES  ( '{0}' ,  '{1}' , '{2}')", dr["OutBillID"], dr["CompanyID"], dr["StockID"]);
                    }
                    // A null name is written as an empty string; quotes in the code and the name
                    // are doubled.
                    strSql.AppendFormat(@"UPDATE A SET   A.LogisticsCode = '{0}', A.LogisticsName = '{1}'  FROM    dbo.EWS_Out_OrderMaster A
                                         INNER JOIN #tb1 B ON B.OutBillID = A.OutBillID AND B.CompanyID = A.CompanyID AND B.StockID = A.StockID", code.Replace("'", "''"), (name ?? "").Replace("'", "''"));
                    try
                    {
                        Wordbook.ExecutSql(strSql.ToString());
                        SerachData();

                    }
                    catch (Exception ex)
                    {
                        CommonCls.HKMessageBox.Show(ex.Message);
                    }

                }
                else
                {

                    return;
                }

            }
        }

        /// <summary>
        /// 搁置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void barMenuAudit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The context menu's hold entry runs the same code as the toolbar hold button.
            btnStop_Click(sender, e);
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void barCancelAudit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The context menu's cancel-audit entry resets held orders.
            btnReSet_Click(sender, e);
        }


        /// <summary>
        /// 查询快递单数据
        /// </summary>
        private void SerachData()
        {
            // Both ends of the pay range are required because they go straight into the WHERE
            // clause.
            if (dtePayStr.EditValue == null || dtePayStr.EditValue.ToString().IsNullOrEmpty())
            {
                CommonCls.HKMessageBox.Show("付款开始时间不能为空", "操作提示");
                dtePayStr.Focus();
                return;
            }

            if (dtePayEnd.EditValue == null || dtePayEnd.EditValue.ToString().IsNullOrEmpty())
            {
                CommonCls.HKMessageBox.Show("付款结束时间不能为空", "操作提示");
                dtePayEnd.Focus();
                return;
            }

            // If the stock picker is cleared, the session's WMS stock is used, so the query is
            // always scoped to one stock.
            string StockID = SysParam.WmsStockID;
            if (!string.IsNullOrEmpty(pluStockID.plu.IDValue.ToString()))
            {
                StockID = pluStockID.plu.IDValue.ToString();
            }

            StringBuilder strSql = new StringBuilder();
            // #tbHave holds the keys and status of every order that passes the filters; the status
            // update and the final SELECT both work from it.
            strSql.AppendFormat(@"SELECT  a.OutBillID, a.StockID, a.CompanyID, a.WmsStatus INTO #tbHave 
                                FROM dbo.EWS_Out_OrderMaster a
                                left JOIN dbo.EWS_Out_OrderReceiverInfo b ON b.OutBillID = a.OutBillID WHERE  a.CompanyID = '{0}' AND a.StockID = '{1}'", SysParam.Company, FrmEWMS_GeneralBase.SF(StockID));
            if (CommonCls.Extension.IsNotEmpty( txtOrderBillNo.txt.Text))
            {
                // Order number is an exact match, not a pattern.
                strSql.AppendFormat(@"  AND a.OrderBillNo = '{0}' ", FrmEWMS_GeneralBase.SF( txtOrderBillNo.txt.Text));
            }
            //物流公司
            if (CommonCls.Extension.IsNotEmpty(pluLogisticsID.plu.IDValue))
            {
                // Several codes joined by ';' become an IN list, e.g. A;B gives ('A','B').
                string logisticsIds = pluLogisticsID.plu.CodeValue.ToString().Replace("'", "''");
                logisticsIds = "('" + logisticsIds.Replace(";", "','") + "')";
                strSql.AppendFormat(@"  AND a.LogisticsCode IN {0} ", logisticsIds);
            } 


            // Both ends of the range are inclusive.
            strSql.AppendFormat(@"  AND a.PayTime >= CAST('{0}' AS DATETIME2) and a.PayTime <=  CAST('{1}' AS DATETIME2) ", FrmEWMS_GeneralBase.SF(dtePayStr.EditValue.ToString()), FrmEWMS_GeneralBase.SF(dtePayEnd.EditValue.ToString()));
            if (chkWay1.Checked)
            {
                // When ticked, only orders with a NULL or empty waybill are kept.
                strSql.AppendFormat(@"  AND ISNULL(a.WaybillCode,'') = ''", pluWmsStatus.plu.IDValue);
            } 
            // Status update on every search, limited to matching orders at status 1 or 2. Status 1
            // becomes 2 when a pick detail row has OutStatus = 1. Next, an order is dropped from
            // #PickNo if any of its pick size rows has PickStatus 0. Every order left there
            // becomes 3, e.g. sizes {1,1} give 3 and {1,0} leave it unchanged.
            strSql.AppendFormat(@"SELECT a.* INTO #tbUpd  FROM  #tbHave  a 
                                 WHERE a.WmsStatus  IN (1,2)
                                 
                                 UPDATE a SET  a.WmsStatus = 2 FROM EWS_Out_OrderMaster a
                                 INNER JOIN #tbUpd b ON b.OutBillID = a.OutBillID AND b.CompanyID = a.CompanyID
                                 INNER JOIN dbo.EWS_Out_PickBillDetail c ON c.OutBillID = a.OutBillID AND c.CompanyID = a.CompanyID
                                 WHERE  a.WmsStatus =1 AND  c.OutStatus = 1
	
                                 SELECT   a.OutBillID,c.PickStatus INTO #PickNo FROM #tbUpd a
                                 INNER JOIN dbo.EWS_Out_PickBillDetail b ON b.OutBillID = a.OutBillID AND b.CompanyID = a.CompanyID
                                 INNER JOIN  dbo.EWS_Out_PickBillSize c ON c.OrderOutNo = b.OrderOutNo AND c.PickBillNo = b.PickBillNo AND c.CompanyID = b.CompanyID
                                 
                                 DELETE FROM #PickNo WHERE OutBillID IN (SELECT DISTINCT OutBillID FROM   #PickNo WHERE  PickStatus = 0)
                                 
                                 UPDATE aa SET aa.WmsStatus = 3 FROM EWS_Out_OrderMaster aa
                                 INNER JOIN #tbUpd bb ON bb.OutBillID = aa.OutBillID AND bb.CompanyID = aa.CompanyID AND bb.StockID = aa.StockID
                                 INNER JOIN #PickNo cc ON cc.OutBillID = aa.OutBillID");

            // Every row comes back with Flag '0', so each refresh clears all ticks. The query
            // reads the master rows after the update above.
            strSql.AppendFormat(@"
                                 SELECT '0'Flag,a.OrderBillNo,a.OutBillID,a.StockID,a.CompanyID,a.WmsStatus,a.LogisticsName,a.ShopNick,b.BuyerName,b.Mobile,b.DetailAddress,a.CreateTime,a.PayTime,a.OrderBillStatus,a.WaybillCode,a.LogisticsCode,extTradeId,a.ShortAddress  FROM
                                 dbo.EWS_Out_OrderMaster a 
                                 INNER JOIN #tbHave c ON c.OutBillID = a.OutBillID AND c.CompanyID = a.CompanyID AND c.StockID = a.StockID
                                 left JOIN dbo.EWS_Out_OrderReceiverInfo b ON b.OutBillID = a.OutBillID  where 1=1 ");
            //获取物流状态 
            if (CommonCls.Extension.IsNotEmpty(pluWmsStatus.plu.IDValue))
            {
                // The status filter is added after the update, so it matches the new statuses; an
                // order that just became 3 no longer shows when only 2 is chosen.
                string ids = pluWmsStatus.plu.CodeValue.ToString().Replace("'", "''");
                ids = "('" + ids.Replace(";", "','") + "')";
                strSql.AppendFormat(@"  and  a.WmsStatus in {0}", ids);
            } 
            DataTable dt = Wordbook.ExecutQuery(strSql.ToString());

            // An empty or null result clears both grids and sets dvMaster to null, so later
            // actions do nothing until a search returns rows.
            if(dt != null && dt.Rows.Count > 0)
            {
                dvMaster = dt.DefaultView;
                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
                // Called directly after rebinding so the detail grid always matches the focused
                // row of the new data.
                gvMater_FocusedRowChanged(null, null);
            }
            else
            {
                dvMaster = null;
                grdMaster.DataSource = dvMaster;
                grdDetail.DataSource = null;

            }
        }

        /// <summary>
        /// 焦点变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMater_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Any exception while reading the focused row or loading its lines is ignored, and the
            // detail grid keeps its previous content.
            if (grdMaster.DataSource != null)
            {
                try
                {
                    DataRowView dr1 = (DataRowView)gvMaster.GetFocusedRow();
                    if (dr1 != null)
                    {
                        // The key is taken from the focused row, not from the ticked rows, so the
                        // detail grid ignores the Flag column.
                        string outbillid = dr1["OutBillID"].ToString();
                        // LoadDetail places it unquoted into its query, so it must be numeric text.
                        LoadDetail(outbillid);
                    }
                    else
                    {
                        grdDetail.DataSource = null;
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 拉表身数据
        /// </summary>
        /// <param name="outBillID"></param>
        private void LoadDetail(string outBillID)
        {
            //拉取表身数据
            string sql = string.Format(@"SELECT f.MaterialCode,f.MaterialName,e.SizeName,a.Qty FROM dbo.EWS_Out_OrderDetail a 
                                         left JOIN dbo.SD_Mat_Size e ON e.SizeID = a.SizeID
                                         left JOIN dbo.SD_Mat_Material f ON f.MaterialID = a.MaterialID where OutBillID = {0}", outBillID );
            // An empty or null result clears the detail grid rather than showing an empty table.
            DataTable dt = Wordbook.ExecutQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                grdDetail.DataSource = dt;
            }
            else
            {
                grdDetail.DataSource = null;
            }


        }

        #endregion

        #endregion



        #region Method

        /// <summary>
        /// Outbound notice: every ticked order must already be at status 5 or 6, or nothing is
        /// sent.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (grdMaster.DataSource != null)
            {
                DataTable dt = GetSelectDataForRead(gvMaster, dvMaster, "Flag = 1");

                if (IsNull(dt))
                {
                    CommonCls.HKMessageBox.Show("请选择单据", "操作提示");
                    return;
                }

                //0已拉入订单数据 1已生成物流单 2已生成拣配单 3已完成配货配齐 5.已出库  6.物流通知 -1 已签收 -99退货 -2取消  -3搁置
                dt.DefaultView.RowFilter = "WmsStatus not in (5,6)";
                if (dt.DefaultView.Count > 0)
                {
                    CommonCls.HKMessageBox.Show("已出库的单据才能进行出库通知", "操作提示");
                    return;
                }
                //物流状态为已出库才能进行通知
                //批量修改
                DataSet ds = new DataSet();
                // The ticked rows go to the service as the only table of a new DataSet, together
                // with company, stock and person.
                ds.Tables.Add(dt);
                DataSet dsHave = objExpandBase.ExecEspecialOperate2("SetOrderWmsState", new string[] { SysParam.Company, SysParam.WmsStockID, SysParam.PersonnelID }, ds);
                if (!IsNull(dsHave))
                {
                    if (dsHave.Tables[0] != null && dsHave.Tables[0].Rows.Count > 0)
                    {
                        // When the first cell of the reply reads "failure", the second cell is
                        // shown and the list is not refreshed; any other reply, or none, leads to
                        // a refresh.
                        if (dsHave.Tables[0].Rows[0][0].ToString() == "failure")
                        {
                            CommonCls.HKMessageBox.Show(dsHave.Tables[0].Rows[0][1].ToString(), "操作提示");
                            return;
                        }
                    }
                }
                SerachData();
            }
        }

        /// <summary>
        /// Puts ticked orders on hold (-3) and removes their pick rows, only from status 0 or 1.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (grdMaster.DataSource != null)
            {
                DataTable dt = GetSelectDataForRead(gvMaster, dvMaster, "Flag = 1");

                if (IsNull(dt))
                {
                    CommonCls.HKMessageBox.Show("请选择单据", "操作提示");
                    return;
                }

                //0已拉入订单数据 1已生成物流单 2已生成拣配单 3已完成配货配齐 5.已出库  6.物流通知 -1 已签收 -99退货 -2取消  -3搁置
                dt.DefaultView.RowFilter = "WmsStatus not in (0,1)";
                if (dt.DefaultView.Count > 0)
                {
                    string OrderBillNos = "";
                    foreach (DataRowView dr1 in dt.DefaultView)
                    {
                        // Same column-position rule as in BtnEdit_ItemClick: index 1 is
                        // OrderBillNo.
                        OrderBillNos += dr1.Row.ItemArray[1].ToString() + " ";
                    }

                    CommonCls.HKMessageBox.Show("订单：" + OrderBillNos + " 不能搁置,物流状态为已确认或者已生成才能搁置");
                    return;

                    
                } 
                //批量修改
                StringBuilder strSql;
                strSql = new StringBuilder();
                strSql.Clear();
                // The whole batch runs in one transaction, and an error inside it rolls back every
                // change.
                strSql.AppendFormat(@"BEGIN TRAN
                                         BEGIN TRY
                                         CREATE TABLE #tb1([OutBillID] [int] NOT NULL,[CompanyID] [varchar] (10) ,[StockID] [varchar] (20)) ");
                foreach (DataRow dr in dt.Rows)
                {
                    strSql.AppendFormat(@"INSERT #tb1( OutBillID ,CompanyID ,StockID ) VALUES  ( '{0}' ,  '{1}' , '{2}')", dr["OutBillID"], dr["CompanyID"], dr["StockID"]);
                }
                // #tb keeps only the orders still at 0 or 1 on the server. Only those with
                // IsCancel = 0 get status -3, but the pick size and pick detail rows of every
                // order in #tb are deleted.
                strSql.AppendFormat(@"    SELECT a.* INTO #tb FROM #tb1 a 
										 INNER JOIN dbo.EWS_Out_OrderMaster b ON b.OutBillID = a.OutBillID AND b.StockID = a.StockID AND b.CompanyID = a.CompanyID
										 WHERE  b.WmsStatus IN(0,1)
										 
										 UPDATE A SET  A.WmsStatus = -3  FROM    dbo.EWS_Out_OrderMaster A
                                         INNER JOIN #tb B ON B.OutBillID = A.OutBillID AND B.CompanyID = A.CompanyID AND B.StockID = A.StockID WHERE   a.IsCancel = 0
                                         
                                         DELETE a FROM  dbo.EWS_Out_PickBillSize a 
                                         INNER JOIN EWS_Out_PickBillDetail c ON c.OrderOutNo = a.OrderOutNo AND c.PickBillNo = a.PickBillNo AND c.CompanyID = a.CompanyID
                                         INNER JOIN #tb b ON  b.OutBillID = c.OutBillID AND b.CompanyID = c.CompanyID AND b.OutBillID = c.OutBillID
                                         
                                         
                                         DELETE a  FROM dbo.EWS_Out_PickBillDetail a
                                         INNER JOIN #tb b ON b.OutBillID = a.OutBillID AND b.CompanyID = a.CompanyID
                                         COMMIT TRAN
                                                END TRY
                                                BEGIN CATCH
                                                ROLLBACK TRAN
                                                END CATCH
                                         ");
                try
                {
                    Wordbook.ExecutSql(strSql.ToString());
                    SerachData();
                    


                }
                catch (Exception ex)
                {
                    CommonCls.HKMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns held orders to status 0; every ticked order must be at -3.
        /// </summary>
        private void btnReSet_Click(object sender, EventArgs e)
        {
            if (grdMaster.DataSource != null)
            {
                DataTable dt = GetSelectDataForRead(gvMaster, dvMaster, "Flag = 1");

                if (IsNull(dt))
                {
                    CommonCls.HKMessageBox.Show("请选择单据", "操作提示");
                    return;
                }

                //0已拉入订单数据 1已生成物流单 2已生成拣配单 3已完成配货配齐 5.已出库  6.物流通知 -1 已签收 -99退货 -2取消  -3搁置
                dt.DefaultView.RowFilter = "WmsStatus <> -3";
                if (dt.DefaultView.Count > 0)
                {
                    string OrderBillNos = "";
                    foreach (DataRowView dr1 in dt.DefaultView)
                    {
                        OrderBillNos += dr1.Row.ItemArray[1].ToString() + " ";
                    }

                    CommonCls.HKMessageBox.Show("订单：" + OrderBillNos + "不是未搁置状态，不能重置");
                    return;
                }
                //批量修改
                StringBuilder strSql;
                strSql = new StringBuilder();
                strSql.Clear();
                strSql.AppendFormat(@"CREATE TABLE #tb1([OutBillID] [int] NOT NULL,[CompanyID] [varchar] (10) ,[StockID] [varchar] (20)) ");
                foreach (DataRow dr in dt.Rows)
                {
                    strSql.AppendFormat(@"INSERT #tb1( OutBillID ,CompanyID ,StockID ) VALUES  ( '{0}' ,  '{1}' , '{2}')", dr["OutBillID"], dr["CompanyID"], dr["StockID"]);
                }
                // The server again requires -3 and IsCancel = 0. Pick rows deleted when the order
                // was put on hold are not rebuilt here.
                strSql.AppendFormat(@"UPDATE A SET  A.WmsStatus = 0  FROM    dbo.EWS_Out_OrderMaster A
                                         INNER JOIN #tb1 B ON B.OutBillID = A.OutBillID AND B.CompanyID = A.CompanyID AND B.StockID = A.StockID
                                         where WmsStatus = -3   and  a.IsCancel = 0" );
                try
                {
                    Wordbook.ExecutSql(strSql.ToString());
                    SerachData();

                }
                catch (Exception ex)
                {
                    CommonCls.HKMessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
        /// <summary>
        /// Ticks every row of the current master view.
        /// </summary>
        private void btnMAll_Click(object sender, EventArgs e)
        {
            CheckedAll(true);
        }
        /// <summary>
        /// Clears the tick on every row of the current master view.
        /// </summary>
        private void btnMCancle_Click(object sender, EventArgs e)
        {
            CheckedAll(false);
        }
        /// <summary>
        /// Writes flag.ToInt() into Flag on each row of the bound view, so the Flag = 1 filter in
        /// the actions then picks all rows or none.
        /// </summary>
        private void CheckedAll(bool flag)
        {
            if (grdMaster.DataSource != null)
            {
                // This local reads the view back from the grid and hides the field of the same
                // name; after SerachData both refer to the same view.
                DataView dvMaster = (DataView)grdMaster.DataSource;
                if (dvMaster != null)
                {
                    foreach (DataRowView dr in dvMaster)
                    {
                        dr["Flag"] = flag.ToInt();
                    }
                }
            }
        }
    }
}
