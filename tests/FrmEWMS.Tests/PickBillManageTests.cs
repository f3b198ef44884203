/*
 * Drives the pick-bill management form against two seeded waves and checks its search, waybill,
 * print, confirm, cancel, delete and select actions. Unconfirmed wave W1 holds single bill PS1
 * over orders 1 and 2, and confirmed wave W2 holds PM2 over order 3, so most tests exercise one
 * allowed and one refused case. Search opens the form once and refreshes it, and the grid helpers
 * then read or focus rows of grdMater by PickBillNo. Outcomes are read afterwards from the
 * collected messages, the print spool and the database.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FrmEWMS.Out;
using Xunit;

namespace FrmEWMS.Tests
{
    public class PickBillManageTests : TestBase
    {
        /// <summary>
        /// Opened on the first Search, unless the test opened it itself or reset it to null.
        /// </summary>
        PickBillManage form;
        /// <summary>
        /// Cached by Search, so Focus and Shown work on the current form's master view, and the
        /// tests hand it to Tick.
        /// </summary>
        GridView gvMater;

        public PickBillManageTests()
        {
            Material("M1", "SKU1", "S", "690001");
            // All three orders start at status 1; the cancel and delete tests check how that
            // changes.
            Order(1, 1, "SF", null, "M1", "S", 1);
            Order(2, 1, "SF", null, "M1", "S", 1);
            Order(3, 1, "SF", null, "M1", "S", 1);
            Wave("W1", 0);
            // PS1 is in W1, which is left unconfirmed (0), and lists orders 1 and 2.
            PickBill("W1", "PS1", 1, 0, 1, 2);
            Wave("W2", 1);
            // PM2 is in W2, which is confirmed (1), and lists order 3; delete refuses PM2 as not
            // unclaimed.
            PickBill("W2", "PM2", 2, 1, 3);
        }

        void Search()
        {
            form = form ?? Open(new PickBillManage());
            gvMater = Get<GridView>(form, "gvMater");
            // Refresh re-runs the search with the current filters; the tests also use it to reload
            // the grid between actions.
            Click(form, "BtnRefresh");
        }

        string[] Bills()
        {
            var table = Get<GridControl>(form, "grdMater").DataSource as DataTable;
            // Returns the sorted numbers, or none when the grid has never been bound.
            return table == null ? new string[0] : table.Rows.Cast<DataRow>().Select(r => r["PickBillNo"].ToString()).OrderBy(x => x).ToArray();
        }

        void Focus(string pickBillNo)
        {
            // First throws if no row has that number, which fails the test at once.
            gvMater.FocusedRowHandle = Enumerable.Range(0, gvMater.RowCount).First(h => gvMater.GetRowCellValue(h, "PickBillNo").ToString() == pickBillNo);
            Pump();
        }

        /// <summary>The text the grid shows in the focused row's cell: the lookup column's name for the value.</summary>
        string Shown(string column)
        {
            return gvMater.Columns[column].ColumnEdit.GetDisplayText(gvMater.GetRowCellValue(gvMater.FocusedRowHandle, column));
        }

        [Fact]
        public void Search_lists_pick_bills_by_filter_with_names_and_the_focused_lines()
        {
            // A second barcode for M1/S; PS1's detail must still list exactly CK1 and CK2.
            Sql("INSERT INTO SD_Mat_MaterialSize (MaterialID, SizeID, BarCode) VALUES ('M1', 'S', '690009')");
            OnUi(() =>
            {
                form = Open(new PickBillManage());
                // A null start date is refused, then an empty end date; only the third search,
                // with both dates set, runs.
                Get<DateEdit>(form, "dtePayStr").EditValue = null;
                Search();
                // The first 10 characters of Today are its date part, so the range covers the
                // whole of today.
                Get<DateEdit>(form, "dtePayStr").EditValue = Today.Substring(0, 10) + " 00:00:00";
                Get<DateEdit>(form, "dtePayEnd").EditValue = "";
                Search();
                Get<DateEdit>(form, "dtePayEnd").EditValue = Today.Substring(0, 10) + " 23:59:59";
                Search();
                Assert.Equal(new[] { "PM2", "PS1" }, Bills());
                Focus("PM2");
                Assert.Equal("多件", Shown("PickBillType"));
                Assert.Equal("已确认", Shown("WaveBillStatus"));
                Focus("PS1");
                Assert.Equal(new[] { "CK1", "CK2" }, ((DataTable)Get<GridControl>(form, "grdDetail").DataSource).Rows.Cast<DataRow>().Select(r => r["OrderOutNo"].ToString()).OrderBy(x => x));
                // Filtering by wave number W2 leaves only PM2.
                Get<FrmEWMS.UC.TextEdit>(form, "txtWaveNo").txt.EditValue = "W2";
                Search();
                Assert.Equal(new[] { "PM2" }, Bills());
            });
            Assert.Equal(new[] { "制作开始时间不能为空", "制作结束时间不能为空" }, Messages);
        }

        [Fact]
        public void Get_waybills_fetches_numbers_for_the_orders_of_checked_bills_in_confirmed_waves()
        {
            using (new Carrier())
            {
                OnUi(() =>
                {
                    Search();
                    // With nothing ticked the first press is refused, and PS1 is refused next
                    // because W1 is unconfirmed.
                    Click(form, "BtnEdit");
                    Tick(gvMater, "PickBillNo", "PS1");
                    Click(form, "BtnEdit");
                    // Searching again reloads the grid, so only PM2 is ticked for the press that
                    // fetches waybills.
                    Search();
                    Tick(gvMater, "PickBillNo", "PM2");
                    Click(form, "BtnEdit");
                });
            }
            Assert.Equal(new[] { "请选择需要生成快递单号的拣货工单", "存在未确认波次状态的单据" }, Messages);
            // Order 3 of PM2 gets a waybill code, and order 1 of PS1 does not.
            Assert.NotEqual("", Scalar("SELECT ISNULL(WaybillCode, '') FROM EWS_Out_OrderMaster WHERE OutBillID = 3"));
            Assert.Equal("", Scalar("SELECT ISNULL(WaybillCode, '') FROM EWS_Out_OrderMaster WHERE OutBillID = 1"));
        }

        [Fact]
        public void Print_refuses_without_printer_or_template()
        {
            OnUi(() =>
            {
                Search();
                Click(form, "BtnPrint");
                // Closing and nulling the form makes the next Search open a new one after the
                // settings are written.
                form.Close();
                form = null;
                // A pick template with an empty printer slot gives the printer refusal.
                PrintSettings("PickDoc1", "", "PickMode1", "PICK01");
                Search();
                Click(form, "BtnPrint");
            });
            Assert.Equal(new[] { "未设置出货单模板", "未设置打印机" }, Messages);
        }

        [Fact]
        public void Print_sends_checked_bills_of_confirmed_waves_to_the_pick_printer()
        {
            PrintSettings("PickDoc1", "PickPrinter1", "PickMode1", "PICK01", "PickMode2", "OUT01");
            OnUi(() =>
            {
                Search();
                Tick(gvMater, "PickBillNo", "PS1");
                // PS1 is refused because W1 is unconfirmed; after a fresh search, PM2 is printed.
                Click(form, "BtnPrint");
                Search();
                Tick(gvMater, "PickBillNo", "PM2");
                Click(form, "BtnPrint");
                Assert.True(WaitFor(() => Spooled("PickPrinter1").Contains("PM2")));
            });
            Assert.Equal(new[] { "存在未确认波次状态的单据" }, Messages);
            Assert.DoesNotContain("PS1", Spooled("PickPrinter1"));
        }

        [Fact]
        public void Print_over_two_pick_printers_prints_every_bill_and_ends_its_workers()
        {
            Order(4, 1, "SF", null, "M1", "S", 1);
            // A second confirmed bill, PM4, so that two bills can go to two printers.
            PickBill("W2", "PM4", 2, 1, 4);
            PrintSettings("PickDoc1", "PickPrinter1", "PickDoc2", "PickPrinter2", "PickMode1", "PICK01");
            OnUi(() =>
            {
                Search();
                Tick(gvMater, "PickBillNo", "PM2", "PM4");
                Click(form, "BtnPrint");
                // Each printer must get a PM bill, and the next wait passes only after the print
                // workers have ended.
                Assert.True(WaitFor(() => Spooled("PickPrinter1").Contains("PM") && Spooled("PickPrinter2").Contains("PM")));
                // Mono gives each thread's native name the managed one, so the workers ("xian0", ...) show here.
                Assert.True(WaitFor(() => !Directory.GetDirectories("/proc/self/task").Any(t => File.ReadAllText(t + "/comm").StartsWith("xian"))));
            });
            string printed = Spooled("PickPrinter1") + Spooled("PickPrinter2");
            Assert.True(printed.Contains("PM2") && printed.Contains("PM4"));
        }

        [Fact]
        public void Print_goes_on_to_the_next_bill_when_one_fails()
        {
            Order(4, 1, "SF", null, "M1", "S", 1);
            PickBill("W2", "PM4", 2, 1, 4);
            // Only one pick printer is set, so both PM2 and PM4 go to PickPrinter1.
            PrintSettings("PickDoc1", "PickPrinter1", "PickMode1", "PICK01");
            // A file where the printer's spool folder goes makes the first print fail; answering the error clears it.
            string spool = Path.Combine(Root, "Spool", "PickPrinter1");
            Directory.CreateDirectory(Path.GetDirectoryName(spool));
            File.WriteAllText(spool, "");
            OnUi(() =>
            {
                Search();
                Tick(gvMater, "PickBillNo", "PM2", "PM4");
                Answers.Enqueue(f => { File.Delete(spool); f.DialogResult = DialogResult.OK; });
                Click(form, "BtnPrint");
                Assert.True(WaitFor(() => Spooled("PickPrinter1").Contains("PM")));
                Assert.True(WaitFor(() => !Directory.GetDirectories("/proc/self/task").Any(t => File.ReadAllText(t + "/comm").StartsWith("xian"))));
            });
            // The only message is the failed print's error, and PM4 still prints after it.
            Assert.Single(Messages);
            Assert.Contains("PM4", Spooled("PickPrinter1"));
        }

        [Fact]
        public void Confirm_wave_confirms_the_focused_rows_wave()
        {
            OnUi(() =>
            {
                Search();
                Focus("PS1");
                // Confirms W1, the wave of the focused PS1.
                Click(form, "barMenuAudit");
            });
            Assert.Equal(new[] { "波次状态已确认" }, Messages);
            Assert.Equal(1, System.Convert.ToInt32(Scalar("SELECT WaveBillStatus FROM EWS_Out_WaveBillMaster WHERE WaveBillNo = 'W1'")));
        }

        [Fact]
        public void Cancel_wave_removes_an_unconfirmed_wave_and_frees_its_orders()
        {
            OnUi(() =>
            {
                Search();
                Focus("PM2");
                // PM2's wave, W2, is confirmed, so this cancel is refused.
                Click(form, "barCancelAudit");
                Focus("PS1");
                // Answering No at the confirmation leaves everything in place, so order 1 keeps
                // status 1.
                Answers.Enqueue(f => f.DialogResult = DialogResult.No);
                Click(form, "barCancelAudit");
                Assert.Equal(1, Status(1));
                Focus("PS1");
                Answers.Enqueue(f => f.DialogResult = DialogResult.Yes);
                Click(form, "barCancelAudit");
            });
            Assert.Equal("当前波次号已确认状态，不允许取消制作结果", Messages[0]);
            Assert.Equal("取消工单制作结果成功", Messages.Last());
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_WaveBillMaster WHERE WaveBillNo = 'W1'").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillMaster WHERE PickBillNo = 'PS1'").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillSize WHERE PickBillNo = 'PS1'").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillDetail WHERE PickBillNo = 'PS1'").Rows.Count);
            // Orders 1 and 2 of the removed wave go back to 0, and order 3 of W2 keeps 1.
            Assert.Equal(new[] { 0, 0, 1 }, new[] { Status(1), Status(2), Status(3) });
        }

        [Fact]
        public void Cancel_wave_rolls_everything_back_when_the_database_refuses_a_step()
        {
            // Deletes from EWS_Out_PickBillSize fail partway through the cancel.
            FailDeletesFrom("EWS_Out_PickBillSize");
            OnUi(() =>
            {
                Search();
                Focus("PS1");
                Answers.Enqueue(f => f.DialogResult = DialogResult.Yes);
                Click(form, "barCancelAudit");
            });
            Assert.Equal("取消工单制作结果失败", Messages.Last());
            // The wave, both detail lines of PS1 and order 1's status all survive, so the cancel
            // steps must commit or roll back together.
            Assert.Equal(1, Query("SELECT * FROM EWS_Out_WaveBillMaster WHERE WaveBillNo = 'W1'").Rows.Count);
            Assert.Equal(2, Query("SELECT * FROM EWS_Out_PickBillDetail WHERE PickBillNo = 'PS1'").Rows.Count);
            Assert.Equal(1, Status(1));
        }

        [Fact]
        public void Delete_shows_the_databases_refusal()
        {
            FailDeletesFrom("EWS_Out_PickBillSize");
            OnUi(() =>
            {
                Search();
                Tick(gvMater, "PickBillNo", "PS1");
                Click(form, "BtnDelete");
            });
            // The database's own error text must reach the message.
            Assert.Contains("delete refused", Assert.Single(Messages));
        }

        [Fact]
        public void Delete_removes_untaken_pick_bills_and_holds_their_orders()
        {
            OnUi(() =>
            {
                Search();
                // PM2 is refused as not unclaimed; PS1 is then deleted and leaves the grid.
                Tick(gvMater, "PickBillNo", "PM2");
                Click(form, "BtnDelete");
                Search();
                Tick(gvMater, "PickBillNo", "PS1");
                Click(form, "BtnDelete");
                Assert.Equal(new[] { "PM2" }, Bills());
            });
            Assert.Equal(new[] { "拣货工单：PM2: 不是未领取状态，不能删除" }, Messages);
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillDetail WHERE PickBillNo = 'PS1'").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillSize WHERE PickBillNo = 'PS1'").Rows.Count);
            // Orders 1 and 2 of the deleted PS1 move to -3, and order 3 keeps 1.
            Assert.Equal(new[] { -3, -3, 1 }, new[] { Status(1), Status(2), Status(3) });
        }

        [Fact]
        public void Select_all_and_none_tick_every_row()
        {
            OnUi(() =>
            {
                Search();
                // btnMAll sets Flag to "1" and btnMCancle sets it to "0" on every row of the bound
                // table.
                Get<Button>(form, "btnMAll").PerformClick();
                var table = (DataTable)Get<GridControl>(form, "grdMater").DataSource;
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["Flag"].ToString()));
                Get<Button>(form, "btnMCancle").PerformClick();
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("0", r["Flag"].ToString()));
            });
        }
    }
}
