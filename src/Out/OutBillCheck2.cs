/*
 * Runs a scan-to-check screen for pick bills. The operator scans a pick bill number and then
 * product barcodes, and each scan adds to a checked count against one order line loaded from the
 * database. The first barcode loads that line into dtdetail and its order and receiver rows into
 * dtMater. Later scans raise ChkQty until it equals Qty, which triggers btnFinish_Click. Finishing
 * calls the OutBillCheck operation, sends CheckNotice on a background worker, prints and then
 * clears all state. The pick bill must be scanned first, because the line query filters on
 * _pickBillNo.
 */
using CommonCls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FacBill;
using FacBillExpand;
using FacPUB;
using FrmEWMS.Base;
using FrmPUB;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WebSocketSharp;

namespace FrmEWMS.Out
{
    public class OutBillCheck2 : FrmPUB.FrmExpandBase
    {
        /// <summary>
        /// Module code passed to Fac_Bill_1Z2C0STable and used to resolve the check-sheet template
        /// path PrintName2.
        /// </summary>
        private string modulecode = "EWMS_OutBillCheck";//工单模块号
        /// <summary>
        /// Set from PrintHelper.CheckPrinter(0); a value above 0 enables the first stage of Print,
        /// the out-bill print through objBill2 and PrintName.
        /// </summary>
        private int IsPrint = 0;//是否设置出库复核单打印机设置打印机(菜鸟面单)
        /// <summary>
        /// Scratch holder for a template code, read twice in the constructor: first for PrintName2,
        /// then overwritten for PrintName.
        /// </summary>
        private string PrintModel = "";//激光模板模板代号
        private string PrintName = "";//激光模板
        /// <summary>
        /// Set from PrintHelper.CheckPrinter(1); a value above 0 enables the FastReport check-sheet
        /// print that uses PrintName2.
        /// </summary>
        private int IsPrint2 = 0;//是否设置出库复核单打印机设置打印机(激光)
        private string PrintName2 = "";//激光模板
        /// <summary>
        /// Supplies MastTable and the EWMS_OutBillCheckDetail detail definition that GetPrint
        /// passes to PrintHelper.GetPrintDataSet.
        /// </summary>
        private FacBill.Fac_Bill_1Z2C0STable objBill;//打印单据
        private FacBillExpand.FacExpandBase objExpandBase;//增强方法
        /// <summary>
        /// Bill definition for the OutBillNoManage module, passed to ThreadPrint.PrintOutBill.
        /// </summary>
        private FacBill.Fac_Bill_2Table objBill2;//出库单打印单据
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChkQty;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblOutBillno;
        private DevExpress.XtraEditors.TextEdit txtOutBillno;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.CheckEdit chkQ;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.LabelControl lblPickBillNo;
        /// <summary>
        /// Holds the one order line under check, since the line query keeps TOP 1. Qty is the
        /// picked amount and ChkQty the scanned amount, and every completion test compares the two.
        /// </summary>
        private System.Data.DataTable dtdetail = new DataTable();//明细
        /// <summary>
        /// Second result set of the line query: the pick detail rows joined to order and receiver
        /// data. Print reads OutBillID and WaybillCode from its first row.
        /// </summary>
        private System.Data.DataTable dtMater = new DataTable();//明细
        /// <summary>
        /// Set only after txtOutBillno_KeyDown accepts a pick bill; AddQty filters the line query
        /// by it.
        /// </summary>
        private string _pickBillNo = "";//拣货工单
        /// <summary>
        /// Written by btnFinish_Click just before the worker starts, and read by Bw_DoWork.
        /// </summary>
        private string outBillID = "";//拣货单ID
        /// <summary>
        /// Connection to the local print component; Ws_OnMessage reports its replies.
        /// </summary>
        private WebSocket ws = null;
        private System.ComponentModel.IContainer components = null;
        public OutBillCheck2()
        {
            InitializeComponent();
            // Static setting that turns off the WinForms check which throws when a control is used
            // from a thread other than the one that created it, for every form in the process.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // objExpandBase carries every ExecEspecialOperate2 call in this form: OutBillCheck,
            // CheckNotice, GetOutPrintData and GetCheckData.
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");//操作对象，表头，数据库
            this.chkQ.CheckedChanged += new EventHandler(chkQCheckedChanged);
            this.txtQty.Properties.ReadOnly = true;
            txtOutBillno.KeyDown += new System.Windows.Forms.KeyEventHandler(txtOutBillno_KeyDown);
            txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBarCode_KeyDown);
            txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(txtQty_KeyDown);
            // Restricts quantity entry to whole numbers of up to eight digits, as NumberFormate
            // sets it.
            NumberFormate(txtQty);
            objBill = new Fac_Bill_1Z2C0STable(modulecode);//出库复核
            objBill.InitBill(true);
            // IsPrint2 gates the FastReport check sheet and IsPrint gates the out-bill print; both
            // come from PrintHelper.CheckPrinter with different indexes.
            IsPrint2 = PrintHelper.CheckPrinter(1);//菜鸟面单
            // Each template code is turned into a full path at once, because the next lookup
            // overwrites PrintModel. Code 2 resolves under modulecode into PrintName2, and code 4
            // resolves under OutBillNoManage into PrintName.
            PrintModel = PrintHelper.GetPrinterName(2);//通用模板激光
            if (PrintModel.IsNotEmpty())
            {
                PrintName2 = PrintHelper.GetConfigFullFileName(modulecode, PrintModel);
            }
            if (objBill2 == null)
            {
                objBill2 = new Fac_Bill_2Table("OutBillNoManage");//出库单打印模块
                objBill2.InitBill(true);
            }
            IsPrint = PrintHelper.CheckPrinter(0);//出库单号打印
            PrintModel = PrintHelper.GetPrinterName(4);//通用模板激光
            if (PrintModel.IsNotEmpty())
            {
                PrintName = PrintHelper.GetConfigFullFileName("OutBillNoManage", PrintModel);
            }
            FrmEWMS.Base.FrmEWMS_Base.SetDefaultGridViewOption(gvDetail);
            txtOutBillno.Focus();
            this.ActiveControl = this.txtOutBillno;
            // KeyPreview lets Form_KeyDown see F1 to F10 before the focused text box does, so the
            // shortcuts work while scanning.
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
        }

        /// <summary>
        /// F3 or a click switches between two modes. In scan mode each barcode counts 1 and the
        /// quantity box is read-only. In entry mode the box is editable and the operator types the
        /// count after the barcode.
        /// </summary>
        private void chkQCheckedChanged(object sender, EventArgs e)
        {
            bool ck = this.chkQ.Checked;
            if (ck)
            {
                this.txtQty.Properties.ReadOnly = !ck;//可编辑
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                // A quantity of 0 is refused by txtQty_KeyDown, so in entry mode the operator must
                // type a real count before it is applied.
                this.txtQty.Text = "0";
            }
            else
            {
                this.txtQty.Properties.ReadOnly = !ck;//不可编辑
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                this.txtQty.Text = "1";
            }
        }

        /// <summary>
        /// 属性构造函数
        /// </summary>
        public OutBillCheck2(string moduleCode)
        {
            // Lighter setup: only the waybill template check through CheckPrinterName(1) runs.
            // objBill, objBill2 and the print fields keep their defaults, so IsPrint and IsPrint2
            // stay 0.
            InitializeComponent();
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");//操作对象，表头，数据库
            this.chkQ.CheckedChanged += new EventHandler(chkQCheckedChanged);
            this.txtQty.Properties.ReadOnly = true;
            txtOutBillno.KeyDown += new System.Windows.Forms.KeyEventHandler(txtOutBillno_KeyDown);
            txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBarCode_KeyDown);
            txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(txtQty_KeyDown);
            NumberFormate(txtQty);
            int CanPrinter = PrintHelper.CheckPrinterName(1);
            if (CanPrinter < 0)
            {

                // Only -1 produces a message; other negative results pass without one.
                if (CanPrinter == -1)
                {
                    HKMessageBox.Show("电子面单模板不存在", "操作提示");
                }
            }

            FrmEWMS.Base.FrmEWMS_Base.SetDefaultGridViewOption(gvDetail);
            txtOutBillno.Focus();
            this.ActiveControl = this.txtOutBillno;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
        }

        /// <summary>
        /// Enter in the quantity box (entry mode) adds the typed count to the scanned barcode's
        /// line through AddQty. It then finishes the check automatically once the line is complete.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (string.IsNullOrEmpty(this.txtQty.EditValue.ToString()))
                {
                    return;
                }

                // The numeric mask keeps the text to digits, so Convert.ToInt32 gets a whole
                // number. Zero is refused here; it is the value chkQ leaves in the box when entry
                // mode starts.
                if (Convert.ToInt32(this.txtQty.EditValue) <= 0)
                {
                    HKMessageBox.Show("复核数量不能小于或者等于0", "操作提示");
                    return;
                }

                // On success the barcode box is emptied for the next scan; on failure focus stays
                // on the quantity so it can be corrected.
                if (this.AddQty(Convert.ToInt32(this.txtQty.EditValue)))
                {
                    this.txtBarCode.EditValue = "";
                    this.txtBarCode.Focus();
                }
                else
                {
                    txtQty.Focus();
                    this.txtQty.SelectAll();
                }

                // Runs whether or not AddQty succeeded. Example: with Qty 3 and ChkQty 1, typing 2
                // gives ChkQty 3, the Qty = ChkQty filter matches and btnFinish_Click runs with a
                // null sender.
                if (dtdetail != null && dtdetail.Rows.Count > 0)
                {
                    DataRow[] drs = dtdetail.Select("  Qty = ChkQty");
                    if (drs.Length > 0)
                    {
                        btnFinish_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// In scan mode each Enter counts one unit. In entry mode it only moves focus to the
        /// quantity box, and txtQty_KeyDown adds the count.
        /// </summary>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (string.IsNullOrEmpty(this.txtBarCode.EditValue.ToString()))
                {
                    return;
                }
                if (!this.chkQ.Checked)//复核数量是否录入
                {
                    if (this.AddQty(1))
                    {
                        this.txtBarCode.EditValue = "";
                        this.txtBarCode.Focus();
                    }
                    else
                    {
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                    }
                    // Same auto-finish as in txtQty_KeyDown, so a line with Qty 1 completes on its
                    // first scan.
                    if (dtdetail != null && dtdetail.Rows.Count > 0)
                    {
                        DataRow[] drs = dtdetail.Select("  Qty = ChkQty");
                        if (drs.Length > 0)
                        {
                            btnFinish_Click(null, null);
                        }
                    }
                }
                else
                {
                    txtQty.Focus();
                    txtQty.SelectAll();
                }
            }
        }

        /// <summary>
        /// 增加数量
        /// </summary>
        /// <returns></returns>
        private bool AddQty(int Qty)
        {
            // Returns true when Qty was counted. With a line already loaded, it increments that
            // line; otherwise it loads a new line from the database with ChkQty preset to Qty.
            bool b = false;
            if (!EWMSComm.IsNull(dtdetail))
            {
                // The barcode is matched only against the loaded rows, so any barcode other than
                // the loaded line's is refused.
                DataRow[] Drs = dtdetail.Select("BarCode = '" + EWMSComm.SF(this.txtBarCode.EditValue.ToString()) + "'");
                if (Drs != null && Drs.Length == 0)
                {
                    HKMessageBox.Show("条码不一致", "操作提示");
                    return false;
                }
                // Example: with Qty 3 and ChkQty 2, adding 2 gives 4, which is more than 3, so the
                // scan is refused and nothing changes.
                if (Convert.ToInt32(Drs[0]["ChkQty"]) + Qty > Convert.ToInt32(Drs[0]["Qty"]))
                {
                    HKMessageBox.Show("扫描复核数量不能大于出库单数量", "操作提示");
                    return false;
                }
                Drs[0]["ChkQty"] = Convert.ToInt32(Drs[0]["ChkQty"]) + Qty;
                Drs[0].EndEdit();
                // AcceptChanges commits the edit so the row keeps no pending change, and the grid
                // is rebound to show the new ChkQty.
                dtdetail.AcceptChanges();
                this.grdDetail.DataSource = this.dtdetail.DefaultView;
                b = true;
            }
            else
            {

                // The inner query sums picked quantities (PickStatus 2) per barcode and order for
                // this pick bill, limited to pick detail rows whose OutStatus is 0 or 1. Of the
                // orders whose sum is at least Qty, it keeps the smallest in #tb, with ChkQty
                // preset to Qty. Example: if order A holds 1 and order B holds 3, scanning 1 picks
                // A, while typing 2 picks B with ChkQty 2. The second select returns that order's
                // rows with order and receiver data, excluding cancelled orders.
                string querySql = string.Format(@"SELECT TOP 1 * INTO #tb FROM ( SELECT   d.BarCode,f.MaterialShortName AS MaterialName,f.MaterialCode,e.SizeName,SUM(a.Qty) Qty,a.OrderOutNo,{2} ChkQty,b.OutBillID, b.SowingNo   FROM EWS_Out_PickBillsize a 
                                         INNER JOIN dbo.EWS_Out_PickBillDetail b ON b.CompanyID = a.CompanyID AND b.OrderOutNo = a.OrderOutNo AND b.PickBillNo = a.PickBillNo
                                         LEFT JOIN dbo.SD_Mat_Size e ON e.SizeID = a.SizeID
                                         LEFT JOIN dbo.SD_Mat_Material f ON f.MaterialID = a.MaterialID
                                         LEFT JOIN dbo.SD_Mat_MaterialSize d ON a.MaterialID = d.MaterialID AND a.SizeID = d.SizeID
                                         WHERE    a.PickStatus = 2 AND b.OutStatus IN(0,1) AND a.PickBillNo = '{0}'AND d.BarCode = '{1}'
                                         GROUP BY d.BarCode,f.MaterialShortName,f.MaterialCode,e.SizeName,a.OrderOutNo,b.OutBillID, b.SowingNo 
                                         ) aa  WHERE aa.Qty >={2}  ORDER BY aa.Qty
                                         SELECT * FROM #tb;
                                          SELECT a.*, b.OrderBillNo, b.PayTime, b.ExpressCode, b.LogisticsCode, b.LogisticsName, b.ShopNick, c.ZipCode, c.BuyerName,
                                                 c.DetailAddress, c.Mobile,a.OutStatus,a.OutBillID,b.WaybillCode
                                          FROM   EWS_Out_PickBillDetail a
                                         INNER JOIN #tb d ON d.OutBillID = a.OutBillID AND d.OrderOutNo = a.OrderOutNo
                                                 LEFT JOIN EWS_Out_OrderMaster b ON b.OutBillID = a.OutBillID AND b.CompanyID = a.CompanyID
                                                 LEFT JOIN dbo.EWS_Out_OrderReceiverInfo c ON c.OutBillID = a.OutBillID
                                                 where b.IsCancel = 0
                            ", SF(_pickBillNo), EWMSComm.SF(this.txtBarCode.EditValue.ToString()), Qty);
                // SELECT INTO returns no rows, so Tables[0] is the #tb line and Tables[1] holds
                // the order rows.
                DataSet ds = Wordbook.ExecutQueryForDS(querySql);
                if (!EWMSComm.IsNull(ds))
                {
                    this.dtdetail = ds.Tables[0];//复核
                    this.dtMater = ds.Tables[1];//电子面单
                    this.grdDetail.DataSource = this.dtdetail;
                    b = true;
                }
                else
                {
                    // Nothing matched: either the pick bill lacks this barcode or no order has
                    // enough quantity. The grid is cleared, but dtdetail keeps its previous
                    // contents.
                    HKMessageBox.Show("拣货工单：" + _pickBillNo + "没有条码" + this.txtBarCode.EditValue.ToString() + "复核满足数量的数据", "操作提示");
                    this.grdDetail.DataSource = null;
                }
            }
            return b;
        }

        /// <summary>
        /// Accepts a pick bill number on Enter. The first query checks that the bill has size rows
        /// for the current company; the second checks whether its master has PickBillType 2, which
        /// this screen refuses. Only _pickBillNo and the label change here; loaded lines stay until
        /// ClrearData runs.
        /// </summary>
        private void txtOutBillno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Cleared first, so a refused or unknown number leaves no pick bill for AddQty to
                // query.
                _pickBillNo = "";
                if (string.IsNullOrEmpty(this.txtOutBillno.EditValue.ToString()))
                {
                    return;//如果内容为空 不操作
                }
                DataSet ds = Wordbook.ExecutQueryForDS(string.Format(@"SELECT TOP 1 1 FROM EWS_Out_PickBillsize WHERE  CompanyID = '{0}' AND  PickBillNo = '{1}';
                                                                    SELECT TOP 1 1 FROM dbo.EWS_Out_PickBillDetail A
                                                                    INNER JOIN dbo.EWS_Out_PickBillMaster B ON B.PickBillNo = A.PickBillNo AND B.CompanyID = A.CompanyID
                                                                    WHERE B.PickBillType = 2 AND A.PickBillNo = '{1}'", SF(SysParam.Company), SF(this.txtOutBillno.EditValue.ToString())));
                if (!EWMSComm.IsNull(ds))
                {
                    if (ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                    {
                        this.lblPickBillNo.Text = "拣货工单号：";
                        HKMessageBox.Show("当前扫描为多件拣货工单类型不能拣货单复核", "操作提示");
                        txtOutBillno.Focus();
                        this.txtOutBillno.SelectAll();
                        return;
                    }
                    _pickBillNo = this.txtOutBillno.EditValue.ToString();
                    this.lblPickBillNo.Text = "拣货工单号：" + _pickBillNo;
                    this.txtBarCode.Focus();
                }
                else
                {
                    this.lblPickBillNo.Text = "拣货工单号：";
                    HKMessageBox.Show("当前扫描拣货工单不存在", "操作提示");
                    txtOutBillno.Focus();
                    this.txtOutBillno.SelectAll();
                }
            }
        }

        /// <summary>
        /// Reached from the Finish button, from F9, or automatically when a line completes. The
        /// guards run in order: already done, nothing loaded, line not fully scanned. Then the
        /// server check runs, and only an empty result goes on to notice, print and clear.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // The lblStatus text doubles as the completed flag. ClrearData resets it, so the next
            // pick bill is not blocked.
            if (this.lblStatus.Text == "状态：已复核完成")
            {
                HKMessageBox.Show("复核已完成");
                txtOutBillno.Focus();
                this.txtOutBillno.SelectAll();
                return;
            }
            if (dtdetail == null || dtdetail.Rows.Count <= 0)
            {
                return;//无复核明细
            }
            // Any line whose ChkQty is below its Qty blocks completion.
            DataRow[] drs = dtdetail.Select("Qty >ChkQty");
            if (drs != null && drs.Length > 0)
            {
                HKMessageBox.Show("复核未完成", "操作提示");
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                return;
            }
            DataSet msg = new DataSet();
            // Positional arguments: company, stock, personnel, the line's OrderOutNo, user and the
            // line's OutBillID.
            DataSet dsCheck = objExpandBase.ExecEspecialOperate2("OutBillCheck",
                   new string[] { SysParam.Company, SysParam.WmsStockID, SysParam.PersonnelID
                            , dtdetail.Rows[0]["OrderOutNo"].ToString(),SysParam.UserID,dtdetail.Rows[0]["OutBillID"].ToString()}, msg);

            if (dsCheck != null && dsCheck.Tables != null)
            {
                // Any rows in the first returned table mean refusal. The ErrorMsg column is shown
                // if it exists; otherwise the second column of the first row is shown.
                if (dsCheck.Tables.Count > 0 && dsCheck.Tables[0].Rows.Count > 0)
                {
                    if (dsCheck.Tables[0].Columns.Contains("ErrorMsg"))
                    {
                        HKMessageBox.Show(dsCheck.Tables[0].Rows[0]["ErrorMsg"].ToString());
                        return;
                    }
                    HKMessageBox.Show(dsCheck.Tables[0].Rows[0][1].ToString());
                    return;
                }
            }
            // The notice is sent on a background worker so printing is not delayed. Bw_DoWork
            // passes outBillID, the order of the checked line.
            outBillID = dtdetail.Rows[0]["OutBillID"].ToString();
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
            bw.RunWorkerAsync(this);
            this.lblStatus.Text = "状态：已复核完成";
            //打印标签，菜鸟面单，拣货单
            Print();
            // Must follow Print, because Print and GetPrint read dtdetail and dtMater, which
            // ClrearData empties.
            ClrearData(this);
            txtOutBillno.Focus();
            this.txtOutBillno.SelectAll();
            return;

        }

        /// <summary>
        /// Sends company, stock and the outBillID field, rather than the worker argument, to the
        /// CheckNotice operation on the worker thread.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DataSet ds = objExpandBase.ExecEspecialOperate2("CheckNotice"
                   , new string[] { SysParam.Company, SysParam.WmsStockID, outBillID });//复核
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClrearData(this);
        }
        /// <summary>
        /// Handles replies from the local print component. Success shows a confirmation, failed or
        /// canceled shows its msg when that is non-empty, and any other status is ignored.
        /// </summary>
        private void Ws_OnMessage(object sender, MessageEventArgs e)
        {
            PrintResponse msg = JsonConvert.DeserializeObject<PrintResponse>(e.Data);
            if (msg.status == "success")
            {
                HKMessageBox.Show("打印成功!");
            }
            else if (((msg.status == "failed" || msg.status == "canceled") && msg.msg != string.Empty))
            {
                HKMessageBox.Show(msg.msg);
            }
        }

        /// <summary>
        /// Runs three stages in order: the out-bill print, the cloud waybill print over a
        /// WebSocket, and the FastReport check sheet. The cloud stage returns early whenever the
        /// order is flagged for it, so the check sheet prints only when that stage is skipped.
        /// </summary>
        private void Print()
        {
            if (IsPrint > 0)
            {
                if (PrintName.IsNotEmpty())//激光面单
                {
                    DataSet ds = new DataSet();
                    // GetOutPrintData takes fifteen positional strings, and only company, stock
                    // and OrderOutNo (the fourth) are filled. Tables[1] becomes the first argument
                    // of PrintOutBill and Tables[0] the second, and printing happens only when
                    // Tables[1] has rows.
                    DataSet dsOut = objExpandBase.ExecEspecialOperate2("GetOutPrintData"
                   , new string[] { SysParam.Company, SysParam.WmsStockID 
                            , "",dtdetail.Rows[0]["OrderOutNo"].ToString()
                ,"","","","","","","","","","",""}, ds);
                    if (!EWMSComm.IsNull(dsOut))
                    {
                        if (dsOut.Tables[1] != null && dsOut.Tables[1].Rows.Count > 0)//有数据
                        {
                            ThreadPrint thrPrint = new ThreadPrint();
                            thrPrint.PrintOutBill(dsOut.Tables[1], dsOut.Tables[0], objBill2, PrintName, "");
                        }
                    }
                }
                else
                {
                    HKMessageBox.Show("未设置出货单打印模板", "操作提示");
                }
            }
            else
            {
                HKMessageBox.Show("未设置拣货打印机", "操作提示");
            }
            // The cloud stage runs only when SDI_Config has cloudprintcainiao set to '1' and
            // dtMater has rows.
            DataTable dt = Wordbook.ExecutQuery("SELECT TOP 1 1 FROM SDI_Config WHERE CKey='cloudprintcainiao' AND CValue='1'");
            if (dt.Rows.Count > 0)
            {
                if (dtMater.Rows.Count > 0)
                {
                    // The order is found by the OutBillID in the first dtMater row, under the
                    // current company.
                    DataTable dtOutMaster = Wordbook.ExecutQuery("SELECT * FROM EWS_Out_OrderMaster WHERE CompanyID='" + SF(FacPUB.SysParam.Company) + "' AND OutBillID='" + SF(dtMater.Rows[0]["OutBillID"].ToString()) + "'");
                    if (dtOutMaster.Rows.Count > 0)
                    {
                        // A bit column's value converts to the string "True" or "False", so this
                        // compares the flag.
                        if (dtOutMaster.Rows[0]["ISCNPrint"].ToString() == "True")
                        {
                            if (dtOutMaster.Rows[0]["PrintData"].ToString() != string.Empty)
                            {
                                string url = "ws://127.0.0.1:13528";
                                // Created, subscribed and connected only on first use; later
                                // prints reuse the same socket.
                                if (this.ws == null)
                                {
                                    this.ws = new WebSocket(url);
                                    this.ws.OnMessage += new EventHandler<MessageEventArgs>(this.Ws_OnMessage);
                                    ws.Connect();
                                }
                                UserInfo user = new UserInfo { CompanyID = FacPUB.SysParam.Company, UserCode = FacPUB.SysParam.UserCode };
                                Documents document = new Documents();
                                // PrintData is parsed into an object so that it is embedded in the
                                // request as JSON rather than as a quoted string.
                                object obj = JsonConvert.DeserializeObject<object>(dtOutMaster.Rows[0]["PrintData"].ToString());
                                document.documentID = dtOutMaster.Rows[0]["WaybillCode"].ToString();
                                document.contents.Add(obj);
                                Task task = new Task();
                                // The task and request IDs append the current time as
                                // yyyyMMddHHmmssffff (year down to ten-thousandths of a second) to
                                // OutBillID and to the user code, so they differ between prints.
                                task.taskID = dtOutMaster.Rows[0]["OutBillID"].ToString() + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                                task.preview = false;
                                task.previewType = "pdf";
                                task.documents.Add(document);
                                PrintRequest request = new PrintRequest();
                                request.cmd = "print";
                                request.requestID = user.UserCode + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                                request.version = "v1.0";
                                request.task = task;
                                string msg = JsonConvert.SerializeObject(request);
                                // If the socket is not open, this request is not sent; only the
                                // connection is retried.
                                if (ws.ReadyState == WebSocketState.Open)
                                {
                                    this.ws.Send(msg);
                                }
                                else
                                {
                                    HKMessageBox.Show("连接未打开,请检查菜鸟打印组件是否打开");
                                    this.ws.Connect();
                                }
                                // Returns here, so no check sheet is printed on this path.
                                return;
                            }
                            else
                            {
                                HKMessageBox.Show("未获取到电子面单信息无法打印!");
                                return;
                            }

                        }
                    }
                }
            }
            if (IsPrint2 > 0)//复核单打印(激光打印)
            {
                if (PrintName2.IsNotEmpty())
                {
                    //打印前 如果设置有默认的激光打印机 那么自动修改名字对应的打印机名称
                    string OutCheckPrinterTo = PrintHelper.GetPrinterName(3);//拣货复核
                    // The template at PrintName2 is loaded fresh for each print and disposed after
                    // it.
                    FastReport.Report rp = new FastReport.Report();
                    rp.Load(PrintName2);
                    if (!string.IsNullOrEmpty(OutCheckPrinterTo))
                    {
                        System.Drawing.Printing.PrintDocument pPrint = new System.Drawing.Printing.PrintDocument();
                        string SysDefaultPrinter = pPrint.PrinterSettings.PrinterName;
                        System.Drawing.Printing.PrinterSettings.StringCollection printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
                        foreach (string prn in printers)
                        {
                            // Both names are lowercased and trimmed before comparing, so the
                            // configured printer is chosen whatever its capitals or spaces.
                            if (prn.ToLower().Trim() == OutCheckPrinterTo.ToLower().Trim())
                            {
                                rp.PrintSettings.Printer = OutCheckPrinterTo;
                            }
                        }
                        pPrint.Dispose();
                    }
                    // dtMater is empty when the line's order is missing or cancelled; the barcode
                    // then stays as the template has it.
                    if (rp.FindObject("BarCode1") != null && dtMater.Rows.Count > 0)
                    {
                        (rp.FindObject("BarCode1") as FastReport.Barcode.BarcodeObject).Text = (dtMater.Rows[0]["WaybillCode"].ToString());
                    }
                    // GetPrint returns null when GetCheckData yields nothing, and that null is
                    // what gets registered.
                    rp.RegisterData(GetPrint());
                    // With ShowDialog off, the report prints straight to the chosen or default
                    // printer.
                    rp.PrintSettings.ShowDialog = false;
                    rp.Print();//直接打印
                    rp.Dispose();
                }
            }
            else
            {
                HKMessageBox.Show("未设置复核打印机", "操作提示");
            }
        }
        //处理要打印的DataSet
        private DataSet GetPrint()
        {
            // Fetches check data by the first line's OrderOutNo and merges Tables[1] and Tables[0]
            // with objBill's master and detail definitions. It depends on objBill, which only the
            // parameterless constructor sets.
            DataSet PrintData = objExpandBase.ExecEspecialOperate2("GetCheckData"
                   , new string[] { SysParam.Company, SysParam.WmsStockID
                            , dtdetail.Rows[0]["OrderOutNo"].ToString()}, null);
            if (!EWMSComm.IsNull(PrintData))
            {
                return PrintHelper.GetPrintDataSet(PrintData.Tables[1], PrintData.Tables[0], null, objBill.MastTable, objBill.DetailGetData("EWMS_OutBillCheckDetail"), null);
            }

            return null;
        }

        /// <summary>
        /// 数字格式(QTY)
        /// </summary>
        /// <param name="edit"></param>
        public static void NumberFormate(DevExpress.XtraEditors.TextEdit edit)
        {
            // The pattern #######0 allows digits only, with no decimals and at most eight digits.
            // NullText shows 1 while the value is empty.
            edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;//数字
            edit.Properties.Mask.EditMask = "#######0";
            edit.Properties.NullText = "1";
            edit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }


        /// <summary>
        /// Resets the screen to wait for a new pick bill: inputs, labels, grid binding and both
        /// tables.
        /// </summary>
        private void ClrearData(OutBillCheck2 outBillCheck)
        {
            this.txtOutBillno.Text = "";
            this.txtBarCode.Text = "";
            // Quantity returns to 1 without changing chkQ, so in entry mode the box shows 1 rather
            // than 0.
            this.txtQty.Text = "1";
            this.lblPickBillNo.Text = "拣货工单号：";
            this.grdDetail.DataSource = null;
            // Clear removes rows but keeps the DataTable objects, so later reads of Rows.Count on
            // them do not meet null.
            this.dtMater.Clear();
            this.dtdetail.Clear();
            this.lblStatus.Text = "状态：";
            txtOutBillno.Focus();
        }

        /// <summary>
        /// F1 and F2 jump to the pick bill and barcode boxes, and F3 flips chkQ, which fires
        /// chkQCheckedChanged. F9 and F10 run Finish and Clear with the real buttons as sender.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    txtOutBillno.Focus();
                    txtOutBillno.SelectAll();
                    break;
                case Keys.F2:
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;
                case Keys.F3:
                    if (chkQ.Checked)
                    {
                        chkQ.Checked = false;
                    }
                    else
                    {
                        chkQ.Checked = true;
                    }
                    break;
                case Keys.F9:
                    btnFinish_Click(btnFinish, e);
                    break;
                case Keys.F10:
                    btnClear_Click(btnClear, e);
                    break;
                default: break;
            }
        }

        /// <summary>
        ///  过滤函数返回字符串用于SQL拼装
        /// </summary>
        public static string SF(string str)
        {
            // Doubles each single quote so the value can sit between quotes in the concatenated
            // SQL, and null gives an empty string. Example: O'B becomes O''B.
            if (str != null)
            {
                string value = str.Replace("'", "''");
                return value;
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

        /// <summary>
        /// Builds the layout: the input panel docked at the top, the grid filling the middle and
        /// the button panel docked at the bottom. Each grid column's FieldName matches a column
        /// alias of the line query, such as MaterialName for MaterialShortName, so renaming either
        /// side empties that column. Only the two buttons' Click handlers are wired here; the key
        /// handlers are attached in the constructors.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.chkQ = new DevExpress.XtraEditors.CheckEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblOutBillno = new DevExpress.XtraEditors.LabelControl();
            this.txtOutBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblPickBillNo = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcChkQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutBillno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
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
            this.panelControl11.Controls.Add(this.lblPickBillNo);
            this.panelControl11.Controls.Add(this.chkQ);
            this.panelControl11.Controls.Add(this.lblQty);
            this.panelControl11.Controls.Add(this.txtQty);
            this.panelControl11.Controls.Add(this.labelControl9);
            this.panelControl11.Controls.Add(this.lblBarCode);
            this.panelControl11.Controls.Add(this.txtBarCode);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Controls.Add(this.lblOutBillno);
            this.panelControl11.Controls.Add(this.txtOutBillno);
            this.panelControl11.Controls.Add(this.lblStatus);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(1008, 163);
            this.panelControl11.TabIndex = 5;
            // 
            // chkQ
            // 
            this.chkQ.Location = new System.Drawing.Point(254, 103);
            this.chkQ.Name = "chkQ";
            this.chkQ.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.chkQ.Properties.Appearance.Options.UseFont = true;
            this.chkQ.Properties.Caption = "录入数量(F3)";
            this.chkQ.Size = new System.Drawing.Size(133, 30);
            this.chkQ.TabIndex = 81;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Appearance.Options.UseForeColor = true;
            this.lblQty.Location = new System.Drawing.Point(34, 105);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 80;
            this.lblQty.Text = "扫描数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "1";
            this.txtQty.Location = new System.Drawing.Point(158, 102);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.MaxLength = 100;
            this.txtQty.Size = new System.Drawing.Size(96, 32);
            this.txtQty.TabIndex = 79;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(116, 65);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(33, 25);
            this.labelControl9.TabIndex = 54;
            this.labelControl9.Text = "(F2)";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(34, 65);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 53;
            this.lblBarCode.Text = "货品条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(158, 62);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(228, 32);
            this.txtBarCode.TabIndex = 52;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(116, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 51;
            this.labelControl2.Text = "(F1)";
            // 
            // lblOutBillno
            // 
            this.lblOutBillno.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutBillno.Appearance.Options.UseFont = true;
            this.lblOutBillno.Location = new System.Drawing.Point(36, 29);
            this.lblOutBillno.Name = "lblOutBillno";
            this.lblOutBillno.Size = new System.Drawing.Size(76, 25);
            this.lblOutBillno.TabIndex = 50;
            this.lblOutBillno.Text = "拣货工单";
            // 
            // txtOutBillno
            // 
            this.txtOutBillno.EditValue = "";
            this.txtOutBillno.Location = new System.Drawing.Point(158, 24);
            this.txtOutBillno.Name = "txtOutBillno";
            this.txtOutBillno.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutBillno.Properties.Appearance.Options.UseFont = true;
            this.txtOutBillno.Size = new System.Drawing.Size(228, 32);
            this.txtOutBillno.TabIndex = 49;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Location = new System.Drawing.Point(543, 20);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(74, 33);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "状态: ";
            // 
            // lblPickBillNo
            // 
            this.lblPickBillNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPickBillNo.Appearance.Options.UseForeColor = true;
            this.lblPickBillNo.Location = new System.Drawing.Point(158, 145);
            this.lblPickBillNo.Margin = new System.Windows.Forms.Padding(2);
            this.lblPickBillNo.Name = "lblPickBillNo";
            this.lblPickBillNo.Size = new System.Drawing.Size(64, 14);
            this.lblPickBillNo.TabIndex = 18;
            this.lblPickBillNo.Text = "拣货工单号:";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.grdDetail.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdDetail.Location = new System.Drawing.Point(0, 163);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(2);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1008, 505);
            this.grdDetail.TabIndex = 6;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcBarCode,
            this.gvcMaterialShortName,
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcChkQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.ViewCaption = "工单明细";
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcBarCode.AppearanceCell.Options.UseFont = true;
            this.gvcBarCode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcBarCode.AppearanceHeader.Options.UseFont = true;
            this.gvcBarCode.Caption = "商品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowEdit = false;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 0;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcMaterialShortName.AppearanceCell.Options.UseFont = true;
            this.gvcMaterialShortName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcMaterialShortName.AppearanceHeader.Options.UseFont = true;
            this.gvcMaterialShortName.Caption = "商品名称";
            this.gvcMaterialShortName.FieldName = "MaterialName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialShortName.OptionsFilter.AllowFilter = false;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcMaterialCode.AppearanceCell.Options.UseFont = true;
            this.gvcMaterialCode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcMaterialCode.AppearanceHeader.Options.UseFont = true;
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 2;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcSizeName.AppearanceCell.Options.UseFont = true;
            this.gvcSizeName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcSizeName.AppearanceHeader.Options.UseFont = true;
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            // 
            // gvcQty
            // 
            this.gvcQty.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcQty.AppearanceCell.Options.UseFont = true;
            this.gvcQty.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcQty.AppearanceHeader.Options.UseFont = true;
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            // 
            // gvcChkQty
            // 
            this.gvcChkQty.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcChkQty.AppearanceCell.Options.UseFont = true;
            this.gvcChkQty.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcChkQty.AppearanceHeader.Options.UseFont = true;
            this.gvcChkQty.Caption = "扫描数量";
            this.gvcChkQty.FieldName = "ChkQty";
            this.gvcChkQty.Name = "gvcChkQty";
            this.gvcChkQty.OptionsColumn.AllowEdit = false;
            this.gvcChkQty.Visible = true;
            this.gvcChkQty.VisibleIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnClear);
            this.panelControl1.Controls.Add(this.btnFinish);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 668);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1008, 61);
            this.panelControl1.TabIndex = 19;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Location = new System.Drawing.Point(794, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(168, 37);
            this.btnClear.TabIndex = 20;
            this.btnClear.Text = "清空页面数据(F10)";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFinish.Appearance.Options.UseFont = true;
            this.btnFinish.Location = new System.Drawing.Point(556, 12);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(188, 37);
            this.btnFinish.TabIndex = 19;
            this.btnFinish.Text = "复核完成(F9)";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // OutBillCheck2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl11);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OutBillCheck2";
            this.Text = "电商拣货单复核";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutBillno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
