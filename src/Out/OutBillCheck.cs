/*
 * Runs the scan check of an outbound bill before shipping. Entering a bill number loads its lines
 * and order header from the server, scanning barcodes raises each line's checked count, and when
 * every line is full the check is posted and a waybill is printed. The key handlers feed AddQty,
 * which updates the shared dtdetail table; btnFinish_Click reads dtdetail and dtMater, calls the
 * server, then prints and clears the form. Printing goes either as a JSON request over a local
 * WebSocket to a print component or through a FastReport template sent to a configured printer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FacBill;
using FacBillExpand;
using FacPUB;
using FrmEWMS.Base;
using FrmPUB;
using Newtonsoft.Json;
using WebSocketSharp;

namespace FrmEWMS.Out
{
    public partial class OutBillCheck : FrmExpandBase
    {
        /// <summary>
        /// Bill object built for this module code; GetPrint reads its MastTable and its
        /// "EWMS_OutBillCheckDetail" detail data when filling the waybill report.
        /// </summary>
        private Fac_Bill_1Z2C0STable objBill;

        /// <summary>
        /// Runs the named server operations (GetOutCheckPrintData, OutBillCheck, CheckNotice,
        /// GetOutPrintData), each taking a string array of parameters and returning a DataSet.
        /// </summary>
        private FacExpandBase objExpandBase;

        /// <summary>
        /// Bill object for the outbound bill print, handed to ThreadPrint.PrintOutBill in
        /// btnPrintOutBill_Click.
        /// </summary>
        private Fac_Bill_2Table objBill2;

        /// <summary>
        /// Module code used both to build objBill and to look up the waybill template file.
        /// </summary>
        private string modulecode = "EWMS_OutBillCheck";

        /// <summary>
        /// Printer check result for the outbound bill print; btnPrintOutBill_Click refuses to print
        /// while it is below zero.
        /// </summary>
        private int IsPrint = 0;

        /// <summary>
        /// Holds a template name only long enough for the first constructor to resolve it into
        /// PrintName2 and then into PrintName.
        /// </summary>
        private string PrintModel = "";

        /// <summary>
        /// Full path of the outbound bill template; when empty, btnPrintOutBill_Click reports that
        /// no template is set.
        /// </summary>
        private string PrintName = "";
        private int IsPrint2 = 0;
        /// <summary>
        /// Full path of the waybill report template loaded by Print; when empty, the FastReport
        /// branch shows the missing template message instead of printing.
        /// </summary>
        private string PrintName2 = "";
         
        /// <summary>
        /// Lines of the loaded bill, one row per item with BarCode, OrderOutNo, Qty (required) and
        /// ChkQty (scanned so far); the grid shows it and AddQty edits it.
        /// </summary>
        private DataTable dtdetail = new DataTable();
        /// <summary>
        /// Single-row copy of the order header returned with the lines; supplies OutBillID and
        /// WaybillCode for posting and printing.
        /// </summary>
        private DataTable dtMater = new DataTable();

        /// <summary>
        /// OutBillID of the loaded order, read by the background CheckNotice call after the check
        /// is posted.
        /// </summary>
        private string outBillID = "";

        /// <summary>
        /// Connection to the local print component, created on the first cloud print and reused
        /// afterwards.
        /// </summary>
        private WebSocket ws = null;
        public OutBillCheck()
        {
            InitializeComponent();
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");

            chkQ.CheckedChanged += chkQCheckedChanged;

            // Quantity starts read-only at its designer value "1", so each barcode Enter counts
            // one piece until chkQ is checked.
            txtQty.Properties.ReadOnly = true;
            txtOrderNo.txt.Properties.ReadOnly = true;
            txtPayDate.txt.Properties.ReadOnly = true;
            txtCcode.txt.Properties.ReadOnly = true;
            txtExpressCode.txt.Properties.ReadOnly = true;
            txtLogicNmae.txt.Properties.ReadOnly = true;
            txtTel.txt.Properties.ReadOnly = true;
            txtReceiverName.txt.Properties.ReadOnly = true;
            txtAdress.txt.Properties.ReadOnly = true;
            txtOutBillno.KeyDown += txtOutBillno_KeyDown;

            txtBarCode.KeyDown += txtBarCode_KeyDown;

            txtQty.KeyDown += txtQty_KeyDown;

            NumberFormate(txtQty);

            objBill = new Fac_Bill_1Z2C0STable(modulecode);
            objBill.InitBill(true);
            IsPrint2 = PrintHelper.CheckPrinter(1);
            PrintModel = PrintHelper.GetPrinterName(2);
            // If no waybill model name comes back, PrintName2 stays empty and Print later shows
            // the missing template message on every print.
            if (CommonCls.Extension.IsNotEmpty(PrintModel))
            {
              PrintName2  = PrintHelper.GetConfigFullFileName(modulecode, PrintModel);
            }
            else
            {
               CommonCls.HKMessageBox.Show("电子面单模板不存在", "操作提示");
            }

            // The field has no initializer, so it is still null here and this block always builds
            // objBill2.
            if (objBill2 == null)
            {
                objBill2 = new Fac_Bill_2Table("OutBillNoManage");
                objBill2.InitBill(true);
            }
            IsPrint = PrintHelper.CheckPrinter(0);
            // PrintModel now holds the outbound bill model name, resolved under "OutBillNoManage"
            // rather than this module code.
            PrintModel = PrintHelper.CheckModelName(2);
            if (CommonCls.Extension.IsNotEmpty(PrintModel))
            {
                PrintName = PrintHelper.GetConfigFullFileName("OutBillNoManage", PrintModel);
            }
          
            FrmEWMS_Base.SetDefaultGridViewOption(gvDetail);

            txtOutBillno.Focus();
            ActiveControl = txtOutBillno;
         
            // KeyPreview makes the form receive key presses before the focused editor, so the
            // F-keys work from any field.
            this.KeyPreview = true;
            this.KeyDown += Form_KeyDown;
        }

        /// <summary>
        /// Switches between counting one piece per scan and typing a count: checked makes txtQty
        /// editable and sets it to 0 so the user must type a value, unchecked locks it back at 1.
        /// Focus returns to the barcode box either way.
        /// </summary>
        private void chkQCheckedChanged(object sender, EventArgs e)
        {
            bool b = chkQ.Checked;

            if (b)
            {
                txtQty.Properties.ReadOnly = !b;
                txtBarCode.Focus();
                txtBarCode.SelectAll();
                txtQty.Text = "0";
            }
            else
            {
                txtQty.Properties.ReadOnly = !b;
                txtBarCode.Focus();
                txtBarCode.SelectAll();
                txtQty.Text = "1";
            }
        }

        /// <summary>
        /// Same editor setup and handlers as the other constructor, but it loads no bill objects or
        /// templates; it only calls CheckPrinterName(1) and shows the missing template message when
        /// the result is -1, while other negative results pass with no message.
        /// </summary>
        public OutBillCheck(string moduleCode)
        {
            InitializeComponent();
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");

            chkQ.CheckedChanged += chkQCheckedChanged;

            txtQty.Properties.ReadOnly = true;
            txtOrderNo.txt.Properties.ReadOnly = true;
            txtPayDate.txt.Properties.ReadOnly = true;
            txtCcode.txt.Properties.ReadOnly = true;
            txtExpressCode.txt.Properties.ReadOnly = true;
            txtLogicNmae.txt.Properties.ReadOnly = true;
            txtTel.txt.Properties.ReadOnly = true;
            txtReceiverName.txt.Properties.ReadOnly = true;
            txtAdress.txt.Properties.ReadOnly = true;

            txtOutBillno.KeyDown += txtOutBillno_KeyDown;

            txtBarCode.KeyDown += txtBarCode_KeyDown;

            txtQty.KeyDown += txtQty_KeyDown;

            NumberFormate(txtQty);

            int CheckPrintResult = PrintHelper.CheckPrinterName(1);
            if (CheckPrintResult < 0)
            {
                if (CheckPrintResult == -1)
                {
                    CommonCls.HKMessageBox.Show("电子面单模板不存在", "操作提示");
                }
            }
            FrmEWMS_Base.SetDefaultGridViewOption(gvDetail);

            txtOutBillno.Focus();
            ActiveControl = txtOutBillno;
            this.KeyDown += Form_KeyDown;
        }

        /// <summary>
        /// In typed-quantity mode, Enter here adds the typed count to the scanned barcode's line.
        /// Empty text is ignored, and values of zero or less are rejected with a message.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (grdDetail.DataSource != null)
                {
                    if (string.IsNullOrEmpty(txtQty.EditValue.ToString()))
                    {
                        return;
                    }
                    if (Convert.ToInt32(txtQty.EditValue) <= 0)
                    {
                        CommonCls.HKMessageBox.Show("复核数量不能小于或者等于0", "操作提示");
                        return;
                    }

                    // On success the barcode box is emptied for the next scan; on failure the
                    // quantity stays selected so it can be retyped.
                    if (AddQty(Convert.ToInt32(txtQty.EditValue)))
                    {
                        txtBarCode.EditValue = "";
                        txtBarCode.Focus();
                    }
                    else
                    {
                        txtQty.Focus();
                        txtQty.SelectAll();
                    }
                    // Runs whatever AddQty returned: when no line has Qty greater than ChkQty the
                    // whole bill is counted and the check is posted at once through
                    // btnFinish_Click.
                    DataRow[] drs = dtdetail.Select("  Qty > ChkQty");

                    if (drs.Length == 0)
                    {
                        btnFinish_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Enter on a barcode does nothing until a bill is loaded. With chkQ unchecked one piece is
        /// counted straight away; with it checked focus only moves to txtQty, where txtQty_KeyDown
        /// does the counting.
        /// </summary>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (grdDetail.DataSource != null)
                {
                    if (string.IsNullOrEmpty(txtBarCode.EditValue.ToString()))
                    {
                        return;
                    }
                    if (!chkQ.Checked)
                    {

                        if (AddQty(1))
                        {
                            txtBarCode.EditValue = "";
                            txtBarCode.Focus();
                        }
                        else
                        {
                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                        }
                        // As in txtQty_KeyDown, a fully counted bill triggers btnFinish_Click
                        // without a button press.
                        DataRow[] drs = dtdetail.Select("  Qty > ChkQty");

                        if (drs.Length == 0)
                        {
                            btnFinish_Click(null, null);
                        }

                    }
                    else
                    {
                        txtQty.Focus();
                        txtQty.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Adds Qty to the first line for the scanned barcode that still has room, and returns true
        /// only when a count was stored. Example: a line with Qty 5 and ChkQty 3 accepts 2 (3+2=5)
        /// and rejects 3 (6 &gt; 5). When one barcode has several lines, a full line drops out of
        /// the Qty &gt; ChkQty filter, so the next one is filled.
        /// </summary>
        private bool AddQty(int Qty)
        {
            bool flg = false;
            if (dtdetail != null)
            {

                // The bill number box must still match the loaded lines; if it was edited without
                // pressing Enter, no row matches and the scan is refused.
                DataRow[] dr = dtdetail.Select("OrderOutNo = '" + EWMSComm.SF(txtOutBillno.Text.Trim()) + "'");

                if (dr == null || dr.Length == 0)
                {
                    CommonCls.HKMessageBox.Show("出货单号输入未回车", "操作提示");
                    return false;
                }

                // The barcode must appear on this bill at all, so an unknown barcode gets a
                // different message from an over-count.
                DataRow[] drs = dtdetail.Select("BarCode = '" + EWMSComm.SF(txtBarCode.EditValue.ToString()) + "' AND OrderOutNo = '" + EWMSComm.SF(txtOutBillno.Text.Trim()) + "'");
                if (drs != null && drs.Length == 0)
                {
                    CommonCls.HKMessageBox.Show("条码不存在", "操作提示");
                    return flg;
                }

                DataRow[] drs0 = dtdetail.Select("BarCode = '" + EWMSComm.SF(txtBarCode.EditValue.ToString()) + "' and Qty > ChkQty");
               
                // No matching row means every line for this barcode is already full, which is
                // reported as an over-count.
                if (drs0.Length > 0)
                {
                    if (Convert.ToInt32(drs0[0]["ChkQty"]) + Qty > Convert.ToInt32(drs0[0]["Qty"]))
                    {
                        CommonCls.HKMessageBox.Show("扫描复核数量不能大于出库单数量", "操作提示");
                        return flg;
                    }

                    drs0[0]["ChkQty"] = Convert.ToInt32(drs0[0]["ChkQty"]) + Qty;
                    drs0[0].EndEdit();
                    // AcceptChanges commits the edit, and the grid is rebound so the new ChkQty
                    // shows.
                    dtdetail.AcceptChanges();
                    grdDetail.DataSource = dtdetail.DefaultView;
                    flg = true;
                }
                else
                {
                    CommonCls.HKMessageBox.Show("扫描复核数量不能大于出库单数量", "操作提示");
                    return flg;
                }

            }
            return flg;
        }

        /// <summary>
        /// Loads a bill when Enter is pressed in the bill number box. Three database checks run
        /// first, each stopping with a message and reselecting the number: an order with IsCancel =
        /// 1, a pick line with OutStatus -1 (both shown as cancelled), and a pick size row whose
        /// PickStatus is still 0 or 1 (picking not finished).
        /// </summary>
        private void txtOutBillno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(txtOutBillno.EditValue.ToString()))
                {
                    return;
                }
                string stsql = string.Format(@"SELECT TOP 1 1 FROM dbo.EWS_Out_PickBillDetail a
                                              INNER JOIN  dbo.EWS_Out_OrderMaster b ON b.OutBillID = a.OutBillID  AND b.CompanyID = a.CompanyID
                                              WHERE a.OrderOutNo = '{0}' AND a.CompanyID = '{1}' AND b.IsCancel = 1",
                                             EWMSComm.SF(txtOutBillno.EditValue.ToString()), SysParam.Company);
                DataTable dtCancel = Wordbook.ExecutQuery(stsql);
                if (!EWMSComm.IsNull(dtCancel))
                {
                    CommonCls.HKMessageBox.Show("当前出库单的订单已取消");
                    txtOutBillno.Focus();
                    txtOutBillno.SelectAll();
                    return;
                }

                // Two queries in one batch give two result tables, checked in order: table 0 for
                // OutStatus -1 lines, table 1 for unfinished picking.
                string ssql = string.Format(@"SELECT TOP 1 1  FROM EWS_Out_PickBillDetail WHERE OrderOutNo = '{0}' AND  CompanyID = '{1}' AND OutStatus = -1;
                                         SELECT TOP 1 1  FROM EWS_Out_PickBillSize WHERE OrderOutNo = '{0}' AND  CompanyID = '{1}' AND PickStatus in (0,1)",
                                            EWMSComm.SF(txtOutBillno.EditValue.ToString()), SysParam.Company);
                DataSet ds = Wordbook.ExecutQueryForDS(ssql);
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                        {
                            CommonCls.HKMessageBox.Show("当前出库单的订单已取消");
                            txtOutBillno.Focus();
                            txtOutBillno.SelectAll();
                            return;
                        }
                    }

                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                        {
                            CommonCls.HKMessageBox.Show("当前出库单未拣货完成");
                            txtOutBillno.Focus();
                            txtOutBillno.SelectAll();
                            return;
                        }
                    }
                }

                DataSet ds2 = new DataSet();

                // The operation takes company, stock, the fixed value "3" and the bill number, and
                // must return exactly two tables; any other count is treated as no data.
                DataSet retDS = objExpandBase.ExecEspecialOperate2("GetOutCheckPrintData",
                                            new string[] {
                                            SysParam.Company,SysParam.WmsStockID,"3", 
                                            EWMSComm.SF(txtOutBillno.EditValue.ToString())}, ds2);


                if (retDS != null && retDS.Tables.Count == 2)
                {
                    if (retDS.Tables[0] != null && retDS.Tables[0].Rows.Count > 0)
                    {
                        dtdetail = retDS.Tables[0];
                        // OutStatus "2" on the first line marks a bill already checked; the label
                        // text set here is what btnFinish_Click and btnPrint_Click compare
                        // against.
                        if (dtdetail.Rows[0]["OutStatus"].ToString() == "2")
                        {
                            lblStatus.Text = "状态：已复核完成";
                        }
                        else
                        {
                            lblStatus.Text = "状态：";
                        }
                        this.grdDetail.DataSource = dtdetail;
                        txtBarCode.Focus();
                    }
                    else
                    {
                        CommonCls.HKMessageBox.Show("当前出库单没有复核数据", "操作提示");
                        txtOutBillno.Focus();
                        txtOutBillno.SelectAll();
                        return;
                    }

                    if (retDS.Tables[1] != null && retDS.Tables[1].Rows.Count > 0)
                    {
                        // Clone copies only the schema, so dtMater ends up with just the first
                        // header row; the same row fills the read-only order boxes.
                        dtMater = retDS.Tables[1].Clone();
                        dtMater.Rows.Add(retDS.Tables[1].Rows[0].ItemArray);
                        DataRow drv = retDS.Tables[1].Rows[0];
                        if (drv != null)
                        {
                            outBillID = drv["OutBillID"].ToString();

                            txtOrderNo.txt.EditValue = drv["OrderBillNo"].ToString();
                            txtPayDate.txt.EditValue = drv["PayTime"].ToString();
                            txtCcode.txt.EditValue = drv["ZipCode"].ToString();
                            txtExpressCode.txt.EditValue = drv["WaybillCode"].ToString();
                            txtLogicNmae.txt.EditValue = drv["LogisticsName"].ToString();
                            txtTel.txt.EditValue = drv["Mobile"].ToString();
                            txtReceiverName.txt.EditValue = drv["BuyerName"].ToString();
                            txtAdress.txt.EditValue = drv["DetailAddress"].ToString();
                        }
                    }
                }
                else
                {
                    CommonCls.HKMessageBox.Show("当前出库单没有复核数据", "操作提示");
                    txtOutBillno.Focus();
                    txtOutBillno.SelectAll();
                    return;
                }
            }
        }

        /// <summary>
        /// Posts the check for the loaded bill. It stops when the label already shows completion,
        /// when no lines are loaded, or when the user cancels the prompt about a missing waybill
        /// number; any line with Qty greater than ChkQty gives a not-finished message.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (lblStatus.Text == "状态：已复核完成")
            {
                CommonCls.HKMessageBox.Show("复核已完成");
                txtOutBillno.Focus();
                txtOutBillno.SelectAll();
                return;
            }

            if (dtdetail == null || dtdetail.Rows.Count <= 0)
            {
                return;
            }

           
            if (txtExpressCode.txt.Text == string.Empty)
            {
                FrmEWMS_MessageBox frmJsBox = new FrmEWMS_MessageBox("1", "操作提示", "当前缺少运单号，是否复核完成");
                if (frmJsBox.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
            DataRow[] drM = dtdetail.Select("Qty >ChkQty");
            

            if (drM != null && drM.Length > 0)
            {
                CommonCls.HKMessageBox.Show("复核未完成", "操作提示");
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
            else
            {
                DataSet ds = new DataSet();

                // Parameters are company, stock, personnel, bill number, user and the header's
                // OutBillID. Any row in the first returned table is taken as a failure message,
                // read from an ErrorMsg column if present or else from the second column, and the
                // method returns; only an empty result goes on.
                DataSet retDS = objExpandBase.ExecEspecialOperate2("OutBillCheck",
                                            new string[] {SysParam.Company,SysParam.WmsStockID, 
                                            SysParam.PersonnelID,txtOutBillno.EditValue.ToString(),SysParam.UserID,dtMater.Rows[0]["OutBillID"].ToString()}, ds);
                if (retDS != null)
                {
                    if (retDS.Tables != null)
                    {
                        if (retDS.Tables.Count > 0 && retDS.Tables[0].Rows.Count > 0)
                        {
                            if (retDS.Tables[0].Columns.Contains("ErrorMsg"))
                            {
                                CommonCls.HKMessageBox.Show(retDS.Tables[0].Rows[0]["ErrorMsg"].ToString());
                                return;
                            }
                            else
                            {
                                CommonCls.HKMessageBox.Show(retDS.Tables[0].Rows[0][1].ToString());
                                return;
                            }
                        }
                    }
                }
                // CheckNotice runs on a background thread so printing starts at once. Print must
                // come before ClrearData, because it reads dtMater and dtdetail, which ClrearData
                // empties.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += Bw_DoWork;
                bw.RunWorkerAsync(this);
                lblStatus.Text = "状态：已复核完成";
                this.Print();
                ClrearData(this);
                txtOutBillno.Focus();
                txtOutBillno.SelectAll();
            }
        }

        /// <summary>
        /// Sends CheckNotice with company, stock and outBillID; ClrearData leaves outBillID as it
        /// was, so the posted bill's id is still set when this runs.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DataSet retDS = objExpandBase.ExecEspecialOperate2("CheckNotice",
                                 new string[] {SysParam.Company,SysParam.WmsStockID, 
                                  outBillID});
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.ClrearData(this); 
        }

        /// <summary>
        /// Reprints the waybill only when the status label shows a completed check, then clears the
        /// form.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblStatus.Text != "状态：已复核完成")
            {
                CommonCls.HKMessageBox.Show("复核未完成，不能补打");
                return;
            }

            this.Print();
            ClrearData(this); 
        }

        /// <summary>
        /// Handles replies from the print component: "success" shows a success message, "failed" or
        /// "canceled" shows the returned msg when it is not empty, and any other status is ignored.
        /// </summary>
        private void Ws_OnMessage(object sender, WebSocketSharp.MessageEventArgs e)
        {
            PrintResponse printResponse = JsonConvert.DeserializeObject<PrintResponse>(e.Data);

            if (printResponse.status == "success")
            {
                CommonCls.HKMessageBox.Show("打印成功!");
            }
            else if ((printResponse.status == "failed" || printResponse.status == "canceled") && printResponse.msg != string.Empty)
            {
                CommonCls.HKMessageBox.Show(printResponse.msg);
            }
        }

        /// <summary>
        /// Prints the waybill. When the SDI_Config flag is set to 1 and the order row has ISCNPrint
        /// "True", its stored PrintData is sent over the WebSocket and the method returns; in every
        /// other case it falls through to the FastReport template.
        /// </summary>
        private void Print()
        {
            string printer = "";
            DataTable dt = Wordbook.ExecutQuery("SELECT TOP 1 1 FROM SDI_Config WHERE CKey='cloudprintcainiao' AND CValue='1'");
            if (dt.Rows.Count > 0)
            {
                if (dtMater.Rows.Count > 0)
                {
                    DataTable dt1 = Wordbook.ExecutQuery("SELECT * FROM EWS_Out_OrderMaster WHERE CompanyID='" + EWMSComm.SF(SysParam.Company) + "' AND OutBillID='" + EWMSComm.SF(dtMater.Rows[0]["OutBillID"].ToString()) + "'");
                    if (dt1.Rows.Count > 0 )
                    {
                         if(dt1.Rows[0]["ISCNPrint"].ToString() == "True")
                         {
                             // Empty PrintData stops with a message instead of falling back to the
                             // template.
                             if (dt1.Rows[0]["PrintData"].ToString() != string.Empty)
                             {
                                 string url = "ws://127.0.0.1:13528";
                                 // The socket is opened once and kept in ws; later prints reuse
                                 // it.
                                 if (ws == null)
                                 {
                                     ws = new WebSocket(url);
                                     ws.OnMessage += Ws_OnMessage;
                                     ws.Connect();
                                 }

                                 UserInfo userInfo = new UserInfo()
                                 {
                                     CompanyID = SysParam.Company,
                                     UserCode = SysParam.UserCode
                                 };
                                 Documents documents = new Documents()
                                 {
                                     documentID = dt1.Rows[0]["WaybillCode"].ToString(),
                                 };
                                 // PrintData is stored JSON; parsing it to an object makes it
                                 // serialize as nested JSON inside the request rather than as a
                                 // quoted string.
                                 object contents = JsonConvert.DeserializeObject(dt1.Rows[0]["PrintData"].ToString());
                                 documents.contents.Add(contents); 
                                 // Task and request ids append an 18-digit timestamp down to
                                 // ten-thousandths of a second, so repeated prints of one bill get
                                 // different ids.
                                 Task task = new Task()
                                 {
                                     taskID = dt1.Rows[0]["OutBillID"].ToString() + DateTime.Now.ToString("yyyyMMddHHmmssffff"),
                                     preview = false,
                                     previewType = "pdf"
                                 };
                                 task.documents.Add(documents);
                                 PrintRequest printRequest = new PrintRequest()
                                 {
                                     cmd = "print",
                                     requestID = userInfo.UserCode + DateTime.Now.ToString("yyyyMMddHHmmssffff"),
                                     version = "v1.0",
                                     task = task
                                 };

                                 string jsonstring = JsonConvert.SerializeObject(printRequest);

                                 // If the socket is not open the request is not sent: a message is
                                 // shown and a reconnect is started, so the user must print again.
                                 if (ws.ReadyState == WebSocketState.Open)
                                 {
                                     ws.Send(jsonstring);
                                 }
                                 else
                                 {
                                     CommonCls.HKMessageBox.Show("连接未打开,请检查菜鸟打印组件是否打开");
                                     ws.Connect();
                                 }
                                 return;
                             }
                             else
                             {
                                  CommonCls.HKMessageBox.Show("未获取到电子面单信息无法打印!");
                                  return;
                             }

                         }                      
                    }
                }
            }
           
        // Printer name from setting index 3; when it is empty or matches no installed printer, the
        // report keeps its own printer setting.
        printer = PrintHelper.GetPrinterName(3);

        if (CommonCls.Extension.IsNotEmpty(PrintName2))
            {
                FastReport.Report report = new FastReport.Report();
                report.Load(PrintName2);
                if (!string.IsNullOrEmpty(printer))
                {
                    PrintDocument pd = new PrintDocument();
                    string dev = pd.PrinterSettings.PrinterName;
                    System.Drawing.Printing.PrinterSettings.StringCollection sc = System.Drawing.Printing.PrinterSettings.InstalledPrinters;

                    foreach (string printname in sc)
                    {
                        // Both names are lowercased and trimmed before comparison, so the
                        // configured printer is chosen whatever its capitals.
                        if (printname.ToLower().Trim() == printer.ToLower().Trim())
                        {
                            report.PrintSettings.Printer = printer;
                        }
                    }
                    pd.Dispose();
                }
                // The template's BarCode1 object, if it has one, is given the header's
                // WaybillCode.
                if (report.FindObject("BarCode1") != null)
                {
                    (report.FindObject("BarCode1") as FastReport.Barcode.BarcodeObject).Text = dtMater.Rows[0]["WaybillCode"].ToString();
                }

                report.RegisterData(GetPrint());
                // ShowDialog false sends the report straight to the printer without a print
                // dialog.
                report.PrintSettings.ShowDialog = false;
                report.Print();
                report.Dispose();
            }
            else
            {
                CommonCls.HKMessageBox.Show("电子面单模板不存在", "操作提示");
            }
        }

        /// <summary>
        /// Builds the report data from the header row, the lines and objBill's master and detail
        /// data; the two null arguments are passed through as given.
        /// </summary>
        private DataSet GetPrint()
        {
            return PrintHelper.GetPrintDataSet(dtMater, dtdetail, null, objBill.MastTable, objBill.DetailGetData("EWMS_OutBillCheckDetail"), null);
        }

        /// <summary>
        /// The mask "#######0" allows whole numbers of one to eight digits, e.g. 0 or 12; NullText
        /// "1" shows 1 while the value is empty.
        /// </summary>
        public static void NumberFormate(TextEdit edit)
        {
            edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            edit.Properties.Mask.EditMask = "#######0";
            edit.Properties.NullText = "1";
            edit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Resets the form for the next bill: text boxes, quantity back to 1, status label and
        /// grid. The type test is exact equality, so only controls of exactly FrmEWMS.UC.TextEdit
        /// in panelControl2 are cleared. Clear removes the rows of dtMater and dtdetail but keeps
        /// their columns.
        /// </summary>
        private void ClrearData(OutBillCheck outBillCheck)
        {
            this.txtOutBillno.Text = "";
            this.txtBarCode.Text = "";
            this.txtQty.Text = "1";

            foreach (var cle in panelControl2.Controls)
            {
                if (typeof(FrmEWMS.UC.TextEdit) == cle.GetType())
                {
                    ((FrmEWMS.UC.TextEdit)cle).txt.Text = "";
                }
            }

            this.grdDetail.DataSource = null;
            this.dtMater.Clear();
            this.dtdetail.Clear();
            lblStatus.Text = "状态：";
            this.txtOutBillno.Focus();
        }


        /// <summary>
        /// F1 and F2 focus the bill and barcode boxes, F3 toggles chkQ and so fires
        /// chkQCheckedChanged, and F8 to F11 call the same handlers as the buttons.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    {
                        this.txtOutBillno.Focus();
                        this.txtOutBillno.SelectAll();
                    }
                    break;
                case Keys.F2:
                    {
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                    }
                    break;
                case Keys.F3:
                    {
                        if (chkQ.Checked)
                        {
                            chkQ.Checked = false;
                        }
                        else
                        {
                            chkQ.Checked = true;
                        }
                    }
                    break;
                case Keys.F8:
                    {
                        this.btnPrintOutBill_Click(btnPrintOutBill, e);
                    }
                    break;
                case Keys.F9:
                    {
                        this.btnFinish_Click(btnFinish, e);
                    }
                    break;

                case Keys.F10:
                    {
                        this.btnClear_Click(btnClear, e);
                    }
                    break;
                case Keys.F11:
                    {
                        this.btnPrint_Click(btnPrint, e);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Prints the outbound bill for the loaded lines. It needs a loaded grid, a printer check
        /// result of zero or more, and a template path. GetOutPrintData gets company, stock and the
        /// first line's bill number in the fourth slot, with the other slots empty; tables 1 and 0
        /// of its result go to ThreadPrint.PrintOutBill in that order.
        /// </summary>
        private void btnPrintOutBill_Click(object sender, EventArgs e)
          {
              if (this.grdDetail.DataSource == null) { return; }
              if (IsPrint < 0)
              {
                  CommonCls.HKMessageBox.Show("未设置打印机", "操作提示");
                  return;
              }
              if (PrintName.ToString() == string.Empty)
              {
                  CommonCls.HKMessageBox.Show("未设置出货单模板", "操作提示");
                  return;
              }

              DataSet ds = new DataSet();

              DataSet qds = objExpandBase.ExecEspecialOperate2("GetOutPrintData",
                       new string[] {
                                    SysParam.Company,
                                    SysParam.WmsStockID,
                                     "",
                                    dtdetail.Rows[0]["OrderOutNo"].ToString(),
                                     "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                     "",
                                    "",
                                    "",
                                    "",
                                     "",}, ds);
              if (!EWMSComm.IsNull(qds))
              {
                  if (qds.Tables[1] != null && qds.Tables[1].Rows.Count > 0)
                  {
                      ThreadPrint tp = new ThreadPrint();

                      tp.PrintOutBill(qds.Tables[1], qds.Tables[0], objBill2, PrintName, "");
                  }
              }
          }
         
    }
}
