/*
 * Shows warehouse pick work orders in an upper grid and the size lines of the focused order in a
 * side grid, filtered by stock, wave number, order number, type, status and a creation time range.
 * SerachData calls the server operation GetPickPrintData, which returns three tables. Those tables
 * are kept in dtSize, dtDetail and dtMaster, and the master table is bound to gvMater. Moving
 * focus in gvMater filters dtSize into grdDetail. Toolbar actions work either on rows ticked in
 * the Flag column (getting waybill numbers, printing, deleting) or on the focused row's wave
 * (confirming, cancelling), and a successful action re-runs SerachData. The constructor reads the
 * print settings, and Form_Load creates objExpandBase, which must exist before any search.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FrmPUB;
using FacBill;
using HK.BillControl;
using HK.Components;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using System.Data;
using HK.Controls;
using FacPUB;
using CommonCls;
using FrmEWMS.Base;
using DevExpress.XtraBars;
using LanguageResource;
using FacBillExpand;
namespace FrmEWMS.Out
{
    /// <summary>
    /// 拣货工单管理
    /// </summary>
    public class PickBillManage : FrmEWMS_GeneralBase
    {
        #region 变量定义

        /// <summary>
        /// Bill object built for modulecode in the constructor; its only later use is being handed
        /// to ThreadPrint together with the selected master rows.
        /// </summary>
        FacBill.Fac_Bill_1Table objBill;
        /// <summary>
        /// Runs the named server operations GetPickPrintData and GetWayBillNoJD. It stays null
        /// until Form_Load, so SerachData and Bw_DoWork depend on the form having loaded.
        /// </summary>
        FacExpandBase objExpandBase;
        string[] modelName;
        /// <summary>
        /// Result of PrintHelper.CheckPrinter(0); the value -1 makes btnPrintPick_Click stop with a
        /// "no printer set" message.
        /// </summary>
        private int IsPrint = 0;        //是否设置打印机
        /// <summary>
        /// Default template name; when empty, printing is refused and PrintName is never resolved.
        /// </summary>
        private string PrintModel = ""; //获取默认打印模板
        private string PrintName = "";//模板全路径
        /// <summary>
        /// Module key passed both to the bill object and to the template path lookup, so the two
        /// must agree.
        /// </summary>
        private string modulecode = "EWMS_PickBillCreate";
        /// <summary>
        /// The three tables below are replaced only when a search returns a non-empty master table
        /// (index 2). When a search finds nothing, the grids are cleared but these fields keep the
        /// previous result.
        /// </summary>
        DataTable dtMaster = new DataTable();
        DataTable dtDetail = new DataTable();
        DataTable dtSize = new DataTable();
        DataTable dtPrint = new DataTable();
        DataRowView materialRow = null;
        DataRowView materialDRow = null;
        private LayoutControlGroup layoutControlGroup4;
        private PanelControl panelControl11;
        private FrmEWMS.UC.PopupLookUpEdit pluStockID;
        private FrmEWMS.UC.PopupLookUpEdit pluShopID;
        private FrmEWMS.UC.PopupLookUpEdit piuMaterialID;
        private FrmEWMS.UC.PopupLookUpEdit pluPicker;
        private FrmEWMS.UC.TextEdit txtPickBillNo;
        private DevExpress.XtraGrid.GridControl grdMater;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMater;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaveBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcModifyDTM;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMarialQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private FrmEWMS.UC.TextEdit txtWaveNo;
        private FrmEWMS.UC.PopupLookUpEdit pluPickBillType;
        private FrmEWMS.UC.PopupLookUpEdit pluPickBillStatus;
        private LabelControl labelControl2;
        private DateEdit dtePayStr;
        private DateEdit dtePayEnd;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPersonnelName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcUserName;
        private PopupMenu PrintMenu;
        private BarLargeButtonItem barPrintPickBill;
        private BarLargeButtonItem barPrintOutBill;
        private BarLargeButtonItem barPrintAll;
        private PopupMenu DeleteMenu;
        private BarLargeButtonItem barDeletePickBill;
        private BarLargeButtonItem barDeleteOutBill;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnMCancle;
        private System.Windows.Forms.Button btnMAll;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOrderBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStoterCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockID1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gvcO;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        #endregion


        #region 窗体加载
        /// <summary>
        /// 构造函数
        /// </summary>
        public PickBillManage()
        {
            // Designer setup must run first, because everything below and InitControl use the
            // controls it creates.
            InitializeComponent();
            if (objBill == null)
            {
                // The bill object is created and initialised once per form instance, before the
                // print settings are read.
                objBill = new FacBill.Fac_Bill_1Table(modulecode);
                objBill.InitBill(true);
            }
            IsPrint = FrmEWMS.Base.PrintHelper.CheckPrinter(0);
            PrintModel = FrmEWMS.Base.PrintHelper.CheckModelName(0);
            // The full template path is looked up only for a named template, so PrintName stays
            // empty when no template is configured.
            if (PrintModel.IsNotEmpty())
            {
                PrintName = FrmEWMS.Base.PrintHelper.GetConfigFullFileName(modulecode, PrintModel);
            }
        }

        /// <summary>
        /// 加载窗体时初始化加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_Load(object sender, EventArgs e)
        {
            // The base load runs first. The extension object is created next and InitControl runs
            // last, so the toolbar, lookups and date defaults are ready before the user can
            // refresh.
            base.Form_Load(sender, e);
            //初始化扩展类
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");
            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {
            // Reuses the base form's toolbar buttons for this screen's actions by making them
            // visible and giving them new captions.
            BtnAudit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnAudit.Caption = "取消波次";
            BtnEdit.Caption = "获取运单号";
            BtnDelete.Caption = "删除工单";
            BtnPrint.Caption = "打印拣货工单";
            barMenuAudit.Caption = "确认波次";
            barCancelAudit.Caption = "取消波次";


            // Handlers are attached with +=, so InitControl must run only once; a second call
            // would make each click run its handler twice.
            barMenuAudit.ItemClick += new ItemClickEventHandler(btnFinish_Click);
            barCancelAudit.ItemClick += new ItemClickEventHandler(btnCancle_Click);
            BtnPrint.ItemClick += new ItemClickEventHandler(btnPrintPick_Click);
            BtnDelete.ItemClick += new ItemClickEventHandler(btnDeletePick_Click);
            BtnEdit.ItemClick += new ItemClickEventHandler(BtnEdit_ItemClick);
            // Keeps the detail grid in step with the master grid whenever the focused master row
            // changes.
            gvMater.FocusedRowChanged += new FocusedRowChangedEventHandler(gvMater_FocusedRowChanged);
            #region 仓库
            // Stock list limited to the current company; the company value goes through SqlValue
            // before it is placed in the quoted literal.
            string sql = string.Format("SELECT StockID,StockCode,StockName FROM dbo.vwWMS_Stock WHERE CompanyID = '{0}' ", SqlValue(SysParam.Company));
            // These status and type columns are added in code, not in the designer. They must
            // exist before the lookup editors below search for them by field name.
            gvMater.Columns.Add(DevColumn.CreateColumn("text", "WaveBillStatus", "波次状态", "WaveBillStatus", 70, 0, 10, true));
            gvMater.Columns.Add(DevColumn.CreateColumn("text", "PickBillType", "工单类型", "PickBillType", 70, 0, 10, true));
            gvMater.Columns.Add(DevColumn.CreateColumn("text", "PickBillStatus", "工单状态", "PickBillStatus", 70, 0, 10, true));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "PickStatus", "拣货状态", "PickStatus", 70, 0, 10, true));

            DataTable dtStock = Wordbook.ExecutQuery(sql);
            if (dtStock != null && dtStock.Rows.Count > 0)
            {
                // The stock filter lookup is filled and then preset to the system's current WMS
                // stock, so a first search is scoped to that stock.
                BindPlu(pluStockID.plu, dtStock,"StockID", "StockCode", "StockName", false, false);
                pluStockID.plu.IDValue = SysParam.WmsStockID;
                pluStockID.plu.CodeValue = SysParam.WmsStockCode;
                pluStockID.plu.NameValue = SysParam.WmsStockName;

            }
            #endregion

            #region 工单状态
            // Wave status names. The grid lookup editor lets the WaveBillStatus column show
            // CNStateName instead of the stored state id.
            string sql3 = string.Format(" SELECT StateId AS WaveBillStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_WaveBillStatus' and   AllowUsed = '1' ");
            DataTable dtWaveBillStatu = Wordbook.ExecutQuery(sql3);
            if (dtWaveBillStatu != null && dtWaveBillStatu.Rows.Count > 0)
            {
                if (gvMater.Columns["WaveBillStatus"] != null)
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit r = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                    // Each editor receives its own copy of the table, so later changes to one
                    // lookup source do not affect another.
                    EWMSComm.SetLookUpEdit(dtWaveBillStatu.Copy(), r, "WaveBillStatus", "CNStateName", "波次状态");
                    gvMater.Columns["WaveBillStatus"].ColumnEdit = r;
                }
            }
            // Same approach for the detail grid's PickStatus column, using the EWS_PickStatus
            // state group.
            string sql6 = string.Format(" SELECT StateId AS PickStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag = 'EWS_PickStatus' and   AllowUsed = '1' ");
            DataTable dtPickStatu = Wordbook.ExecutQuery(sql6);
            if (dtPickStatu != null && dtPickStatu.Rows.Count > 0)
            {
                if (gvDetail.Columns["PickStatus"] != null)
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit r = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                    EWMSComm.SetLookUpEdit(dtPickStatu.Copy(), r, "PickStatus", "CNStateName", "拣货状态");
                    gvDetail.Columns["PickStatus"].ColumnEdit = r;
                }
            }
            #endregion

            #region 工单类型
            // StateId is cast to VARCHAR(10), so the values bound to the type filter and used in
            // the grid lookup are text.
            string sql1 = string.Format(" SELECT CAST(StateId AS VARCHAR(10)) AS PickBillType,CNStateName FROM dbo.Sys_State WHERE StateFixFlag =  'EWS_PickBillType' and   AllowUsed = '1'");
            DataTable dtPickBillType = Wordbook.ExecutQuery(sql1);
            if (dtPickBillType != null && dtPickBillType.Rows.Count > 0)
            {
                if (dtPickBillType != null && dtPickBillType.Rows.Count > 0)
                {
                    // The type id serves as both ID and code of the filter lookup, while the state
                    // name is shown as its name.
                    FrmEWMS_GeneralBase.BindPlu(pluPickBillType.plu, dtPickBillType, "PickBillType", "PickBillType", "CNStateName", false, true);
                }
                if (gvMater.Columns["PickBillType"] != null)
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit r = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                    EWMSComm.SetLookUpEdit(dtPickBillType.Copy(), r, "PickBillType", "CNStateName", "拣货工单类型");
                    gvMater.Columns["PickBillType"].ColumnEdit = r;
                }
            }
            #endregion
            #region 工单状态
            // Same pattern as the type block, for the order status filter and the PickBillStatus
            // column.
            string sql2 = string.Format(" SELECT CAST(StateId AS VARCHAR(10)) AS PickBillStatus,CNStateName FROM dbo.Sys_State WHERE StateFixFlag =  'EWS_PickBillStatus' and   AllowUsed = '1' ");
            DataTable dtPickBillStatus = Wordbook.ExecutQuery(sql2);
            if (dtPickBillStatus != null && dtPickBillStatus.Rows.Count > 0)
            {
                if (dtPickBillStatus != null && dtPickBillStatus.Rows.Count > 0)
                {
                    FrmEWMS_GeneralBase.BindPlu(pluPickBillStatus.plu, dtPickBillStatus, "PickBillStatus", "PickBillStatus", "CNStateName", false, true);
                }
                if (gvMater.Columns["PickBillStatus"] != null)
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit r = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                    EWMSComm.SetLookUpEdit(dtPickBillStatus.Copy(), r, "PickBillStatus", "CNStateName", "拣货工单类型");
                    gvMater.Columns["PickBillStatus"].ColumnEdit = r;
                }
            }
            #endregion

            // Applies the shared grid defaults to both grids before the Flag column is opened for
            // editing below.
            FrmEWMS_GeneralBase.SetDefaultGridViewOption(gvDetail,true,true);
            FrmEWMS_GeneralBase.SetDefaultGridViewOption(gvMater, true, true);
            // Makes the Flag column editable after the default options are applied. Every batch
            // action selects rows with "Flag = 1", so the check boxes must accept input.
            gvcFlag.OptionsColumn.ReadOnly = false;
            
          
            // Replaces the designer's fixed date with today's full range. On any day D the filter
            // becomes "D 00:00:00" to "D 23:59:59", so the first refresh lists that day's orders.
            dtePayStr.EditValue = System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            dtePayEnd.EditValue = System.DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";

            // Both editors display and mask values as "yyyy-MM-dd  HH:mm:ss". The start editor
            // sets its DisplayFormat here, and the end editor sets its EditFormat.
            dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd  HH:mm:ss";
            dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

            dtePayEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd  HH:mm:ss";
            dtePayEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

            dtePayStr.Properties.Mask.EditMask = "yyyy-MM-dd  HH:mm:ss";
            dtePayEnd.Properties.Mask.EditMask = "yyyy-MM-dd  HH:mm:ss";
        }
        #endregion
        #region  事件操作
        /// <summary>
        /// 转义文本中的单引号，用于拼接查询条件
        /// </summary>
        private static string SqlValue(object value)
        {
            // Returns "" for null; otherwise it doubles every single quote, for example A'1
            // becomes A''1. It is used both in SQL text and in DataTable.Select filters, and in
            // both places a doubled quote inside a quoted literal stands for one quote.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void gvMater_FocusedRowChanged
                            (object sender, FocusedRowChangedEventArgs e)
        {
            // Does nothing while no master data is bound, for example before the first search.
            if (grdMater.DataSource != null)
            {
                // Any exception while reading the focused row is swallowed, which leaves the
                // detail grid as it was.
                try
                {
                    // GetFocusedRow returns null when the grid has no rows, and in that case the
                    // detail grid is cleared.
                    DataRowView dr = (DataRowView)gvMater.GetFocusedRow();
                    if (dr != null)
                    {

                        //刷新彩码明细
                        string packNo = dr["PickBillNo"].ToString();
                        LoadSizeDetail(packNo);
                    }
                    else
                    {
                        grdDetail.DataSource = null;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// 查询拣货计划书彩码明细
        /// </summary>
        private void LoadSizeDetail(string packNo)
        {
            // Copies the dtSize rows whose PickBillNo matches into a new table with the same
            // schema. Those rows are added as new rows of that table, and grdDetail is bound to
            // it. An empty dtSize or no match clears grdDetail.
            if (dtSize != null && dtSize.Rows.Count > 0)
            {
                // The order number is escaped because it is placed inside a quoted Select filter
                // expression.
                DataRow[] drSize = dtSize.Select("PickBillNo = '" + SqlValue(packNo) + "'");
                DataTable newSize = dtSize.Clone();
                if (drSize.Length > 0)
                {
                    foreach (DataRow row in drSize)
                    {
                        newSize.Rows.Add(row.ItemArray);
                    }
                    grdDetail.DataSource = newSize;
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
        #region 刷新
        /// <summary>
        /// Checks that both time filters hold values; if one is empty it shows a message, focuses
        /// that editor and skips the search.
        /// </summary>
        protected override void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.grdMater.Focus();
            if (dtePayStr.EditValue == null || this.dtePayStr.EditValue.ToString().IsNullOrEmpty())
            {
                HKMessageBox.Show("制作开始时间不能为空", "操作提示");
                this.dtePayStr.Focus();
                return;
            }
            if (dtePayEnd.EditValue == null || this.dtePayEnd.EditValue.ToString().IsNullOrEmpty())
            {
                HKMessageBox.Show("制作结束时间不能为空", "操作提示");
                this.dtePayEnd.Focus();
                return;
            }
            SerachData();
        }
        /// <summary>
        /// 检索查询
        /// </summary>
        private void SerachData()
        {
            // An empty stock lookup sends "" as the stock parameter.
            string sStockID = "";
            if (!String.IsNullOrEmpty(pluStockID.plu.IDValue.ToString()))
            {
                sStockID = pluStockID.plu.IDValue.ToString();
            }
            DataSet tempDataSet = new DataSet();
            // The parameter order is fixed by the GetPickPrintData operation: company, stock, "2",
            // wave no, order no, three empty values, type, status, start time, end time, "false".
            // The result holds table 0 = size lines, table 1 = detail lines and table 2 = master
            // rows.
            DataSet dsData = objExpandBase.ExecEspecialOperate2("GetPickPrintData", new string[] { FacPUB.SysParam.Company, sStockID, "2", EWMSComm.SF(txtWaveNo.txt.EditValue.ToString()), EWMSComm.SF(txtPickBillNo.txt.EditValue.ToString()), "", "", "", pluPickBillType.plu.IDValue.ToString(), pluPickBillStatus.plu.IDValue, dtePayStr.EditValue.ToString(), dtePayEnd.EditValue.ToString(), "false" }, tempDataSet);
            if (FrmEWMS_GeneralBase.IsNull(dsData) == false)
            {
                // Only a non-empty master table refreshes the cached tables and rebinds gvMater;
                // any other result clears both grids.
                if (dsData.Tables[2] != null && dsData.Tables[2].Rows.Count > 0)
                {
                    dtSize = dsData.Tables[0];
                    dtDetail = dsData.Tables[1];
                    dtMaster = dsData.Tables[2];
                    grdMater.DataSource = dsData.Tables[2];
                    gvMater.BestFitColumns();
                }
                else
                {
                    grdMater.DataSource = null;
                    grdDetail.DataSource = null;
                }
            }
            else
            {
                grdMater.DataSource = null;
                grdDetail.DataSource = null;
            }

            // After rebinding, loads the detail for whichever row the grid now focuses, so
            // grdDetail matches the new master data without waiting for the user to move focus.
            if (grdMater.DataSource != null)
            {
                try
                {
                    DataRowView dr = (DataRowView)gvMater.GetFocusedRow();
                    if (dr != null)
                    {
                        string packNo = dr["PickBillNo"].ToString();

                        //刷新彩码明细
                        LoadSizeDetail(packNo);
                    }
                    else
                    {
                        // If no row is focused, both grids are cleared together.
                        grdMater.DataSource = null;
                        grdDetail.DataSource = null;
                    }
                }
                catch { }
            }
        }
        #endregion
        #region 获取单号
        /// <summary>
        /// Handles the "get waybill number" button. It needs at least one ticked row and refuses
        /// when any ticked row still has WaveBillStatus 0. It then requests waybill numbers and
        /// searches again to show them.
        /// </summary>
        protected override void BtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (grdMater.DataSource != null)
            {
                DataTable dtSelect = FrmEWMS_GeneralBase.GetSelectDataForRead(gvMater, dtMaster.DefaultView, "Flag = 1");
                if (FrmEWMS_GeneralBase.IsNull(dtSelect) == true)
                {
                    HKMessageBox.Show("请选择需要生成快递单号的拣货工单", "操作提示"); return;
                }
                // The filter keeps only ticked rows of unconfirmed waves; any match cancels the
                // whole request.
                dtSelect.DefaultView.RowFilter = "Flag = 1 and WaveBillStatus = 0";
                if (dtSelect.DefaultView.Count >0)
                {
                    HKMessageBox.Show("存在未确认波次状态的单据","操作提示");return;
                }
                Bw_DoWork();
                SerachData();
            }
        }
        #endregion
        #region 拣货工单打印
        /// <summary>
        /// Printing requires a printer (IsPrint not -1), a template name, and ticked rows whose
        /// waves are all confirmed.
        /// </summary>
        private void btnPrintPick_Click(object sender, EventArgs e)
        {
            if (grdMater.DataSource != null)
            {
                if (IsPrint == -1)
                {
                    HKMessageBox.Show("未设置打印机", "操作提示");
                    return;
                }
                if (PrintModel.IsNullOrEmpty())
                {
                    HKMessageBox.Show("未设置出货单模板", "操作提示");
                    return;
                }
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    DataTable dtSelect = FrmEWMS_GeneralBase.GetSelectDataForRead(gvMater, dtMaster.DefaultView, "Flag = 1");
                    if (FrmEWMS_GeneralBase.IsNull(dtSelect) == true)
                    {
                        HKMessageBox.Show("请选择需要打印的拣货工单", "操作提示"); return;
                    }
                    dtSelect.DefaultView.RowFilter = "Flag = 1 and WaveBillStatus = 0";
                    if (dtSelect.DefaultView.Count > 0)
                    {
                        HKMessageBox.Show("存在未确认波次状态的单据","操作提示"); return;
                    }
                    // The print table is rebuilt from a copy of dtMaster filtered on Flag = 1, so
                    // it carries every master column of the ticked rows.
                    dtSelect = dtMaster.Copy();
                    dtSelect.DefaultView.RowFilter = "Flag = 1";
                    DataView view = dtSelect.DefaultView;
                    //如果列表有选中框则获取选中的单号
                    DataTable dt = view.ToTable();

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // ThreadPrint receives the bill object, the ticked master rows and the
                            // resolved template path.
                            ThreadPrint t_print = new ThreadPrint();
                            t_print.RunPrint(objBill, dt, PrintName);
                        }
                    }
                }

             

            }
        }
        /// <summary>
        /// 获取拣货工单详情
        /// </summary>
        /// <param name="packNo">拣货工单号</param>
        /// <param name="orderoutno">订单出货号</param>
        /// <returns></returns>
        private DataTable PrintDetail(string packNo, string orderoutno)
        {
            // Returns the dtDetail rows that match both the order number and the outbound number,
            // copied into a table with dtDetail's schema. With no match it returns an empty table
            // with that schema.
            DataTable dtDetailnew = dtDetail.Clone();
            DataRow[] drDetail = dtDetail.Select("PickBillNo = '" + SqlValue(packNo) + "' and OrderOutNo ='" + SqlValue(orderoutno) + "'");
            if (drDetail.Length > 0)
            {
                foreach (DataRow row in drDetail)
                {
                    dtDetailnew.Rows.Add(row.ItemArray);
                }
            }
            // AcceptChanges marks the copied rows Unchanged, so code reading RowState treats them
            // as loaded rather than as new rows.
            dtDetailnew.AcceptChanges();
            return dtDetailnew;
        }
        /// <summary>
        /// 获取打印彩码明细
        /// </summary>
        /// <param name="packNo">拣货计划书号</param>
        /// <param name="orderoutno">订单出货单</param>
        /// <returns></returns>
        private DataTable PrintSize(string packNo, string orderoutno)
        {
            // Same selection as PrintDetail, taken from the size table dtSize.
            DataTable dtSizenew = dtSize.Clone();
            DataRow[] drSize = dtSize.Select("PickBillNo = '" + SqlValue(packNo) + "' and OrderOutNo ='" + SqlValue(orderoutno) + "'");
            if (drSize.Length > 0)
            {
                foreach (DataRow row in drSize)
                {
                    dtSizenew.Rows.Add(row.ItemArray);
                }
            }
            dtSizenew.AcceptChanges();
            return dtSizenew;
        }
        #endregion
        #region 工单波次处理
        /// <summary>
        /// 确认波次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Confirms the focused row's wave by setting WaveBillStatus '1' for that wave number
            // in the current company. This affects every order that shares the wave, and it is
            // done without checking the earlier status. Any exception shows the failure message.
            try
            {
                DataRowView dr = (DataRowView)gvMater.GetFocusedRow();
                if (dr != null)
                {
                    string WaveBillNo = dr["WaveBillNo"].ToString();
                    if (WaveBillNo.IsNotEmpty())
                    {
                        string sql = string.Format("UPDATE EWS_Out_WaveBillMaster SET WaveBillStatus = '1' WHERE CompanyID = '{0}' AND WaveBillNo = '{1}'", SqlValue(FacPUB.SysParam.Company), SqlValue(WaveBillNo));
                        FacPUB.Wordbook.ExecutSql(sql);
                        HKMessageBox.Show("波次状态已确认");
                        // Searches again so the grid shows the new wave status.
                        SerachData();
                    }
                }
            }
            catch 
            {
                HKMessageBox.Show("波次状态确认失败");
            }
           

        }
        /// <summary>
        /// 取消波次及其所有工单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView dr = (DataRowView)gvMater.GetFocusedRow();
                if (dr != null)
                {
                    string WaveBillNo = dr["WaveBillNo"].ToString();
                    if(WaveBillNo.IsNotEmpty())
                    {
                        bool flag = CheckWaveBillStatus(WaveBillNo);

                        // Searches again when refusing, so the grid picks up the confirmed status
                        // that blocked the cancel.
                        if (flag) { HKMessageBox.Show("当前波次号已确认状态，不允许取消制作结果"); SerachData(); return; }
                        DialogResult msg = HKMessageBox.Show("是否取消波次号：" + WaveBillNo + "所有工单", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        if (msg == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Runs one transaction. #Wave holds the wave only while its status is
                            // 0, and #dtAll holds that wave's orders. The outbound bill ids in
                            // #dtOrder are collected before the detail rows are deleted, because
                            // those rows are their only source. Detail and size rows are removed
                            // through #dtAll, and orders with WmsStatus '1' that are not cancelled
                            // go back to '0'. On error the CATCH returns a row with '-1' and rolls
                            // back.
                            string sql = string.Format(@"BEGIN TRAN
                                                BEGIN TRY
                                                DECLARE @waveBillNO  VARCHAR(20)
                                                SET @waveBillNO = '{0}'
                                                SELECT CompanyID,WaveBillNo INTO #Wave FROM EWS_Out_WaveBillMaster WHERE WaveBillNo = @waveBillNO AND CompanyID = '{1}' AND WaveBillStatus = 0
                                                SELECT PickBillNo INTO #dtAll FROM  EWS_Out_PickBillMaster a
														INNER JOIN #Wave b ON b.WaveBillNo = a.WaveBillNo AND b.CompanyID = a.CompanyID
														WHERE a.WaveBillNo = @waveBillNO AND  a.CompanyID = '{1}' 

                                                DELETE  dbo.EWS_Out_WaveBillMaster  WHERE CompanyID = '{1}' AND WaveBillNo = @waveBillNO 
                                                
                                                SELECT DISTINCT a.OutBillID INTO #dtOrder FROM EWS_Out_PickBillDetail a INNER JOIN #dtAll b ON b.PickBillNo = a.PickBillNo 
                                                DELETE a FROM  dbo.EWS_Out_PickBillDetail a
                                                INNER JOIN  #dtAll b ON b.PickBillNo = a.PickBillNo
                                                DELETE a FROM  dbo.EWS_Out_PickBillSize a
                                                INNER JOIN  #dtAll b ON b.PickBillNo = a.PickBillNo
                                                DELETE dbo.EWS_Out_PickBillMaster WHERE CompanyID = '{1}' AND WaveBillNo = @waveBillNO
                                                
                                                UPDATE a SET a.WmsStatus = '0' FROM  dbo.EWS_Out_OrderMaster a
                                                INNER JOIN #dtOrder b ON  b.OutBillID = a.OutBillID WHERE CompanyID = '{1}' and a.WmsStatus = '1'  and  a.IsCancel = 0
                                                
                                                 COMMIT TRAN
                                                END TRY
                                                BEGIN CATCH
                                                
                                                SELECT '-1'
                                                ROLLBACK TRAN
                                                END CATCH", SqlValue(WaveBillNo), SqlValue(FacPUB.SysParam.Company));
                            // A successful batch returns no rows, so any returned row means the
                            // CATCH branch ran.
                            DataTable dt = FacPUB.Wordbook.ExecutQuery(sql);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                HKMessageBox.Show("取消工单制作结果失败", "操作提示");
                                return;
                            }
                            HKMessageBox.Show("取消工单制作结果成功", "操作提示");
                            SerachData();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 检查波次状态是否确认
        /// </summary>
        /// <param name="wavebillno"></param>
        /// <returns></returns>
        private bool CheckWaveBillStatus(string wavebillno)
        {
            // True only when a row for this company and wave has status '1'; an unknown wave
            // number gives false.
            string sql = string.Format("SELECT TOP 1 1 FROM EWS_Out_WaveBillMaster WHERE CompanyID = '{0}' AND WaveBillNo = '{1}' AND WaveBillStatus = '1'", SqlValue(FacPUB.SysParam.Company), SqlValue(wavebillno));

            DataTable dt = FacPUB.Wordbook.ExecutQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 调用存储过程生成快递单号
        /// </summary>
        private void Bw_DoWork()
        {
            try
            {
                if (grdMater.DataSource != null)
                {
                    if (dtMaster != null && dtMaster.Rows.Count > 0)
                    {
                        DataTable dt2 = FrmEWMS_GeneralBase.GetSelectDataForRead(gvMater, dtMaster.DefaultView, "Flag = 1");

                        if (dt2.DefaultView.Count > 0)
                        {
                            DataTable dt1 = dt2.DefaultView.ToTable(true, new string[] { "StockID", "PickBillNo" });

                            foreach (DataRow item1 in dt1.Rows)
                            {

                                DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(@"SELECT DISTINCT OutBillID FROM dbo.EWS_Out_PickBillDetail 
WHERE CompanyID = '{0}' AND PickBillNo = '{1}'", SqlValue(FacPUB.SysParam.Company), SqlValue(item1["PickBillNo"])));
                                foreach (DataRow item in dt.Rows)
                                {
                                    // The operation's return value is not inspected. An exception
                                    // stops the remaining calls and is shown as a message.
                                    string Result = objExpandBase.ExecEspecialOperate("GetWayBillNoJD", new string[] { FacPUB.SysParam.Company, item["OutBillID"].ToString() });
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                HKMessageBox.Show(ex2.Message);
            }
        }

        /// <summary>
        /// The toolbar print override goes to the same handler as the button wiring, with null
        /// arguments that the handler does not read.
        /// </summary>
        protected override void BtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnPrintPick_Click(null, null);
        }
        #endregion


        #region  删除制作结果
        /// <summary>
        /// The toolbar delete override likewise goes to btnDeletePick_Click.
        /// </summary>
        protected override void BtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnDeletePick_Click(null,null);
        }
        /// <summary>
        /// Deletes the ticked orders only when all of them have PickBillStatus 0. Otherwise it
        /// lists the blocked ones and deletes nothing.
        /// </summary>
        private void btnDeletePick_Click(object sender, EventArgs e)
        {
            try
            {
                if(grdMater.DataSource != null)
                {
                    if(dtMaster != null && dtMaster.Rows.Count > 0)
                    {
                        DataTable dtSelect = FrmEWMS_GeneralBase.GetSelectDataForRead(gvMater,dtMaster.DefaultView,"Flag = 1");
                        if(FrmEWMS_GeneralBase.IsNull(dtSelect) == true)
                        {
                            HKMessageBox.Show("请勾选需要删除的拣货工单单据", "操作提示"); return;
                        }
                        DataTable dtp = dtSelect.DefaultView.ToTable();
                        dtp.DefaultView.RowFilter = "PickBillStatus <> 0";
                        if(dtp.DefaultView.Count > 0)
                        {
                            string PickBillNo = "";
                            foreach (DataRowView rows in dtp.DefaultView)
                            {
                                // Takes column index 2 of the selected table as the order number
                                // shown in the message, joined with ":". For example, two blocked
                                // rows give "X:Y:". This depends on the column order returned by
                                // the search.
                                PickBillNo = PickBillNo + rows.Row.ItemArray[2].ToString() + ":";
                            }
                            HKMessageBox.Show("拣货工单：" + PickBillNo + " 不是未领取状态，不能删除"); return;
                        }
                        System.Text.StringBuilder sql = new System.Text.StringBuilder();
                        sql.Clear();
                        // Builds one batch: a temp table of the ticked keys, then one INSERT per
                        // ticked row with every value escaped.
                        sql.AppendFormat("CREATE TABLE #tb1([WaveBillNo] VARCHAR(20) NOT NULL,[StockID] VARCHAR(20) NOT NULL,[PickBillNo] VARCHAR(25) NOT NULL,[CompanyID] VARCHAR(10) NOT NULL)");
                        foreach (DataRowView row in dtSelect.DefaultView)
                        {
                            sql.AppendFormat("INSERT #tb1( WaveBillNo ,StockID ,PickBillNo ,CompanyID) VALUES  ( '{0}' ,  '{1}' , '{2}' ,'{3}')", SqlValue(row["WaveBillNo"]), SqlValue(row["StockID"]), SqlValue(row["PickBillNo"]), SqlValue(row["CompanyID"]));
                        }
                        // #tb keeps only keys whose database row still has status 0, and it is
                        // filled before the master delete removes those rows. Outbound bill ids go
                        // into #tbOrder before the detail delete for the same reason. Detail and
                        // size rows are then removed, and orders with WmsStatus '1' that are not
                        // cancelled are set to -3.
                        sql.AppendFormat(@"
                                             SELECT b.* INTO #tb FROM EWS_Out_PickBillMaster a
                                             INNER JOIN #tb1 b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo AND b.StockID = a.StockID AND b.WaveBillNo = a.WaveBillNo
                                             WHERE a.PickBillStatus = 0
                                             DELETE a FROM EWS_Out_PickBillMaster a
                                             INNER JOIN #tb b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo AND b.StockID = a.StockID AND b.WaveBillNo = a.WaveBillNo
                                             WHERE a.PickBillStatus = 0
                                             
                                             SELECT a.OutBillID,a.CompanyID,b.StockID INTO #tbOrder FROM EWS_Out_PickBillDetail a
                                             INNER JOIN #tb b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo 
                                             
                                             DELETE a FROM EWS_Out_PickBillDetail a
                                             INNER JOIN #tb b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo 
                                             
                                             DELETE a FROM EWS_Out_PickBillSize a
                                             INNER JOIN #tb b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo 
                                             
                                             UPDATE a SET  a.WmsStatus =-3  FROM  dbo.EWS_Out_OrderMaster  a
                                             INNER JOIN #tbOrder b ON b.OutBillID = a.OutBillID AND  b.CompanyID = a.CompanyID AND b.StockID = a.StockID
                                             WHERE  a.WmsStatus = '1'  and  a.IsCancel = 0");
                       // Executes the batch and searches again; any exception is shown as a
                       // message.
                       FacPUB.Wordbook.ExecutSql(sql.ToString());
                       SerachData();
                    }
                }
            }
            catch(Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Ticks every master row.
        /// </summary>
        private void btnMAll_Click(object sender, EventArgs e)
        {
            CheckedAll(true);
        }

        /// <summary>
        /// Clears every tick.
        /// </summary>
        private void btnMCancle_Click(object sender, EventArgs e)
        {
            CheckedAll(false);
        }
        /// <summary>
        /// Writes flag.ToInt() into Flag for every row of the bound DataTable. It loops over table
        /// rows rather than the view, so rows hidden by the auto-filter row change too and then
        /// take part in Flag = 1 actions.
        /// </summary>
        private void CheckedAll(bool flag)
        {
            var rowCount = gvMater.DataRowCount;
            if (grdMater.DataSource != null)
            {
                DataTable dta = (DataTable)grdMater.DataSource;
                if (dta != null)
                {
                    foreach (DataRow row in dta.Rows)
                    {
                        row["Flag"] = flag.ToInt();
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container's components are released only on an
            // explicit Dispose, and then the base form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickBillManage));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.dtePayEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtePayStr = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pluPickBillStatus = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluPickBillType = new FrmEWMS.UC.PopupLookUpEdit();
            this.txtWaveNo = new FrmEWMS.UC.TextEdit();
            this.pluPicker = new FrmEWMS.UC.PopupLookUpEdit();
            this.txtPickBillNo = new FrmEWMS.UC.TextEdit();
            this.piuMaterialID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluShopID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluStockID = new FrmEWMS.UC.PopupLookUpEdit();
            this.grdMater = new DevExpress.XtraGrid.GridControl();
            this.gvMater = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaveBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcModifyDTM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMarialQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPersonnelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrintMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barPrintPickBill = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barPrintOutBill = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barPrintAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.DeleteMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barDeletePickBill = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDeleteOutBill = new DevExpress.XtraBars.BarLargeButtonItem();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMCancle = new System.Windows.Forms.Button();
            this.btnMAll = new System.Windows.Forms.Button();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOrderBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStoterCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "导出.png");
            this.HKToolImageList.Images.SetKeyName(10, "新增.png");
            this.HKToolImageList.Images.SetKeyName(11, "修改.png");
            this.HKToolImageList.Images.SetKeyName(12, "复制.png");
            this.HKToolImageList.Images.SetKeyName(13, "删除.png");
            this.HKToolImageList.Images.SetKeyName(14, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(15, "取消.png");
            this.HKToolImageList.Images.SetKeyName(16, "审核.png");
            this.HKToolImageList.Images.SetKeyName(17, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(18, "统一货币类.ico");
            this.HKToolImageList.Images.SetKeyName(19, "锁定.ico");
            this.HKToolImageList.Images.SetKeyName(20, "调入.png");
            this.HKToolImageList.Images.SetKeyName(21, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(22, "变更.png");
            this.HKToolImageList.Images.SetKeyName(23, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(24, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(25, "分析.png");
            this.HKToolImageList.Images.SetKeyName(26, "设置.png");
            this.HKToolImageList.Images.SetKeyName(27, "属性.png");
            this.HKToolImageList.Images.SetKeyName(28, "是.png");
            this.HKToolImageList.Images.SetKeyName(29, "否.png");
            this.HKToolImageList.Images.SetKeyName(30, "作废.png");
            this.HKToolImageList.Images.SetKeyName(31, "终止.png");
            this.HKToolImageList.Images.SetKeyName(32, "预览.png");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "续签.png");
            this.HKToolImageList.Images.SetKeyName(35, "签回.png");
            this.HKToolImageList.Images.SetKeyName(36, "分析.png");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.splitContainerControl2);
            this.pnlMaster.Location = new System.Drawing.Point(0, 162);
            this.pnlMaster.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlMaster.Size = new System.Drawing.Size(1008, 568);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.panelControl11);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlTop.Size = new System.Drawing.Size(1008, 100);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "商品属性";
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 201);
            this.layoutControlGroup4.Name = "layoutControlGroup1";
            this.layoutControlGroup4.Size = new System.Drawing.Size(878, 129);
            this.layoutControlGroup4.Text = "商品属性";
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.dtePayEnd);
            this.panelControl11.Controls.Add(this.dtePayStr);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Controls.Add(this.pluPickBillStatus);
            this.panelControl11.Controls.Add(this.pluPickBillType);
            this.panelControl11.Controls.Add(this.txtWaveNo);
            this.panelControl11.Controls.Add(this.pluPicker);
            this.panelControl11.Controls.Add(this.txtPickBillNo);
            this.panelControl11.Controls.Add(this.piuMaterialID);
            this.panelControl11.Controls.Add(this.pluShopID);
            this.panelControl11.Controls.Add(this.pluStockID);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(1008, 100);
            this.panelControl11.TabIndex = 5;
            // 
            // dtePayEnd
            // 
            this.dtePayEnd.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayEnd.Location = new System.Drawing.Point(243, 68);
            this.dtePayEnd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtePayEnd.Name = "dtePayEnd";
            this.dtePayEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dtePayEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayEnd.Size = new System.Drawing.Size(146, 21);
            this.dtePayEnd.TabIndex = 29;
            // 
            // dtePayStr
            // 
            this.dtePayStr.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayStr.Location = new System.Drawing.Point(82, 68);
            this.dtePayStr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtePayStr.Name = "dtePayStr";
            this.dtePayStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayStr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayStr.Size = new System.Drawing.Size(144, 21);
            this.dtePayStr.TabIndex = 28;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(30, 72);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 27;
            this.labelControl2.Text = "制作时间";
            // 
            // pluPickBillStatus
            // 
            this.pluPickBillStatus.Location = new System.Drawing.Point(234, 10);
            this.pluPickBillStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluPickBillStatus.Name = "pluPickBillStatus";
            this.pluPickBillStatus.Size = new System.Drawing.Size(230, 25);
            this.pluPickBillStatus.TabIndex = 26;
            this.pluPickBillStatus.Title = "工单状态";
            // 
            // pluPickBillType
            // 
            this.pluPickBillType.Location = new System.Drawing.Point(0, 39);
            this.pluPickBillType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluPickBillType.Name = "pluPickBillType";
            this.pluPickBillType.Size = new System.Drawing.Size(230, 25);
            this.pluPickBillType.TabIndex = 25;
            this.pluPickBillType.Title = "工单类型";
            // 
            // txtWaveNo
            // 
            this.txtWaveNo.Location = new System.Drawing.Point(468, 10);
            this.txtWaveNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtWaveNo.Name = "txtWaveNo";
            this.txtWaveNo.Size = new System.Drawing.Size(230, 25);
            this.txtWaveNo.TabIndex = 22;
            this.txtWaveNo.Title = "波次号";
            this.txtWaveNo.Value = "";
            // 
            // pluPicker
            // 
            this.pluPicker.Location = new System.Drawing.Point(25, 161);
            this.pluPicker.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluPicker.Name = "pluPicker";
            this.pluPicker.Size = new System.Drawing.Size(230, 25);
            this.pluPicker.TabIndex = 17;
            this.pluPicker.Title = "拣货人";
            this.pluPicker.Visible = false;
            // 
            // txtPickBillNo
            // 
            this.txtPickBillNo.Location = new System.Drawing.Point(234, 39);
            this.txtPickBillNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtPickBillNo.Name = "txtPickBillNo";
            this.txtPickBillNo.Size = new System.Drawing.Size(230, 25);
            this.txtPickBillNo.TabIndex = 16;
            this.txtPickBillNo.Title = "工单单号";
            this.txtPickBillNo.Value = "";
            // 
            // piuMaterialID
            // 
            this.piuMaterialID.Location = new System.Drawing.Point(531, 159);
            this.piuMaterialID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.piuMaterialID.Name = "piuMaterialID";
            this.piuMaterialID.Size = new System.Drawing.Size(230, 25);
            this.piuMaterialID.TabIndex = 15;
            this.piuMaterialID.Title = "货号";
            this.piuMaterialID.Visible = false;
            // 
            // pluShopID
            // 
            this.pluShopID.Location = new System.Drawing.Point(297, 159);
            this.pluShopID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluShopID.Name = "pluShopID";
            this.pluShopID.Size = new System.Drawing.Size(230, 25);
            this.pluShopID.TabIndex = 13;
            this.pluShopID.Title = "店仓";
            this.pluShopID.Visible = false;
            // 
            // pluStockID
            // 
            this.pluStockID.Location = new System.Drawing.Point(0, 10);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.Size = new System.Drawing.Size(230, 25);
            this.pluStockID.TabIndex = 8;
            this.pluStockID.Title = "仓库";
            // 
            // grdMater
            // 
            this.grdMater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMater.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grdMater.Location = new System.Drawing.Point(0, 35);
            this.grdMater.MainView = this.gvMater;
            this.grdMater.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grdMater.Name = "grdMater";
            this.grdMater.Size = new System.Drawing.Size(700, 533);
            this.grdMater.TabIndex = 7;
            this.grdMater.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMater});
            // 
            // gvMater
            // 
            this.gvMater.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcPickBillNo,
            this.gvcWaveBillNo,
            this.gvcModifyDTM,
            this.gvcBillQty,
            this.gvcMarialQty,
            this.gridColumn1,
            this.gridColumn2,
            this.gvcPersonnelName,
            this.gvcUserName});
            this.gvMater.GridControl = this.grdMater;
            this.gvMater.Name = "gvMater";
            this.gvMater.OptionsView.ShowAutoFilterRow = true;
            this.gvMater.OptionsView.ShowGroupPanel = false;
            this.gvMater.ViewCaption = "工单明细";
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            // 
            // gvcPickBillNo
            // 
            this.gvcPickBillNo.Caption = "拣货工单";
            this.gvcPickBillNo.FieldName = "PickBillNo";
            this.gvcPickBillNo.Name = "gvcPickBillNo";
            this.gvcPickBillNo.Visible = true;
            this.gvcPickBillNo.VisibleIndex = 1;
            this.gvcPickBillNo.Width = 102;
            // 
            // gvcWaveBillNo
            // 
            this.gvcWaveBillNo.Caption = "波次号";
            this.gvcWaveBillNo.FieldName = "WaveBillNo";
            this.gvcWaveBillNo.Name = "gvcWaveBillNo";
            this.gvcWaveBillNo.Visible = true;
            this.gvcWaveBillNo.VisibleIndex = 2;
            this.gvcWaveBillNo.Width = 98;
            // 
            // gvcModifyDTM
            // 
            this.gvcModifyDTM.Caption = "制作时间";
            this.gvcModifyDTM.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gvcModifyDTM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcModifyDTM.FieldName = "ModifyDTM";
            this.gvcModifyDTM.Name = "gvcModifyDTM";
            this.gvcModifyDTM.OptionsColumn.AllowEdit = false;
            this.gvcModifyDTM.Visible = true;
            this.gvcModifyDTM.VisibleIndex = 3;
            this.gvcModifyDTM.Width = 81;
            // 
            // gvcBillQty
            // 
            this.gvcBillQty.Caption = "订单数";
            this.gvcBillQty.FieldName = "BillQty";
            this.gvcBillQty.Name = "gvcBillQty";
            this.gvcBillQty.OptionsColumn.AllowEdit = false;
            this.gvcBillQty.Visible = true;
            this.gvcBillQty.VisibleIndex = 4;
            this.gvcBillQty.Width = 66;
            // 
            // gvcMarialQty
            // 
            this.gvcMarialQty.Caption = "货品数量";
            this.gvcMarialQty.FieldName = "Qty";
            this.gvcMarialQty.Name = "gvcMarialQty";
            this.gvcMarialQty.OptionsColumn.AllowEdit = false;
            this.gvcMarialQty.Visible = true;
            this.gvcMarialQty.VisibleIndex = 5;
            this.gvcMarialQty.Width = 66;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "拣货开始时间";
            this.gridColumn1.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "PickBeginTime";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            this.gridColumn1.Width = 101;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "拣货完成时间";
            this.gridColumn2.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "PickEndTime";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 7;
            this.gridColumn2.Width = 113;
            // 
            // gvcPersonnelName
            // 
            this.gvcPersonnelName.Caption = "拣货职员";
            this.gvcPersonnelName.FieldName = "PersonnelName";
            this.gvcPersonnelName.Name = "gvcPersonnelName";
            this.gvcPersonnelName.Visible = true;
            this.gvcPersonnelName.VisibleIndex = 8;
            // 
            // gvcUserName
            // 
            this.gvcUserName.Caption = "拣货人";
            this.gvcUserName.FieldName = "UserName";
            this.gvcUserName.Name = "gvcUserName";
            this.gvcUserName.Visible = true;
            this.gvcUserName.VisibleIndex = 9;
            // 
            // PrintMenu
            // 
            this.PrintMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintPickBill),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintOutBill),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintAll)});
            this.PrintMenu.Manager = this.barManager1;
            this.PrintMenu.Name = "PrintMenu";
            // 
            // barPrintPickBill
            // 
            this.barPrintPickBill.Caption = "打印拣货工单";
            this.barPrintPickBill.Id = 44;
            this.barPrintPickBill.Name = "barPrintPickBill";
            // 
            // barPrintOutBill
            // 
            this.barPrintOutBill.Caption = "打印出库单";
            this.barPrintOutBill.Id = 45;
            this.barPrintOutBill.Name = "barPrintOutBill";
            // 
            // barPrintAll
            // 
            this.barPrintAll.Caption = "全部打印";
            this.barPrintAll.Id = 46;
            this.barPrintAll.Name = "barPrintAll";
            // 
            // DeleteMenu
            // 
            this.DeleteMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeletePickBill),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteOutBill)});
            this.DeleteMenu.Manager = this.barManager1;
            this.DeleteMenu.Name = "DeleteMenu";
            // 
            // barDeletePickBill
            // 
            this.barDeletePickBill.Caption = "删除拣货工单";
            this.barDeletePickBill.Id = 44;
            this.barDeletePickBill.Name = "barDeletePickBill";
            // 
            // barDeleteOutBill
            // 
            this.barDeleteOutBill.Caption = "删除出货单";
            this.barDeleteOutBill.Id = 44;
            this.barDeleteOutBill.Name = "barDeleteOutBill";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.grdMater);
            this.splitContainerControl2.Panel1.Controls.Add(this.panel1);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl2.Panel2.MinSize = 100;
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1008, 568);
            this.splitContainerControl2.SplitterPosition = 700;
            this.splitContainerControl2.TabIndex = 9;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMCancle);
            this.panel1.Controls.Add(this.btnMAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 35);
            this.panel1.TabIndex = 10;
            // 
            // btnMCancle
            // 
            this.btnMCancle.Location = new System.Drawing.Point(93, 7);
            this.btnMCancle.Name = "btnMCancle";
            this.btnMCancle.Size = new System.Drawing.Size(75, 23);
            this.btnMCancle.TabIndex = 11;
            this.btnMCancle.Text = "全消";
            this.btnMCancle.UseVisualStyleBackColor = true;
            this.btnMCancle.Click += new System.EventHandler(this.btnMCancle_Click);
            // 
            // btnMAll
            // 
            this.btnMAll.Location = new System.Drawing.Point(12, 7);
            this.btnMAll.Name = "btnMAll";
            this.btnMAll.Size = new System.Drawing.Size(75, 23);
            this.btnMAll.TabIndex = 10;
            this.btnMAll.Text = "全选";
            this.btnMAll.UseVisualStyleBackColor = true;
            this.btnMAll.Click += new System.EventHandler(this.btnMAll_Click);
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3});
            this.grdDetail.Size = new System.Drawing.Size(302, 568);
            this.grdDetail.TabIndex = 9;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcO,
            this.gvcOrderBillNo,
            this.gvcMaterialCode,
            this.gvcMaterialName,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcStoterCode,
            this.gvcStockID1,
            this.gridColumn3});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.ViewCaption = "工单明细";
            // 
            // gvcO
            // 
            this.gvcO.Caption = "出货单";
            this.gvcO.FieldName = "OrderOutNo";
            this.gvcO.Name = "gvcO";
            this.gvcO.Visible = true;
            this.gvcO.VisibleIndex = 0;
            // 
            // gvcOrderBillNo
            // 
            this.gvcOrderBillNo.Caption = "订单号";
            this.gvcOrderBillNo.FieldName = "OrderBillNo";
            this.gvcOrderBillNo.Name = "gvcOrderBillNo";
            this.gvcOrderBillNo.Visible = true;
            this.gvcOrderBillNo.VisibleIndex = 1;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 2;
            // 
            // gvcMaterialName
            // 
            this.gvcMaterialName.Caption = "货号名称";
            this.gvcMaterialName.FieldName = "MaterialName";
            this.gvcMaterialName.Name = "gvcMaterialName";
            this.gvcMaterialName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialName.Visible = true;
            this.gvcMaterialName.VisibleIndex = 3;
            this.gvcMaterialName.Width = 80;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 4;
            this.gvcSizeName.Width = 80;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            this.gvcQty.Width = 80;
            // 
            // gvcStoterCode
            // 
            this.gvcStoterCode.Caption = "拣货储位";
            this.gvcStoterCode.FieldName = "PickStorerCode";
            this.gvcStoterCode.Name = "gvcStoterCode";
            this.gvcStoterCode.OptionsColumn.AllowEdit = false;
            this.gvcStoterCode.Visible = true;
            this.gvcStoterCode.VisibleIndex = 6;
            this.gvcStoterCode.Width = 88;
            // 
            // gvcStockID1
            // 
            this.gvcStockID1.Caption = "StockID";
            this.gvcStockID1.FieldName = "StockID";
            this.gvcStockID1.Name = "gvcStockID1";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "运单号";
            this.gridColumn3.FieldName = "WaybillCode";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 7;
            // 
            // PickBillManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "PickBillManage";
            this.Text = "拣货工单管理";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
