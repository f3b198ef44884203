/*
 * Drives the OutBillNoManage screen, which lists outbound bills, deletes unpicked ones and prints
 * slips and waybills. The constructor seeds orders T1 and T2 at status 2 with waybills SF001 and
 * SF002, each with one M1/S line, plus wave W1 and pick bill PS1; the tests expect PS1 to hold CK1
 * and CK2. Search opens the form once per test and refreshes it, and Bills reads the listed
 * outbound numbers. Print tests configure printers and templates through PrintSettings and check
 * spooled text, with cloud output landing in files under Root/Spool.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FrmEWMS.Out;
using Xunit;

namespace FrmEWMS.Tests
{
    public class OutBillNoManageTests : TestBase
    {
        /// <summary>
        /// Setting this to null makes the next Search open a new form, which the print tests do
        /// after changing settings.
        /// </summary>
        OutBillNoManage form;
        GridView gvPickDetail;

        public OutBillNoManageTests()
        {
            Material("M1", "SKU1", "S", "690001");
            Order(1, 2, "SF", "SF001", "M1", "S", 1);
            Order(2, 2, "SF", "SF002", "M1", "S", 1);
            Wave("W1", 1);
            PickBill("W1", "PS1", 1, 1, 1, 2);
            Sql("INSERT INTO Wms_Bas_Storer (CompanyID, StockID, StorerID, StorerCode, StorerKind) VALUES ('C01', 'S001', 'ST1', 'A-01', '4')");
        }

        /// <summary>
        /// Reuses an existing form so filters set on it still apply when refresh is clicked.
        /// </summary>
        void Search()
        {
            form = form ?? Open(new OutBillNoManage());
            gvPickDetail = Get<GridView>(form, "gvPickDetail");
            Click(form, "BtnRefresh");
        }

        /// <summary>
        /// Returns an empty array when the grid is unbound, and sorts the numbers so comparisons do
        /// not depend on grid order.
        /// </summary>
        string[] Bills()
        {
            var table = Get<GridControl>(form, "grdPickDetail").DataSource as DataTable;
            return table == null ? new string[0] : table.Rows.Cast<DataRow>().Select(r => r["OrderOutNo"].ToString()).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void Search_lists_outbound_bills_by_filter_with_the_focused_bills_lines()
        {
            // A second warehouse WH02 with its own picker lets the test check that choosing a
            // warehouse reloads the picker list.
            Sql("INSERT INTO Bas_Stock (CompanyID, StockID, StockCode, StockName) VALUES ('C01', 'S002', 'WH02', N'南仓')");
            Sql("INSERT INTO Bas_Personnel (CompanyID, PersonnelID, PersonnelCode, PersonnelName, StockID) VALUES ('C01', 'P002', 'P002', N'李四', 'S002')");
            OnUi(() =>
            {
                Search();
                Assert.Equal(new[] { "CK1", "CK2" }, Bills());
                gvPickDetail.FocusedRowHandle = 0;
                Pump();
                var lines = (DataTable)Get<GridControl>(form, "grdDetail").DataSource;
                Assert.Equal("SKU1", lines.Rows.Cast<DataRow>().Single()["MaterialCode"]);
                // An OutStatus of 0 is expected to display as the unchecked text through the
                // column's editor.
                Assert.Equal("未复核", gvPickDetail.Columns["OutStatus"].ColumnEdit.GetDisplayText(gvPickDetail.GetRowCellValue(0, "OutStatus")));
                // Filtering by order number T2 leaves only its outbound bill CK2.
                Get<FrmEWMS.UC.TextEdit>(form, "txtBillNo").txt.EditValue = "T2";
                Search();
                Assert.Equal(new[] { "CK2" }, Bills());

                var stock = Get<FrmEWMS.UC.PopupLookUpEdit>(form, "pluStockID").plu;
                // The queued answer types WH02 into the popup's filter and presses OK, so the
                // lookup ends up holding S002.
                Answers.Enqueue(f =>
                {
                    f.Controls.Find("txtFilter", true)[0].Text = "WH02";
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                Get<Button>(stock, "btnPopup").PerformClick();
                Assert.Equal("S002", stock.IDValue);
                var pickers = Get<FrmEWMS.UC.PopupLookUpEdit>(form, "pluPPersonnelID").plu.DataSource;
                Assert.Equal(new[] { "P002" }, pickers.Rows.Cast<DataRow>().Select(r => r["PersonnelID"].ToString()));
            });
        }

        [Fact]
        public void Delete_removes_unpicked_bills_and_holds_their_orders()
        {
            // Marks CK1 as started, so it cannot be deleted.
            Sql("UPDATE EWS_Out_PickBillSize SET PickStatus = 1 WHERE OrderOutNo = 'CK1'");
            OnUi(() =>
            {
                Search();
                // The click with nothing ticked gives the first message. With both ticked, the
                // refusal naming CK1 still leaves CK2 listed for the next attempt.
                Click(form, "BtnDelete");
                Tick(gvPickDetail, "OrderOutNo", "CK1", "CK2");
                Click(form, "BtnDelete");
                Search();
                Tick(gvPickDetail, "OrderOutNo", "CK2");
                Click(form, "BtnDelete");
                Assert.Equal(new[] { "CK1" }, Bills());
            });
            Assert.Equal(new[] { "请勾选需要删除的出库单单据", "出库单：CK1 已开始拣货，不能删除" }, Messages);
            // Deleting CK2 removes its size rows and holds its order at -3. Order 1 keeps 2.
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillSize WHERE OrderOutNo = 'CK2'").Rows.Count);
            Assert.Equal(-3, Status(2));
            Assert.Equal(2, Status(1));
        }

        [Fact]
        public void Delete_shows_the_databases_refusal()
        {
            // Makes deletes from that table fail, and the database's error text must reach the
            // user.
            FailDeletesFrom("EWS_Out_PickBillSize");
            OnUi(() =>
            {
                Search();
                Tick(gvPickDetail, "OrderOutNo", "CK2");
                Click(form, "BtnDelete");
            });
            Assert.Contains(Messages, m => m.Contains("delete refused"));
        }

        [Fact]
        public void Print_outbound_slips_refuses_without_printer_or_template()
        {
            OnUi(() =>
            {
                // An empty printer value triggers the printer message. After WMS_Set_Config is
                // cleared, the new form reports the template instead.
                PrintSettings("PickDoc1", "", "PickMode2", "OUT01");
                Search();
                Click(form, "BtnPrint");
                form.Close();
                form = null;
                Sql("DELETE FROM WMS_Set_Config");
                Search();
                // barPrintOut is a second control for the same slip printing as BtnPrint.
                Click(form, "barPrintOut");
            });
            Assert.Equal(new[] { "未设置拣货打印机", "未设置出货单模板" }, Messages);
        }

        [Fact]
        public void Print_outbound_slips_prints_each_checked_bill_with_its_lines()
        {
            PrintSettings("PickDoc1", "PickPrinter1", "PickMode1", "PICK01", "PickMode2", "OUT01");
            OnUi(() =>
            {
                Search();
                Tick(gvPickDetail, "OrderOutNo", "CK2");
                Click(form, "BtnPrint");
                // Printing runs asynchronously, so the test waits until CK2 appears. Only the
                // ticked bill is printed.
                Assert.True(WaitFor(() => Spooled("PickPrinter1").Contains("CK2")));
            });
            Assert.Contains("SKU1", Spooled("PickPrinter1"));
            Assert.DoesNotContain("CK1", Spooled("PickPrinter1"));
        }

        [Fact]
        public void Print_waybills_by_template_refuses_without_printer_or_template()
        {
            OnUi(() =>
            {
                // The first setup has a template but no printer, and the second a printer but no
                // template; each gives its own message.
                PrintSettings("PickUp", "", "BillCheck", "CHECK01");
                Search();
                Click(form, "barPrintCheck");
                form.Close();
                form = null;
                Sql("DELETE FROM WMS_Set_Config");
                PrintSettings("PickUp", "PickPrinter3");
                Search();
                Click(form, "barPrintCheck");
            });
            Assert.Equal(new[] { "未设置电子面单打印机", "未设置电子面单模板" }, Messages);
        }

        [Fact]
        public void Print_waybills_sends_marked_orders_to_the_cloud_component_and_the_others_to_the_waybill_printer()
        {
            PrintSettings("PickUp", "PickPrinter3", "BillCheck", "CHECK01");
            Sql("INSERT INTO SDI_Config (CKey, CValue) VALUES ('cloudprintcainiao', '1')");
            Sql("INSERT INTO Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) VALUES ('C01', 'BC114', 'ws://127.0.0.1:13528')");
            // Order 1 is sent to cloud print while order 2 goes to the template printer.
            Sql("UPDATE EWS_Out_OrderMaster SET ISCNPrint = 1 WHERE OutBillID = 1");
            using (new Carrier())
            {
                OnUi(() =>
                {
                    Search();
                    Tick(gvPickDetail, "OrderOutNo", "CK1", "CK2");
                    // Order 1 has no PrintData yet, so the first click reports T1 in Messages[0].
                    Click(form, "barPrintCheck");
                    Sql("UPDATE EWS_Out_OrderMaster SET PrintData = @p0 WHERE OutBillID = 1", "{\"data\":{\"waybillCode\":\"SF001\"}}");
                    Search();
                    Tick(gvPickDetail, "OrderOutNo", "CK1", "CK2");
                    Click(form, "barPrintCheck");
                    Assert.True(WaitFor(() => Messages.Contains("打印成功!")));
                });
            }
            Assert.Equal("订单号[T1]未获取到电子面单信息无法打印!", Messages[0]);
            Assert.Contains("SF002", Spooled("PickPrinter3"));
            Assert.DoesNotContain("SF001", Spooled("PickPrinter3"));
            // SF001 must appear somewhere under Root/Spool while never reaching PickPrinter3.
            Assert.Contains("SF001", string.Join("", System.IO.Directory.GetFiles(System.IO.Path.Combine(Root, "Spool"), "*", System.IO.SearchOption.AllDirectories).Select(System.IO.File.ReadAllText)));
        }

        [Fact]
        public void Print_waybills_of_another_warehouse_reads_that_warehouses_bills()
        {
            PrintSettings("PickUp", "PickPrinter3", "BillCheck", "CHECK01");
            // Moving every row to S002 means the bills are found only when the stock lookup is
            // switched before searching.
            foreach (string table in new[] { "EWS_Out_OrderMaster", "EWS_Out_WaveBillMaster", "EWS_Out_PickBillMaster", "EWS_Out_PickBillDetail", "EWS_Out_PickBillSize" })
                Sql("UPDATE " + table + " SET StockID = 'S002'");
            OnUi(() =>
            {
                form = Open(new OutBillNoManage());
                Get<FrmEWMS.UC.PopupLookUpEdit>(form, "pluStockID").plu.IDValue = "S002";
                Search();
                Tick(gvPickDetail, "OrderOutNo", "CK2");
                Click(form, "barPrintCheck");
            });
            Assert.Contains("SF002", Spooled("PickPrinter3"));
        }

        [Fact]
        public void Select_all_and_none_tick_every_row()
        {
            OnUi(() =>
            {
                Search();
                Get<Button>(form, "btnMAll").PerformClick();
                var table = (DataTable)Get<GridControl>(form, "grdPickDetail").DataSource;
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["Flag"].ToString()));
                Get<Button>(form, "btnMCancle").PerformClick();
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("0", r["Flag"].ToString()));
            });
        }
    }
}
