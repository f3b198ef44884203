/*
 * Drives the creation of pick work orders for a stock. The user sets filters on the first tab,
 * either by hand or by loading a saved template. btnCreateBill_Click packs them into the one-row
 * dtPickTaskPara and runs the server operation PickBillCreate on a BackgroundWorker. The completed
 * handler takes the returned wave bill number and calls PickBill, which fills the hot, single and
 * multi grids and the shared dtdetail, dtout and dtMaster tables. Detail, print, preview, confirm
 * and cancel all read those tables. Printing is only allowed once the wave's status row has been
 * set to '1' by btnEnter_Click. Templates are stored as MagSetTable XML in WMS_Set_Config rows
 * with Type 0.
 */
using System.ComponentModel;
using System.Data; using System.Linq;
using System;
using System.Text;
using System.Windows.Forms;
using FacPUB;
using CommonCls;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using FrmEWMS.Base;
using FrmEWMS.UC;
using FrmPUB;
using FacBill;
using WebSocketSharp;
using System.IO;
using HK.Controls.LookUpControl;
using System.Xml.Linq;
using System.Runtime.Remoting.Messaging;
using Newtonsoft.Json;
using FacBillExpand;
using FastReport;
using LanguageResource;

namespace FrmEWMS.Out
{
    public partial class PickBillCreate : FrmEWMS.Base.FrmEWMS_Base
    {
        /// <summary>
        /// Its MastTable gives the column layout for pick bill preview and print data sets. It is
        /// built once in InitControl under the key EWMS_PickBillCreate.
        /// </summary>
        Fac_Bill_1Table objBill; //打印的波次列表
        /// <summary>
        /// Its MastTable and DetailTable shape the out-bill preview data set. It is also passed to
        /// ThreadPrint when printing.
        /// </summary>
        Fac_Bill_2Table objBill2;//出货单打印
        /// <summary>
        /// Runs the named server operations this form calls: PickBillCreate, GetPickPrintData and
        /// GetWayBillNoJD, each with a string-array parameter list.
        /// </summary>
        FacExpandBase objExpandBase;

        #region 初始化控件
        /// <summary>
        /// Builds the designer controls first, because InitControl binds lookups, sets grid columns
        /// and wires handlers on those controls.
        /// </summary>
        public PickBillCreate()
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Builds the form in the same two steps as the parameterless constructor.
        /// </summary>
        public PickBillCreate(string moduleCode)
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            //解除跨线程检测
            CheckForIllegalCrossThreadCalls = false;

            if (objBill == null)
            {
                objBill = new Fac_Bill_1Table("EWMS_PickBillCreate");
                objBill.InitBill(true);
            }
            // A new instance is created on every call, unlike the two print definitions, which are
            // only built while still null.
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");
            if (objBill2 == null)
            {
                objBill2 = new Fac_Bill_2Table("OutBillNoManage");
                objBill2.InitBill(true);
            }
            //检测拣货单打印机，打印模板
            IsPrint = PrintHelper.CheckPrinter(0);
            // PrintModel is used twice. First it holds the pick template name (index 0), which
            // resolves PrintName. Then it is overwritten with the out-bill template name (index
            // 2), which resolves PrintName2. An empty name leaves the matching file name empty,
            // and btnPrint and btnPreview then report the template as not configured.
            PrintModel = PrintHelper.CheckModelName(0);

            //如果拣货单打印模板名称不为空，获取拣货单文件名
            if (PrintModel.IsNotEmpty())
            {
                PrintName = PrintHelper.GetConfigFullFileName("EWMS_PickBillCreate", PrintModel);
            }

            PrintModel = PrintHelper.CheckModelName(2);

            //如果出货单打印模板名称不为空，获取出货单文件名
            if (PrintModel.IsNotEmpty())
            {
                PrintName2 = PrintHelper.GetConfigFullFileName("OutBillNoManage", PrintModel);
            }

            // Hidden, and btnCreateBill_Click always sends MaterialID as an empty string, so no
            // material filter reaches the server from this form.
            pluMaterialID.Visible = false;

            // The wave number and wave status boxes are filled only by code: PickBill,
            // btnEnter_Click, btnCancle_Click and DataClear.
            txtWave.txt.Properties.ReadOnly = true;
            txtOK.txt.Properties.ReadOnly = true;

            // MagSetTable holds one KeyCode/KeyValue pair per child control of each top-level
            // panel. SaveMagSet fills it and LoadTempte reads it. The keys are control names, so
            // renaming a designer control cuts it off from templates saved earlier.
            MagSetTable.Columns.Add("KeyCode", typeof(string));
            MagSetTable.Columns.Add("KeyValue", typeof(string));
            // Choosing a stock rebinds both subarea lookups for that stock and clears the subarea
            // and storer entries, so that a choice from the previous stock is not sent.
            pluStockID.plu.LookUpClose += new UCLookUpBase.LookUpClosed(pluStockID_LookUpClose);

            // Replaces the designer's fixed dates with today's whole day, from 00:00:00 to
            // 23:59:59. These editors are ignored at creation time whenever IsChkAll is checked.
            dtePayStr.EditValue = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            dtePayEnd.EditValue = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtePayEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            dtePayEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

            dtePayStr.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            dtePayEnd.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";

            // The three result grids get extra option flags that the detail and shortage grids do
            // not. The meaning of those flags is defined in the base form.
            SetDefaultGridViewOption(gvHot, true, true);
            SetDefaultGridViewOption(gvMul, true, true);
            SetDefaultGridViewOption(gvSingle, true, true);
            SetDefaultGridViewOption(gvDetail);
            SetDefaultGridViewOption(gvNoOrder);

            // The check columns stay editable so the user can tick bills. ReturnPrint later
            // selects rows whose Flag equals the checked value "1".
            gvcChk1.OptionsColumn.ReadOnly = false;
            gvcChk2.OptionsColumn.ReadOnly = false;
            gvcChk3.OptionsColumn.ReadOnly = false;
            // The detail footer sums the quantity column with no decimals. For example, lines of
            // 2, 3 and 5 show 10.
            gvcDqty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvcDqty.SummaryItem.DisplayFormat = "{0:n0}";

            StringBuilder sb = new StringBuilder();
            // Four SELECT statements are batched into one text, and each returns one result table
            // in order: pick subareas, logistics codes, stocks and shop nicks. The subarea list
            // here uses the default WmsStockID, not the stock picker.
            sb.AppendFormat(" SELECT SubAreaID, SubAreaCode, SubAreaName FROM Wms_Bas_SubArea WHERE CompanyID = '{0}' AND StockID = '{1}' AND AllowUsed = 1 AND AllowEPick = 1", SysParam.Company, SysParam.WmsStockID);  //获取拣货区信息
            sb.AppendFormat(" SELECT StateType AS LogisticsID, StateType AS LogisticsCode,CNStateName AS LogisticsName FROM Sys_State WHERE StateFixFlag = 'EWS_LogisticsCode' AND AllowUsed = '1' ");
            sb.AppendFormat(" SELECT StockID,StockCode,StockName FROM vwWMS_Stock WHERE CompanyID = '{0}' ", SysParam.Company, SysParam.WmsStockID);  //获取仓库信息
            // The shop list is the distinct, non-empty ShopNick values from orders paid in the
            // last month. The nick serves as the lookup's ID, code and name alike.
            sb.AppendFormat(" SELECT distinct ShopNick FROM EWS_Out_OrderMaster WHERE CompanyID = '{0}'  AND ISNULL(ShopNick,'') <>''  AND   PayTime >= '{1}' AND PayTime <= '{2}'", SysParam.Company, DateTime.Now.AddMonths(-1), DateTime.Now);
            // The batch passes through string.Format a second time with a single empty argument. A
            // literal brace in the SQL would therefore be read as a format placeholder.
            DataSet ds = FacPUB.Wordbook.ExecutQueryForDS(string.Format(sb.ToString(), ""));
            if (ds != null && ds.Tables.Count > 0)
            {
                // Each lookup is bound only when its table exists and has rows. An empty result
                // leaves that lookup unbound instead of binding an empty list.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) //拣货区信息
                {
                    BindPlu(pluHotSubareaID.plu, ds.Tables[0], "SubAreaID", "SubAreaCode", "SubAreaName", false, true);
                    BindPlu(pluSubareaID.plu, ds.Tables[0], "SubAreaID", "SubAreaCode", "SubAreaName", false, true);
                }

                if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0) //物流公司信息
                {
                    BindPlu(pluLogisticsID.plu, ds.Tables[1], "LogisticsID", "LogisticsCode", "LogisticsName", false, true);
                }

                if (ds.Tables.Count > 2 && ds.Tables[2].Rows.Count > 0) //仓库信息
                {
                    BindPlu(pluStockID.plu, ds.Tables[2], "StockID", "StockCode", "StockName", false, false);
                }

                if (ds.Tables.Count > 3 && ds.Tables[3].Rows.Count > 0) //店铺信息
                {
                    BindPlu(pluShopID.plu, ds.Tables[3], "ShopNick", "ShopNick", "ShopNick", false, true);
                } 
            }
            // Loads the template list and wires template loading to the template picker.
            InitControlTempID();
            NumberFormate(txtHotSKUQty.txt);
            NumberFormate(txtSingleBillQty.txt);
            NumberFormate(txtMulBillQty.txt);
            // These handlers are wired in code rather than in the designer. Grid clicks and focus
            // changes both lead to BindDetail, so the detail grid follows whichever bill row was
            // last clicked or focused.
            this.btnCancle.Click += btnCancle_Click;
            this.btnEnter.Click += btnEnter_Click;
            btnPreview.Click += new EventHandler(btnPreview_Click);
            btnPrint.Click += new EventHandler(btnPrint_Click);
            this.grdHot.Click += new EventHandler(grdHot_Click);
            this.grdMul.Click += new EventHandler(grdMul_Click);
            this.grdSingle.Click += new EventHandler(grdSingle_Click);
            gvHot.FocusedRowChanged += gvHot_FocusedRowChanged;
            gvSingle.FocusedRowChanged += gvSingle_FocusedRowChanged;
            gvMul.FocusedRowChanged += gvMul_FocusedRowChanged;
            // Restores the two check boxes from the user preferences that btnCreateBill_Click
            // saves on every click.
            chkIsGetWayCodeAuto.Checked = UserPre.GetBoolean(UserPre.Pre.IsGetWayCodeAuto);
            chkPrintOutBill.Checked = UserPre.GetBoolean(UserPre.Pre.IsSimpleBillNeedPrint); ;
        }

        /// <summary>
        /// Reruns a four-statement batch with the picked stock ID in the subarea query. The IDValue
        /// is passed through SqlText to double its quotes.
        /// </summary>
        private void pluStockID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT  SubAreaID, SubAreaCode, SubAreaName FROM Wms_Bas_SubArea WHERE CompanyID = '{0}' AND StockID = '{1}' AND AllowUsed = 1 AND AllowEPick = 1", SysParam.Company, SqlText(pluStockID.plu.IDValue));  //获取拣货区信息
            sb.AppendFormat(@"SELECT a.VendCustID LogisticsID,a.VendCustCode LogisticsCode,a.ShortName LogisticsName
                           FROM dbo.vwSD_VendorManerage a
                           WHERE a.CompanyID = '{0}'
                           AND a.VendProperty LIKE '%4%'
                           AND a.AllowUsed = 1 ", SysParam.Company, SqlText(pluStockID.plu.IDValue));
            sb.AppendFormat("SELECT StockID,StockCode,StockName FROM dbo.vwWMS_Stock WHERE CompanyID = '{0}' ", SysParam.Company);
            sb.AppendFormat(@"SELECT  ShopID,ShopCode,ShopName FROM dbo.Bas_Shop WHERE CompanyID = '{0}' AND AllowUsed = '1' AND ShopType = 1  ", SysParam.Company);
            DataSet ds = FacPUB.Wordbook.ExecutQueryForDS(string.Format(sb.ToString(), ""));
            // Only the first result table, the subareas, is used here. It is bound even when
            // empty, which leaves both subarea lookups with no choices for a stock that has no
            // pick subareas.
            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables.Count > 0) //拣货区信息
                {
                    BindPlu(pluHotSubareaID.plu, ds.Tables[0], "SubAreaID", "SubAreaCode", "SubAreaName", false, true);
                    BindPlu(pluSubareaID.plu, ds.Tables[0], "SubAreaID", "SubAreaCode", "SubAreaName", false, true);
                    // Cleared after rebinding, so neither the hot section nor the general section
                    // keeps a subarea or storer that belonged to the previous stock.
                    pluHotSubareaID.plu.ClearEditValue();
                    txtHotStorer.txt.Text = "";
                    pluSubareaID.plu.ClearEditValue();
                    txtStorer.txt.Text = "";

                }
              
        
            }
        }

        /// <summary>
        /// 条件模板下拉
        /// </summary>
        private void InitControlTempID()
        {
            // Templates are WMS_Set_Config rows with Type '0'. TypeName serves as the lookup's ID,
            // code and name, and LoadTempte and GetTempID look templates up by it.
            string sql = string.Format(@"SELECT TypeName FROM WMS_Set_Config WHERE CompanyID ='{0}' AND Type = '0'", SysParam.Company);
            var dt = FacPUB.Wordbook.ExecutQuery(sql);
         
            if (dt != null)
            {
                BindPlu(pluTempID.plu, dt, "TypeName", "TypeName", "TypeName", false, false);
                // Closing the template picker loads the chosen template into the filter controls.
                pluTempID.plu.LookUpClose += Plu_LookUpClose;
            }
        }

        private void Plu_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            // IDValue is the template's TypeName. LoadTempte returns at once when it is empty.
            LoadTempte(pluTempID.plu.IDValue);

        }
        #endregion

        #region 数目行数改变

        /// <summary>
        /// Raised by both user navigation and data binding. Each time, the detail grid shows the
        /// lines of the newly focused single-item bill.
        /// </summary>
        private void gvSingle_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (grdSingle.DataSource != null)
            {
                DataRow item = gvSingle.GetFocusedDataRow();
                if (item != null)
                {
                    BindDetail(item);

                }
            }
        }

        /// <summary>
        /// Same as the single-item handler, for the hot grid.
        /// </summary>
        private void gvHot_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (grdHot.DataSource != null)
            {
                DataRow item = gvHot.GetFocusedDataRow();
                if (item != null)
                {
                    BindDetail(item);

                }
            }
        }

        /// <summary>
        /// Same as the single-item handler, for the multi-item grid.
        /// </summary>
        private void gvMul_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (grdMul.DataSource != null)
            {
                DataRow item = gvMul.GetFocusedDataRow();
                if (item != null)
                {
                    BindDetail(item);

                }
            }
        }


        #endregion
        //选择类型触发事件
        private void chkHot_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the group's expansion on each change rather than copying Checked. The box and
            // the group both start checked and expanded, so unchecked means collapsed as long as
            // every change raises exactly one event.
            lcgBP.Expanded = !lcgBP.Expanded;
        }

        private void chkSingle_CheckedChanged(object sender, EventArgs e)
        {
            lcgDanPin.Expanded = !lcgDanPin.Expanded;
        }

        private void chkMul_CheckedChanged(object sender, EventArgs e)
        {
            lcgDuoJian.Expanded = !lcgDuoJian.Expanded;
        }

        #region 生成拣货工单
        /// <summary>
        /// Saves the two print preferences and picks the stock. It clears old results, validates
        /// that at least one order type is chosen with a positive count, and fills the one-row
        /// parameter table. Creation then starts on a worker whose completed handler shows the
        /// outcome.
        /// </summary>
        private void btnCreateBill_Click(object sender, EventArgs e)
        {
            // Saved before validation, so even a click rejected below keeps these two check box
            // choices for the next session.
            UserPre.SaveValue(UserPre.Pre.IsSimpleBillNeedPrint, chkPrintOutBill.Checked);
            UserPre.SaveValue(UserPre.Pre.IsGetWayCodeAuto, chkIsGetWayCodeAuto.Checked);

            // stockid changes only when the picker has a value. Otherwise it keeps the last picked
            // stock, or SysParam.WmsStockID on the first run. Later wave queries and cancellation
            // filter on this field.
            if (!string.IsNullOrEmpty(pluStockID.plu.IDValue.ToString()))
            {
                stockid = pluStockID.plu.IDValue.ToString();
            }

            // Runs before validation, so a rejected click still empties the result grids and the
            // wave number.
            DataClear();

            #region 判断条件是否为空
            if (!chkHot.Checked && !chkSingle.Checked && !chkMul.Checked)
            {
                HKMessageBox.Show("请勾选至少一种工单类型", "操作提示");
                return;
            }
            if (chkHot.Checked)
            {
                if (txtHotSKUQty.txt.EditValue.ToString().IsNullOrEmpty())
                {
                    HKMessageBox.Show("爆款工单SKU数量必须大于0", "操作提示");
                    return;
                }
                else
                {
                    // Convert.ToInt32 accepts "20" and rejects "0" or "-5" with the message.
                    // Non-numeric text such as "2a" throws FormatException instead of showing the
                    // message.
                    if (!(Convert.ToInt32(txtHotSKUQty.txt.EditValue) > 0))
                    {
                        HKMessageBox.Show("爆款工单SKU数量必须大于0", "操作提示");
                        return;
                    }
                }
            }

            if (chkSingle.Checked)
            {
                if (txtSingleBillQty.txt.EditValue.ToString().IsNullOrEmpty())
                {
                    HKMessageBox.Show("单件工单订单数量必须大于0", "操作提示");
                    return;
                }
                else
                {
                    if (!(Convert.ToInt32(txtSingleBillQty.txt.EditValue) > 0))
                    {
                        HKMessageBox.Show("单件工单订单数量必须大于0", "操作提示");
                        return;
                    }
                }
            }

            if (chkMul.Checked)
            {
                if (txtMulBillQty.txt.EditValue.ToString().IsNullOrEmpty())
                {
                    HKMessageBox.Show("多件工单订单数量必须大于0", "操作提示");
                    return;
                }
                else
                {
                    if (!(Convert.ToInt32(txtMulBillQty.txt.EditValue) > 0))
                    {
                        HKMessageBox.Show("多件工单订单数量必须大于0", "操作提示");
                        return;
                    }
                }
            }

            #endregion
            // Ensures the table's columns exist and empties it, so the server always receives
            // exactly one parameter row.
            CreatePickBillTable();

            DataRow dr = dtPickTaskPara.NewRow();
            dr["IsHot"] = (chkHot.Checked) ? 1 : 0;
            dr["IsSingle"] = (chkSingle.Checked) ? 1 : 0;
            dr["IsMul"] = (chkMul.Checked) ? 1 : 0;
            // When a count box is empty its column stays DBNull. That can only happen for an order
            // type that was not checked, because checked types were validated above.
            if (txtHotSKUQty.txt.EditValue.ToString().IsNotEmpty())
            {
                dr["HotSKUQty"] = txtHotSKUQty.txt.EditValue;
            }
            dr["HotSubareaID"] = pluHotSubareaID.plu.IDValue;
            // A typed storer replaces the subarea. For example, with storer A01 and any subarea
            // chosen, HotPickStorerID is A01 and HotSubareaID is sent as an empty string.
            if (txtHotStorer.txt.EditValue.ToString().IsNotEmpty())
            {
                dr["HotPickStorerID"] = txtHotStorer.txt.EditValue;
                dr["HotSubareaID"] = "";
            }
            dr["HotSKUCode"] = txtHotSKUCode.txt.EditValue;

            if (txtSingleBillQty.txt.EditValue.ToString().IsNotEmpty())
            {
                dr["SingleBillQty"] = txtSingleBillQty.txt.EditValue;
            }
            if (txtMulBillQty.txt.EditValue.ToString().IsNotEmpty())
            {
                dr["MulBillQty"] = txtMulBillQty.txt.EditValue;
            }

            dr["StockID"] = pluStockID.plu.IDValue;
            dr["SubareaID"] = pluSubareaID.plu.IDValue;
            // Same rule for the general section: StorerID wins, and SubareaID is blanked.
            if (txtStorer.txt.EditValue.ToString().IsNotEmpty())
            {
                dr["StorerID"] = txtStorer.txt.EditValue;
                dr["SubareaID"] = "";
            }
            // With IsChkAll checked, the pay-time window becomes the last 12 months up to now and
            // the date editors are ignored. IsAll also tells the server which mode was used.
            if (IsChkAll.Checked)
            {
                dr["DtePayStr"] = DateTime.Now.AddMonths(-12).ToString();
                dr["DtePayEnd"] = DateTime.Now.ToString();
            }
            else
            {
                dr["DtePayStr"] = dtePayStr.EditValue;
                dr["DtePayEnd"] = dtePayEnd.EditValue;
            }
            dr["IsAll"] = (IsChkAll.Checked) ? 1 : 0;
            dr["ShopID"] = pluShopID.plu.IDValue;
            dr["LogisticsID"] = pluLogisticsID.plu.IDValue;
            dr["BillNo"] = txtBillNo.txt.EditValue;
            dr["SKUCode"] = txtSKUCode.txt.EditValue;
            dr["MaterialID"] = "";
            dr.EndEdit();
            dtPickTaskPara.Rows.Add(dr);

            lblMsg.Text = "工单制作中，请稍后...";
            // Each click gets its own worker. Bw_CreateData reads dtPickTaskPara and stockid, and
            // writes the dsResult field for the completed handler.
            System.ComponentModel.BackgroundWorker bwKeys = new System.ComponentModel.BackgroundWorker();
            bwKeys.WorkerSupportsCancellation = true;
            bwKeys.DoWork += new System.ComponentModel.DoWorkEventHandler(Bw_CreateData);
            bwKeys.RunWorkerCompleted += Bw1_RunWorkerCompleted;
            // Creation runs on a worker. SetBtnState(false) here sets Cflag, which blocks closing
            // and a second click until the completed handler resets it.
            SetBtnState(false);
            bwKeys.RunWorkerAsync(this);
        }


        /// <summary>
        /// Raised on the thread that started the worker, here the UI thread, so it can update
        /// controls and call the database in sequence.
        /// </summary>
        private void Bw1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this == null) return;
            // Runs first, so the buttons come back and closing is unblocked whatever the result
            // turns out to be.
            SetBtnState(true);
            lblMsg.Text = "工单制作结束";
            if (!IsNull(dsResult))
            {
                if (dsResult != null && dsResult.Tables[0].Rows.Count > 0)
                {
                    // The first cell of the first result table is taken as the wave bill number
                    // for this run.
                    string wavebillno = dsResult.Tables[0].Rows[0][0].ToString();
                    // Loads the grids and the print tables before the success check, so on success
                    // they are already shown on the results tab.
                    PickBill(wavebillno);

                    // Success means at least one pick bill master row exists for this wave,
                    // company and stock. A wave number with no pick bills counts as nothing
                    // created.
                    var dtCheckOrder = FacPUB.Wordbook.ExecutQuery(string.Format("SELECT TOP 1 1 FROM dbo.EWS_Out_PickBillMaster WHERE WaveBillNo = '{0}' AND CompanyID = '{1}' AND StockID = '{2}'", SqlText(wavebillno), SysParam.Company, SqlText(stockid)));
                    if (dtCheckOrder != null && dtCheckOrder.Rows.Count > 0)
                    {
                        HKMessageBox.Show("生成拣货工单成功");
                        txtOK.txt.EditValue = "未确认";

                        // Orders short of stock can exist even when bills were made. The user
                        // chooses between the shortage tab and the results tab, and both paths end
                        // here.
                        DataTable dt = GetNoData(dsResult);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            grdNoOrder.DataSource = dt;
                            DialogResult dr = HKMessageBox.Show(string.Format("是否查看库存不足订单"), "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (dr == DialogResult.Yes)
                            {
                                xtraTabControl1.SelectedTabPage = xtraTabPage3;
                            }
                            else
                            {
                                xtraTabControl1.SelectedTabPage = xtraTabPage2;
                            }
                            return;

                        }
                        else
                        {
                            xtraTabControl1.SelectedTabPage = xtraTabPage2;
                        }


                    }
                    else
                    {
                        // No pick bills were made. The grids are cleared, the user sees either the
                        // all-short message or no matching orders, and the wave master row is
                        // deleted so an empty wave is not left behind.
                        DataClear();
                        DataTable dt = GetNoData(dsResult);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            HKMessageBox.Show("当前条件所有订单库存不足", "操作提示");
                            xtraTabControl1.SelectedTabPage = xtraTabPage3;
                            grdNoOrder.DataSource = dt;
                        }
                        else
                        {
                            HKMessageBox.Show("没有符合当前条件的订单", "操作提示");
                        }
                        string sql = "";
                        sql = string.Format(@"delete dbo.EWS_Out_WaveBillMaster WHERE WaveBillNo = '{0}' AND CompanyID = '{1}' AND StockID = '{2}';
                                       ", SqlText(wavebillno), SysParam.Company, SqlText(stockid));
                        FacPUB.Wordbook.ExecutQuery(sql);
                    }
                }
                else
                {
                    // Reached when the first result table has no rows, so no wave number is
                    // available.
                    HKMessageBox.Show("生成拣货工单失败");
                }
            }

        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnState(bool flag)
        {
            // Cflag is the inverse of the button state: true while creation runs, which makes
            // FrmBase_FormClosing refuse to close.
            Cflag = !flag;
            btnCreateBill.Enabled = flag;
            btnSaveModel.Enabled = flag;
        }
        /// <summary>
        /// Runs on a pool thread. When dtPickTaskPara is null or empty, no call is made and
        /// dsResult keeps its previous value.
        /// </summary>
        private void Bw_CreateData(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                DataSet dsInput = new DataSet();
                if (dtPickTaskPara != null && dtPickTaskPara.Rows.Count > 0)
                {
                    // A copy is sent, so the data set handed to the server holds its own table
                    // rather than the form's field.
                    dsInput.Tables.Add(dtPickTaskPara.Copy());
                    // The result goes to the dsResult field, which the completed handler reads. If
                    // the call throws, the error is shown and dsResult is cleared, so the handler
                    // does not take an earlier run's result for this one.
                    dsResult = objExpandBase.ExecEspecialOperate2("PickBillCreate", new string[] {SysParam.Company, this.stockid,SysParam.PersonnelID }, dsInput);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                dsResult = null;
                HKMessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }
        #region 关闭页面
        /// <summary>
        /// Lets the base form handle closing first, then cancels it while a creation run is in
        /// progress.
        /// </summary>
        protected override void FrmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            base.FrmBase_FormClosing(sender, e);
            if (Cflag)
            {
                HKMessageBox.Show("正在制作拣货工单,请稍后关闭", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }
        }
        #endregion
        /// <summary>
        /// 获取无拣货数据结果
        /// </summary>
        /// <param name="dsResult"></param>
        /// <returns></returns>
        private DataTable GetNoData(DataSet dsResult)
        {
            // An empty table with seven columns, in order OrderBillNo, MaterialID, SizeID,
            // SizeName, MaterialCode, Qty and OutBillID. Clone keeps only the schema from the
            // query result.
            DataTable dt = FacPUB.Wordbook.ExecutQuery("SELECT ''OrderBillNo, ''MaterialID, ''SizeID, ''SizeName, ''MaterialCode, 0 Qty, 0 OutBillID").Clone();
            // Only a result with exactly four tables is read. Tables 1 to 3 hold the shortage
            // rows, and any other count returns the empty template.
            if (dsResult != null && dsResult.Tables.Count == 4)
            {
                if (dsResult.Tables[1] != null && dsResult.Tables[1].Rows.Count > 0)
                {
                    DataRow[] drs = dsResult.Tables[1].Select();
                    foreach (DataRow item in drs)
                    {
                        // Rows are copied by position through ItemArray. Each source table must
                        // list its columns in the template's order, with no more than seven values
                        // per row.
                        dt.Rows.Add(item.ItemArray);
                    }
                    dt.AcceptChanges();
                }
                if (dsResult.Tables[2] != null && dsResult.Tables[2].Rows.Count > 0)
                {
                    DataRow[] drs = dsResult.Tables[2].Select();
                    foreach (DataRow item in drs)
                    {
                        dt.Rows.Add(item.ItemArray);
                    }
                    dt.AcceptChanges();
                }
                if (dsResult.Tables[3] != null && dsResult.Tables[3].Rows.Count > 0)
                {
                    DataRow[] drs = dsResult.Tables[3].Select();
                    foreach (DataRow item in drs)
                    {
                        dt.Rows.Add(item.ItemArray);
                    }
                    dt.AcceptChanges();
                }
            }
            //去除重复的数据
            if (dt != null && dt.Rows.Count > 0)
            {
                // ToTable with distinct set to true keeps one row per identical combination of all
                // columns. An order line reported in two of the three tables appears once.
                string[] zdmm = GetTableColumnName(dt);
                DataView view = new DataView(dt);
                dt = view.ToTable(true, zdmm);
            }
            return dt;
        }
        /// <summary>
        /// Returns the column names in order. For columns A and B, the text becomes "A,B," and then
        /// "A,B", which splits into {"A","B"}.
        /// </summary>
        public static string[] GetTableColumnName(DataTable dt)
        {
            string list = string.Empty;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                list += dt.Columns[i].ColumnName + ",";
            }
            list = list.TrimEnd(',');
            return list.Split(',');
        }
        /// <summary>
        /// The schema is built once, on first use. The column names and their order are what the
        /// PickBillCreate server operation reads, so any change here must match the server side.
        /// </summary>
        private void CreatePickBillTable()
        {
            if (dtPickTaskPara == null)
            {
                dtPickTaskPara = new DataTable();
                FuncLib.CreateColumn(dtPickTaskPara, "IsHot", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "IsSingle", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "IsMul", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "HotSKUQty", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "HotSubareaID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "HotPickStorerID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "HotSKUCode", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "SingleBillQty", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "MulBillQty", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "StockID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "SubareaID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "StorerID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "DtePayStr", DbType.DateTime);
                FuncLib.CreateColumn(dtPickTaskPara, "DtePayEnd", DbType.DateTime);
                FuncLib.CreateColumn(dtPickTaskPara, "IsAll", DbType.Int32);
                FuncLib.CreateColumn(dtPickTaskPara, "ShopID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "LogisticsID", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "SKUCode", DbType.String);
                FuncLib.CreateColumn(dtPickTaskPara, "MaterialID", DbType.String);
            }
            // Keeps the columns and drops the previous run's row.
            dtPickTaskPara.Clear();
        }
        /// <summary>
        /// Shows the wave number and fetches the print data for the wave. It fills the three bill
        /// grids and the shared detail, out-bill and master tables that detail, preview and print
        /// read.
        /// </summary>
        private void PickBill(string wavebillno)
        {
            txtWave.txt.EditValue = wavebillno;
            dtdetail.Clear();
            DataSet dsInput = new DataSet();
            // The parameters are company, stock, the flag "1", the wave number and four empty
            // strings. The local dsResult hides the form field of the same name, so the creation
            // result is left untouched.
            DataSet dsResult = objExpandBase.ExecEspecialOperate2("GetPickPrintData", new string[] {SysParam.Company, this.stockid, "1", wavebillno, "", "", "", "" }, dsInput);
            if (dsResult != null && dsResult.Tables.Count > 0)
            {
                // Taken before the grids are bound: binding focuses their first row, whose lines
                // come from dtdetail. With any other table count, dtdetail stays the empty table
                // above, and dtout and dtMaster keep their earlier contents.
                if (dsResult.Tables.Count == 6)
                {
                    dtdetail = dsResult.Tables[3];
                    dtout = dsResult.Tables[4];
                    dtMaster = dsResult.Tables[5];
                }
                // Each grid is bound only when its table has rows. An order type with no bills
                // keeps the null data source that DataClear set at the start of the run.
                if (dsResult.Tables[0] != null && dsResult.Tables[0].Rows.Count > 0)  //爆款
                {
                    grdHot.DataSource = dsResult.Tables[0];
                    // Sizes the columns to the bound data.
                    gvHot.BestFitColumns();
                }
                if (dsResult.Tables[1] != null && dsResult.Tables[1].Rows.Count > 0) //单件
                {
                    grdSingle.DataSource = dsResult.Tables[1];
                    gvSingle.BestFitColumns();
                }
                if (dsResult.Tables[2] != null && dsResult.Tables[2].Rows.Count > 0) //多件
                {
                    grdMul.DataSource = dsResult.Tables[2];
                    gvMul.BestFitColumns();
                }
            }
        }

        /// <summary>
        /// 绑定工单明细
        /// </summary>
        /// <param name="items"></param>
        private void BindDetail(DataRow items)
        {
            // Shows only the detail lines of the given bill row, or clears the detail grid. A null
            // row, such as an empty grid's focused row, leaves the grid as it was.
            if (items == null)
            {
                return;
            }
            // Matches the bill number as a quoted literal in a DataTable filter expression.
            DataRow[] drs = dtdetail.Select("PickBillNo = '" + items["PickBillNo"] + "'");
            // The clone shares dtdetail's schema but not its rows. ImportRow copies each match, so
            // the detail grid is bound to its own table and dtdetail itself is never bound.
            DataTable dt = dtdetail.Clone();
            if (drs.Length > 0)
            {
                gvDetail.ViewCaption = "工单明细-拣货工单：" + items["PickBillNo"];
                foreach (DataRow dr in drs)
                {
                    dt.ImportRow(dr);
                }
                grdDetail.DataSource = dt;
            }
            else
            {
                // A bill with no lines in dtdetail clears the grid and restores the plain caption.
                grdDetail.DataSource = null;
                gvDetail.ViewCaption = "工单明细";
            }
        }
        /// <summary>
        /// 获取全部明细用于打印
        /// </summary>
        /// <returns></returns>
        private DataTable GetPrintAllData()
        {
            // Builds the print master rows from the ticked bills in all three grids. The rows are
            // in hot, single, multi order and numbered by ID from 1.
            DataTable dtMasterPrint = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            if (grdHot.DataSource != null)
            {
                dt1 = (DataTable)grdHot.DataSource;
            }
            if (grdSingle.DataSource != null)
            {
                dt2 = (DataTable)grdSingle.DataSource;
            }
            if (grdMul.DataSource != null)
            {
                dt3 = (DataTable)grdMul.DataSource;
            }
            // The print rows take dtMaster's columns. Only the columns that also exist in a grid's
            // table are filled from the grid row; the rest stay DBNull.
            dtMasterPrint = dtMaster.Clone();
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                ReturnPrint(dt1, dtMasterPrint);
            }
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                ReturnPrint(dt2, dtMasterPrint);
            }
            if (dt3 != null && dt3.Rows.Count > 0)
            {
                ReturnPrint(dt3, dtMasterPrint);
            }
            // Renumbers in the order the rows were added. For example, two ticked hot bills and
            // one ticked multi bill get IDs 1, 2 and 3.
            int i = 1;
            foreach (DataRow item in dtMasterPrint.Rows)
            {
                item["ID"] = i;
                item.EndEdit();
                i++;
            }
            dtMasterPrint.AcceptChanges();
            return dtMasterPrint;
        }
        /// <summary>
        /// Collects the focused bill from each bound grid, so preview covers at most one bill per
        /// order type and at most three bills in all.
        /// </summary>
        private DataTable GetPreviewAllData()
        {
            // An empty four-column template whose columns come from the literal SELECT.
            // ReturnPreview fills those columns by name.
            DataTable dt = FacPUB.Wordbook.ExecutQuery("select  ''PickBillNo, ''WaveBillNo,''BillQty, ''Qty").Clone();
            if (grdHot.DataSource != null)
            {
                // GetFocusedRow is null when the grid has no focused data row, and ReturnPreview
                // then adds nothing.
                DataRowView dr = (DataRowView)gvHot.GetFocusedRow();
                ReturnPreview(dr, dt);
            }
            if (grdSingle.DataSource != null)
            {
                DataRowView dr = (DataRowView)gvSingle.GetFocusedRow();
                ReturnPreview(dr, dt);
            }
            if (grdMul.DataSource != null)
            {
                DataRowView dr = (DataRowView)gvMul.GetFocusedRow();
                ReturnPreview(dr, dt);
            }
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// Adds one row for the given grid row, but only when its bill number also exists in
        /// dtMaster, copying the columns the two tables share by name.
        /// </summary>
        private void ReturnPreview(DataRowView item, DataTable dt)
        {
            if (item != null)
            {
                DataRow[] drdetail = dtMaster.Select("PickBillNo = '" + item["PickBillNo"] + "'");
                if (drdetail.Length > 0)
                {
                    DataRow dr = dt.NewRow();
                    foreach (DataColumn item2 in dt.Columns)
                    {
                        if (item.Row.Table.Columns.Contains(item2.ColumnName))
                        {
                            dr[item2.ColumnName] = item[item2.ColumnName];
                        }
                    }
                    dr.EndEdit();
                    dt.Rows.Add(dr);
                }
            }
        }
        /// <summary>
        /// Copies every ticked row of one grid table into the print table, keeping only bills that
        /// also exist in dtMaster.
        /// </summary>
        private void ReturnPrint(DataTable dt2, DataTable dt)
        {
            // Flag holds the strings "1" and "0" set by the grid check editors, so the match is
            // against the string '1'.
            DataRow[] drmaster = dt2.Select("Flag = '1'");   //勾选的行
            foreach (DataRow item in drmaster)
            {
                DataRow[] drdetail = dtMaster.Select("PickBillNo = '" + item["PickBillNo"] + "'");
                if (drdetail.Length > 0)
                {
                    DataRow dr = dt.NewRow();
                    foreach (DataColumn item2 in dt.Columns)
                    {
                        if (dt2.Columns.Contains(item2.ColumnName))
                        {
                            dr[item2.ColumnName] = item[item2.ColumnName];
                        }
                    }
                    dr.EndEdit();
                    dt.Rows.Add(dr);
                }

            }
        }

        #region 创建打印数据集
        /// <summary>
        /// 创建标准打印数据集
        /// </summary>
        /// <param name="dtPrint"></param>
        /// <returns></returns>
        private DataTable CreateStandardPrintDataTable(DataTable dtPrint)
        {
            // A copy of the print definition's master table, renamed EWMS_PickBillCreate. Null or
            // empty input returns it with no rows. Otherwise each input row becomes one row,
            // filled by matching column names.
            DataTable dtMast = objBill.MastTable.Copy();
            dtMast.TableName = "EWMS_PickBillCreate";
            if (dtPrint == null || dtPrint.Rows.Count == 0) return dtMast;
            foreach (DataRow drsItem in dtPrint.Rows)
            {
                DataRow drNew = dtMast.NewRow();
                foreach (DataColumn dcNewItem in dtMast.Columns)
                {
                    if (dtPrint.Columns.Contains(dcNewItem.ColumnName))
                    {
                        drNew[dcNewItem.ColumnName] = drsItem[dcNewItem.ColumnName];
                    }
                }
                drNew.EndEdit();
                dtMast.Rows.Add(drNew);
            }
            dtMast.AcceptChanges();
            return dtMast;
        }
        /// <summary>
        /// Wraps the standard print table in a new data set as its only table.
        /// </summary>
        private DataSet GetPrintDataSet(DataTable dts)
        {
            DataSet dsRet = new DataSet();
            DataTable dtMast = this.CreateStandardPrintDataTable(dts);
            dsRet.Tables.Add(dtMast);
            return dsRet;
        }
        #endregion

        #endregion
        /// <summary>
        /// Shows the lines of the hot bill focused by the click. The null checks skip an unbound
        /// grid or a grid with no rows.
        /// </summary>
        private void grdHot_Click(object sender, EventArgs e)
        {
            if (grdHot.DataSource != null)
            {
                DataRow item = gvHot.GetFocusedDataRow();
                if (item != null)
                {
                    BindDetail(item);
                }
            }
        }

        /// <summary>
        /// Has no data source check here, because BindDetail already returns on a null row.
        /// </summary>
        private void grdSingle_Click(object sender, EventArgs e)
        {
            DataRow item = gvSingle.GetFocusedDataRow();
            BindDetail(item);
        }

        private void grdMul_Click(object sender, EventArgs e)
        {
            DataRow item = gvMul.GetFocusedDataRow();
            BindDetail(item);
        }

        #region 打印按钮
        /// <summary>
        /// Requires a confirmed wave, a configured printer and both templates. It then sends the
        /// ticked bills, all detail and out-bill rows, and the out-bill print choice to
        /// ThreadPrint.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The wave status must already be '1'. An unconfirmed wave gets one of two messages,
            // depending on whether the wave number is empty.
            bool waveConfirmed = CheckWaveBillStatus();
            if (waveConfirmed == false)
            {
                if (string.IsNullOrEmpty(txtWave.txt.EditValue.ToString()))
                {
                    HKMessageBox.Show("当前波次号为空");
                    txtWave.Focus();
                }
                else
                {
                    HKMessageBox.Show("当前波次号还未状态确认");
                }
                return;
            }
            // A negative CheckPrinter result is reported as no pick printer set.
            if (IsPrint < 0)
            {
                HKMessageBox.Show("未设置拣货打印机", "操作提示");
                return;
            }
            if (string.IsNullOrEmpty(PrintName))
            {
                HKMessageBox.Show("未配置拣货工单模板", "操作提示");
                return;
            }

            // Only ticked bills are included. With none ticked, an empty master table is built.
            DataTable dtPrinPick = GetPrintAllData();
            ThreadPrint tp = new ThreadPrint();
            // The out-bill template is required even when chkPrintOutBill is unchecked. Without
            // it, nothing is printed.
            if (string.IsNullOrEmpty(PrintName2))
            {
                HKMessageBox.Show("未配置出货单模板", "操作提示");
            }
            else
                tp.RunPrint(objBill, objBill2, dtPrinPick, dtdetail, dtout, PrintName, PrintName2, chkPrintOutBill.Checked);
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Unlike printing, preview does not check the wave status and uses focused rows, not
            // ticked ones.
            try
            {
                if (string.IsNullOrEmpty(PrintName))
                {
                    HKMessageBox.Show("未配置拣货工单模板", "操作提示");
                    return;
                }
                //获取当前拣货工单
                DataTable dtPrin = GetPreviewAllData();
                // An empty result, meaning no grid bound or no focused bill found in dtMaster,
                // shows nothing.
                if (dtPrin != null && dtPrin.Rows.Count > 0)
                {
                    DataTable dtPrinPick = dtPrin.Clone(); //主表的值
                    DataSet dsPrinPick = new DataSet();
                    // Each row opens a pick bill preview and, when the bill has an out-bill row, a
                    // second preview for that out bill.
                    foreach (DataRow item in dtPrin.Rows)
                    {
                        // The one-row table is cleared at the start of each loop pass, so each
                        // pick preview holds only the current bill.
                        dtPrinPick.Clear();
                        dtPrinPick.Rows.Add(item.ItemArray);
                        DataTable dtPrinOut = dtout.Clone(); //拣货
                        DataTable dtPickDetail = dtdetail.Clone();//拣货
                        // Builds the pick print data set from the single current row and the print
                        // definition's master layout.
                        dsPrinPick = PrintHelper.GetPrintPickDataSet(dtPrinPick, objBill.MastTable);
                        FastReport.Report objRep = new FastReport.Report();
                        objRep.Load(PrintName);
                        objRep.RegisterData(dsPrinPick);
                        // Show(false, this) opens a non-modal preview owned by this form. Several
                        // previews can therefore be open at once, up to six for three bills.
                        objRep.Show(false, this);
                        FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.All;
                        dsPrinPick.Clear();
                        // Only the first out-bill row for this bill is previewed, even when the
                        // bill has several.
                        DataRow[] drdetailPrintOut = dtout.Select("PickBillNo = '" + item["PickBillNo"].ToString() + "'");
                        if (drdetailPrintOut.Length > 0)
                        {
                            DataRow drPrintPick = drdetailPrintOut[0];
                            if (drPrintPick != null)
                            {

                                dtPrinPick.Rows.Add(item.ItemArray);
                                dtPrinOut.Rows.Add(drPrintPick.ItemArray);

                                // Detail lines must match both the bill number and that out-bill's
                                // OrderOutNo.
                                DataRow[] drdetailPrint = dtdetail.Select("PickBillNo = '" + drPrintPick["PickBillNo"].ToString() + "' and OrderOutNo = '" + drPrintPick["OrderOutNo"].ToString() + "'");
                                foreach (DataRow dr in drdetailPrint)
                                {
                                    dtPickDetail.Rows.Add(dr.ItemArray);
                                }
                              DataSet  dsPrinOut = PrintHelper.GetPrintOutDataSet(dtPrinOut, dtPickDetail, objBill2.MastTable, objBill2.DetailTable);
                                  FastReport.Report objRep1 = new FastReport.Report();
                                objRep1.Load(PrintName2);
                                objRep1.RegisterData(dsPrinOut);
                                objRep1.Show(false, this);
                                FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.All;
                                dsPrinOut.Clear();


                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading a template or building data is shown in an error box
                // with a localized title.
                HKMessageBox.Show(ex.Message, FrmGetRes.GetInfo("formBaseTitle3"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {

            }

        }


        #endregion

        #region 取消
        /// <summary>
        /// Undoes an unconfirmed wave. Nothing happens without a wave number, and a confirmed wave
        /// is refused.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtWave.txt.EditValue.ToString()))
            {
                return;
            }
            // A confirmed wave cannot be cancelled. The status box is updated to match the
            // database.
            bool waveConfirmed = CheckWaveBillStatus();
            if (waveConfirmed == true)
            {
                HKMessageBox.Show("当前波次号已确认状态，不允许取消制作结果");
                txtOK.txt.Text = "已确认";
                return;
            }
            DialogResult dr = HKMessageBox.Show(string.Format("是否确认取消工单制作结果"), "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.Yes)
            {
                // All inside one transaction. The wave's pick bill numbers and the affected orders
                // are captured into temp tables before any delete. Then the wave master, pick
                // details, pick sizes and pick masters are deleted, and orders whose WmsStatus is
                // '1' are set back to '0'. #dtOrder must be filled before the detail rows go, or
                // no order would be reset.
                string strSql = String.Format(

                                                @"BEGIN TRAN
                                                BEGIN TRY
                                                DECLARE @waveBillNO  VARCHAR(20)
                                                SET @waveBillNO = '{0}'
                                            
                                                SELECT PickBillNo INTO #dtAll FROM  EWS_Out_PickBillMaster WHERE WaveBillNo = @waveBillNO AND  CompanyID = '{1}' AND StockID = '{2}'
                                                DELETE  dbo.EWS_Out_WaveBillMaster  WHERE CompanyID = '{1}' AND WaveBillNo = @waveBillNO AND StockID = '{2}'
                                                
                                                SELECT DISTINCT a.OutBillID INTO #dtOrder FROM EWS_Out_PickBillDetail a INNER JOIN #dtAll b ON b.PickBillNo = a.PickBillNo 
                                                DELETE a FROM  dbo.EWS_Out_PickBillDetail a
                                                INNER JOIN  #dtAll b ON b.PickBillNo = a.PickBillNo
                                                DELETE a FROM  dbo.EWS_Out_PickBillSize a
                                                INNER JOIN  #dtAll b ON b.PickBillNo = a.PickBillNo
                                                DELETE dbo.EWS_Out_PickBillMaster WHERE CompanyID = '{1}' AND WaveBillNo = @waveBillNO AND StockID = '{2}'
                                                
                                                UPDATE a SET a.WmsStatus = '0' FROM  dbo.EWS_Out_OrderMaster a
                                                INNER JOIN #dtOrder b ON  b.OutBillID = a.OutBillID WHERE CompanyID = '{1}' AND StockID = '{2}' and a.WmsStatus = '1'
                                                
                                                 COMMIT TRAN
                                                END TRY
                                                BEGIN CATCH
                                                
                                                SELECT '-1'
                                                ROLLBACK TRAN
                                                END CATCH", SqlText(txtWave.txt.EditValue.ToString()), SysParam.Company, SqlText(this.stockid)); ;
                var dtCheckOrder = FacPUB.Wordbook.ExecutQuery(strSql);
                // The batch returns a row only from the CATCH branch, after the rollback. Any row
                // therefore means nothing was changed.
                if (dtCheckOrder != null && dtCheckOrder.Rows.Count > 0)
                {
                    HKMessageBox.Show("取消工单制作结果失败", "操作提示");

                }
                else
                {
                    HKMessageBox.Show("取消工单制作结果成功", "操作提示");
                    // After cancellation the grids are emptied and the user is sent back to the
                    // creation tab.
                    DataClear();
                    xtraTabControl1.SelectedTabPage = xtraTabPage1;
                }
            }
        }

        /// <summary>
        /// Resets the wave number, the status text, all five grids and the detail caption. Creation
        /// and successful cancellation both call it.
        /// </summary>
        void DataClear()
        {
            txtWave.txt.EditValue = "";
            txtOK.txt.EditValue = "未确认";
            grdHot.DataSource = null;
            grdSingle.DataSource = null;
            grdMul.DataSource = null;
            grdDetail.DataSource = null;
            grdNoOrder.DataSource = null;
            this.gvDetail.ViewCaption = "工单明细";
        }
        #endregion

        #region 检查波次状态
        /// <summary>
        /// True only when a wave row with status '1' exists for this company and the wave number in
        /// the box. An empty box matches only a wave whose number is empty.
        /// </summary>
        private bool CheckWaveBillStatus()
        {
            string strSql = string.Format("SELECT TOP 1 1 FROM EWS_Out_WaveBillMaster WHERE CompanyID = '{0}' AND WaveBillNo = '{1}' AND WaveBillStatus = '1'", SysParam.Company, SqlText(Convert.ToString(txtWave.txt.EditValue)));
            var dtCheck = FacPUB.Wordbook.ExecutQuery(strSql);
            //是否波次状态已经为验证，不允许取消
            if (dtCheck != null && dtCheck.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Sets the wave's status to '1', shows the confirmed state, and starts a worker that calls
        /// GetWayBillNoJD for each order in the wave. Nothing happens when the wave number is
        /// empty.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtWave.txt.EditValue.ToString().IsNotEmpty())
                {
                    string strSql = String.Format("UPDATE EWS_Out_WaveBillMaster SET WaveBillStatus = '1' WHERE CompanyID = '{0}' AND WaveBillNo = '{1}'", SysParam.Company, SqlText(Convert.ToString(txtWave.txt.EditValue)));
                    string result = FacPUB.Wordbook.ExecutSql(strSql);
                    HKMessageBox.Show("波次状态已确认");
                    txtOK.txt.EditValue = "已确认";
                    // Copied to a field before the worker starts, because Bw_DoWork reads
                    // WaveBillNo rather than the text box.
                    WaveBillNo = this.txtWave.txt.Text;
                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Bw_DoWork);
                    // No completed handler is attached, so the worker's results and any exception
                    // it throws are not reported to the user.
                    bw.RunWorkerAsync(this);
                }
            }
            catch
            {
                HKMessageBox.Show("波次状态确认失败");
            }

        }
        /// <summary>
        /// Finds the distinct orders of the wave by joining wave master, pick master and pick
        /// detail on company and bill numbers, then runs GetWayBillNoJD once per order.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(@"SELECT DISTINCT C.OutBillID FROM dbo.EWS_Out_WaveBillMaster A
INNER JOIN dbo.EWS_Out_PickBillMaster B ON A.CompanyID = B.CompanyID AND A.WaveBillNo = B.WaveBillNo
INNER JOIN dbo.EWS_Out_PickBillDetail C ON C.CompanyID = B.CompanyID AND C.PickBillNo = B.PickBillNo
WHERE A.CompanyID = '{0}' AND A.WaveBillNo = '{1}'", SysParam.Company, SqlText(WaveBillNo)));
            foreach (DataRow drClose in dt.Rows)
            {
                string sqlstr = objExpandBase.ExecEspecialOperate("GetWayBillNoJD", new string[] {SysParam.Company,drClose["OutBillID"].ToString() });
            }
        }

        private void PickBillCreate_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 取条件模板
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>

        private static DataTable GetTempID(string name)
        {
            // Returns the stored Condition XML of the named template. The result has no rows when
            // no Type '0' template has that name.
            string sql = string.Format(@"SELECT Condition FROM WMS_Set_Config WHERE CompanyID ='{0}' AND Type = '0' and TypeName = '{1}'", SysParam.Company, SqlText(name));
            var dt = FacPUB.Wordbook.ExecutQuery(sql);
            return dt;
        }

        /// <summary>
        /// SQL字符串中的单引号转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal. For example, O'Neil
            // becomes O''Neil, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Exports the shortage grid to Excel. Nothing happens while it has no data source, and any
        /// error is shown as a message.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdNoOrder.DataSource != null)
                {
                    // The file name prefix includes the currently chosen template name. With
                    // template A, the prefix is 库存不足订单_A_.
                    FrmEWMS_Base.Export2Excel(gvNoOrder, "库存不足订单_" + pluTempID.plu.IDValue + "_");
                    HKMessageBox.Show("导出成功", "操作提示");

                }
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }



        }

        /// <summary>
        /// 保存条件模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveModel_Click(object sender, EventArgs e)
        {
            // Asks for a template name, or deletes the named template when the dialog returns No.
            // It confirms before replacing an existing name, saves, and reloads the template list
            // on success.
            string modelName = "";
            InputDialog importDialog = new InputDialog("录入模版名称!", "");
            DialogResult result = importDialog.ShowDialog();
            // OK saves, No deletes the typed name, and any other result cancels.
            if (DialogResult.OK == result)
            {
                modelName = importDialog.Value;

            }
            else if (DialogResult.No == result)
            {
                modelName = importDialog.Value;
                DeleteTemID(modelName);
                return;

            }
            else
            {
                return;
            }
            if (string.IsNullOrEmpty(modelName))
            {
                HKMessageBox.Show("条件模板名称不能为空", "操作提示");
                return;
            }
            // An existing name is only replaced after confirmation. SaveMagSet itself deletes the
            // old row before inserting the new one.
            DataTable dt = GetTempID(modelName);
            if (dt != null && dt.Rows.Count > 0)
            {
                DialogResult dr = HKMessageBox.Show("条件模板：" + modelName + "已存在，是否替换", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }
            // SaveMagSet returns 0 when an exception was thrown or the save was rolled back.
            if (SaveMagSet(modelName) == 1)
            {
                HKMessageBox.Show("保存模板成功", "操作提示");
                // Rebinds the template picker so the new name can be chosen.
                InitControlTempID();
            }
            else
            {
                HKMessageBox.Show("保存模板失败", "操作提示");

            }
        }
        /// <summary>
        /// 删除模板按钮
        /// </summary>
        /// <param name="tempName"></param>
        private void DeleteTemID(string tempName)
        {
            // Deletes the company's Type '0' template with that name, with no confirmation, then
            // rebinds the picker. Errors are shown as a message.
            try
            {
                if (string.IsNullOrEmpty(tempName))
                {
                    HKMessageBox.Show("条件模板名称不能为空", "操作提示");
                    return;
                }
                string sql = string.Format(@"  DELETE WMS_Set_Config
                WHERE  CompanyID = '{0}' AND TypeName = '{1}' AND Type = '0'; ", SysParam.Company, SqlText(tempName), SysParam.PersonnelID);
                FacPUB.Wordbook.ExecuteScalar(sql);
                HKMessageBox.Show("删除模板成功", "操作提示");

                InitControlTempID();

            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);

            }


        }

        #region 保存自定义条件
        /// <summary>
        /// 保存自定义条件
        /// </summary>
        private int SaveMagSet(string tempName)
        {
            // Snapshots the filter controls into MagSetTable, writes them to a temporary XML file,
            // and stores the text as the template's Condition. Returns 1 on success or when there
            // was nothing to save.
            try
            {
                MagSetTable.Clear();

                // Matches only controls whose exact type is PanelControl. These are P1 to P6,
                // panelControl9 and panelControl10; labelControl3 is skipped.
                for (int i = 0; i <= lcMain.Controls.Count - 1; i++)//逐步循环
                {
                    if (lcMain.Controls[i].GetType() == typeof(DevExpress.XtraEditors.PanelControl))
                    {
                        MagSetCtrlName(lcMain.Controls[i]);
                    }

                }
                // After Clear, every added row is in the Added state, so GetChanges is null only
                // when the panels had no child controls.
                if (MagSetTable.GetChanges() != null)
                {
                    string xmlpath = PrintHelper.GetConfigXmlFileName("拣货工单");
                    // Writing with the schema lets LoadTempte's ReadXml restore the column
                    // definitions along with the values.
                    MagSetTable.WriteXml(xmlpath, XmlWriteMode.WriteSchema);
                    string str = File.ReadAllText(xmlpath);
                    // The delete and insert run in one transaction, so a failed insert keeps the
                    // old template. The N-prefixed literals keep Unicode names and XML intact.
                    string sql = string.Format(@"
BEGIN TRAN

BEGIN TRY
  DELETE WMS_Set_Config
  WHERE  CompanyID = '{0}' AND TypeName = '{1}' AND Type = '0';

  INSERT WMS_Set_Config(CompanyID, Type, TypeName, Condition, Operator, Remark, ModifyDTM)
  VALUES ('{0}', 0, N'{1}', N'{2}', '{3}', N'拣货工单', GETDATE())

  COMMIT TRAN
END TRY
BEGIN CATCH
  SELECT '-1'

  ROLLBACK TRAN
END CATCH
", SysParam.Company, SqlText(tempName), SqlText(str), SysParam.PersonnelID);
                    object ret = FacPUB.Wordbook.ExecuteScalar(sql);
                    // The temporary file is removed whether or not the database call succeeded.
                    if (File.Exists(xmlpath))
                    {
                        File.Delete(xmlpath);
                    }
                    // '-1' comes back when the CATCH branch rolled the save back.
                    if (Convert.ToString(ret) == "-1") return 0;
                }


                return 1;

            }
            catch
            {
                return 0;
            }
        }



        /// <summary>
        /// 递归面板列表取得控件名称
        /// </summary>
        /// <param name="parent"></param>
        private void MagSetCtrlName(Control parent)
        {
            // Adds one row per direct child control, keyed by its name. Text boxes store the inner
            // editor's EditValue text, lookups store IDValue, and check boxes store "True" or
            // "False".
            string key = string.Empty;
            string value = string.Empty;
            foreach (Control control in parent.Controls)
            {
                key = control.Name;

                DataRow dr = MagSetTable.NewRow();
                dr["KeyCode"] = key;
                // The comparison is against the exact runtime type, so a subclass of these control
                // types is not matched.
                if (typeof(UC.TextEdit) == control.GetType())
                {
                    foreach (Control t in control.Controls)
                    {
                        if (typeof(DevExpress.XtraEditors.TextEdit) == t.GetType())
                        {
                            value = ((DevExpress.XtraEditors.TextEdit)t).EditValue.ToString();
                        }
                    }
                }
                if (typeof(UC.PopupLookUpEdit) == control.GetType())
                {
                    foreach (Control t in control.Controls)
                    {
                        if (typeof(HK.Controls.PopupLookUpEdit) == t.GetType())
                        {
                            value = ((HK.Controls.PopupLookUpEdit)t).IDValue.ToString();
                        }
                    }
                }

                if (typeof(DevExpress.XtraEditors.CheckEdit) == control.GetType())
                {
                    value = ((DevExpress.XtraEditors.CheckEdit)control).Checked.ToString();
                }
                dr["KeyValue"] = value;

                MagSetTable.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 为控件赋值
        /// </summary>
        /// <param name="name">条件模版ID</param>
        private void LoadTempte(string name)
        {
            // Fetches the template's XML, saves it to a file named after the template, reads it
            // back into MagSetTable, and pushes the values into every top-level panel's controls.
            // A missing template leaves the controls unchanged.
            try
            {
                if (string.IsNullOrEmpty(name))
                {
                    return;
                }
                DataTable dt = GetTempID(name);
                if (dt != null && dt.Rows.Count > 0)
                {
                    MagSetTable.Clear();
                    string xmlPath = PrintHelper.GetConfigXmlFileName(name);
                    // Malformed XML throws here, and the catch below rethrows it to the caller.
                    XDocument doc = XDocument.Parse(dt.Rows[0][0].ToString());
                    // Written to a file so that DataTable.ReadXml can read both the schema and the
                    // rows.
                    doc.Save(xmlPath);
                    if (File.Exists(xmlPath))
                    {
                        // Reads into the table that was just emptied.
                        MagSetTable.ReadXml(xmlPath);
                        if (MagSetTable.DefaultView.Count > 0)
                        {
                            for (int i = 0; i <= lcMain.Controls.Count - 1; i++)
                            {
                                if (lcMain.Controls[i].GetType() == typeof(DevExpress.XtraEditors.PanelControl))
                                {
                                    MagLoadCtrlName(lcMain.Controls[i]);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 读取保存的自定义条件
        /// </summary>
        /// <param name="control"></param>
        private void MagLoadCtrlName(Control control)
        {
            // For each direct child control with a saved row of the same name, writes the value
            // back in the form its type expects. Controls with no saved row are left as they are.
            string key = string.Empty;
            string value = string.Empty;
            foreach (Control con in control.Controls)
            {
                key = con.Name;
                // The filter stays set on DefaultView after this method returns.
                MagSetTable.DefaultView.RowFilter = " KeyCode = '" + key + "'";
                if (MagSetTable.DefaultView.Count > 0)
                {
                    value = MagSetTable.DefaultView[0]["KeyValue"].ToString();

                    if (typeof(UC.TextEdit) == con.GetType())
                    {
                        foreach (Control t in con.Controls)
                        {
                            if (typeof(DevExpress.XtraEditors.TextEdit) == t.GetType())
                            {
                                ((DevExpress.XtraEditors.TextEdit)t).EditValue = value;
                            }
                        }
                    }

                    if (typeof(UC.PopupLookUpEdit) == con.GetType())
                    {
                        foreach (Control t in con.Controls)
                        {
                            if (typeof(HK.Controls.PopupLookUpEdit) == t.GetType())
                            {
                                // Lookups with no bound rows are skipped, so they keep their
                                // current value.
                                var pluDT = ((HK.Controls.PopupLookUpEdit)t).DataSource;
                                if (pluDT != null && pluDT.Rows.Count > 0)
                                {
                                    string idField = ((HK.Controls.PopupLookUpEdit)t).IDField;
                                    //绑定条件模版下拉
                                    if (idField == "TypeName")
                                    {
                                        // Skips the template picker itself, so loading a template
                                        // does not change which template is selected.
                                        continue;
                                    }
                                    string codeField = ((HK.Controls.PopupLookUpEdit)t).CodeField;
                                    string nameField = ((HK.Controls.PopupLookUpEdit)t).NameField;
                                    // A saved ID that is no longer in the lookup, such as a stock
                                    // since disabled, clears the ID, code and name instead of
                                    // keeping a stale value.
                                    string filter = idField + " = '" + value + "'";
                                    DataRow[] drr = pluDT.Select(filter);
                                    if (drr.Length > 0)
                                    {
                                        ((HK.Controls.PopupLookUpEdit)t).IDValue = value;
                                        ((HK.Controls.PopupLookUpEdit)t).CodeValue = drr[0][codeField].ToString();
                                        ((HK.Controls.PopupLookUpEdit)t).NameValue = drr[0][nameField].ToString();
                                    }
                                    else
                                    {
                                        ((HK.Controls.PopupLookUpEdit)t).IDValue = "";
                                        ((HK.Controls.PopupLookUpEdit)t).CodeValue = "";
                                        ((HK.Controls.PopupLookUpEdit)t).NameValue = "";
                                    }
                                }
                            }
                        }
                    }

                    // Setting Checked on chkHot, chkSingle or chkMul to a new value raises their
                    // CheckedChanged handlers, which flip the matching configuration groups.
                    if (typeof(DevExpress.XtraEditors.CheckEdit) == con.GetType())
                    {
                        if (value == string.Empty)
                        {
                            // An empty saved value means unchecked. Convert.ToBoolean accepts
                            // "True" and "False" in any case and throws FormatException for other
                            // text.
                            value = "false";
                        }
                        ((DevExpress.XtraEditors.CheckEdit)con).Checked = Convert.ToBoolean(value);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Shows the same name dialog as template saving. On OK, it reads the template picker's
            // current ID.
            string modelName = "";
            InputDialog importDialog = new InputDialog("录入模版名称!", "");
            if (DialogResult.OK == importDialog.ShowDialog())
            {

                modelName = pluTempID.plu.IDValue;
            }
            else
            {
                return;
            }
        }
    }

}
