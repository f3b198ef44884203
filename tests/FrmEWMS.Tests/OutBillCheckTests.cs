/*
 * Exercises two check screens: OutBillCheck, which is scanned by outbound number CK<id>, and
 * OutBillCheck2, which is scanned by pick bill number. Each test types into text boxes and presses
 * Enter or function keys inside OnUi. It then reads the per-line checked quantities from the
 * detail grid, the messages shown, OutStatus and order status from the database, and the text
 * spooled to each printer. The base data gives order 1 waybill SF001 and outbound bill CK1 in pick
 * bill PS1, with lines M1/S×2 and M2/M×1 already picked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FrmEWMS.Out;
using Xunit;

namespace FrmEWMS.Tests
{
    /// <summary>
    /// Both check screens. The handheld picking program is outside this project, so the data
    /// sets PickStatus itself.
    /// </summary>
    public class OutBillCheckTests : TestBase
    {
        /// <summary>
        /// Typed as Form because tests open either check screen.
        /// </summary>
        Form form;

        /// <summary>
        /// Runs before every test, so each test starts from this data. Stock is 5 of M1 and 3 of M2
        /// in ST1, which drops to 3 and 2 once CK1's lines of 2 and 1 are checked.
        /// </summary>
        public OutBillCheckTests()
        {
            Material("M1", "SKU1", "S", "690001");
            Material("M2", "SKU2", "M", "690002");
            Sql("INSERT INTO EWMS_Inv_Storer (CompanyID, StockID, StorerID, MaterialID, SizeID, Qty) VALUES ('C01', 'S001', 'ST1', 'M1', 'S', 5)");
            Sql("INSERT INTO EWMS_Inv_Storer (CompanyID, StockID, StorerID, MaterialID, SizeID, Qty) VALUES ('C01', 'S001', 'ST1', 'M2', 'M', 3)");
            Wave("W1", 1);
            Bill("PS1", 1, 1, "SF001", 2, "M1", "S", 2, "M2", "M", 1);
            // In the assertions, outbound slips spool to PickPrinter1 and waybills or check sheets
            // spool to PickPrinter3.
            PrintSettings("PickDoc1", "PickPrinter1", "PickMode1", "PICK01", "PickMode2", "OUT01", "PickUp", "PickPrinter3", "BillCheck", "CHECK01");
        }

        /// <summary>A picked order and its outbound bill CK&lt;id&gt; in pick bill pickBillNo.</summary>
        static void Bill(string pickBillNo, int type, int id, string waybill, int pickStatus, params object[] lines)
        {
            // The order is created at status 2 with carrier SF, and the flat line list is passed
            // on to Order unchanged.
            Order(id, 2, "SF", waybill, lines);
            // The master row is inserted only for the first bill of a pick bill number, so several
            // outbound bills can share PS1. Type 2 is the kind OutBillCheck2 refuses as
            // multi-piece.
            if (Query("SELECT * FROM EWS_Out_PickBillMaster WHERE PickBillNo = @p0", pickBillNo).Rows.Count == 0)
                Sql("INSERT INTO EWS_Out_PickBillMaster (CompanyID, StockID, PickBillNo, WaveBillNo, PickBillType, PickBillStatus, BillQty, Qty) VALUES ('C01', 'S001', @p0, 'W1', @p1, 1, 1, 1)", pickBillNo, type);
            // Each outbound bill starts with OutStatus 0; a finished check is expected to set it
            // to 2.
            Sql("INSERT INTO EWS_Out_PickBillDetail (CompanyID, StockID, PickBillNo, OrderOutNo, OutBillID, SowingNo, OutStatus) VALUES ('C01', 'S001', @p0, @p1, @p2, 1, 0)", pickBillNo, "CK" + id, id);
            // lines are read as triples of material, size and qty. For example,
            // "M1","S",2,"M2","M",1 gives two size rows, both using the same pickStatus.
            for (int i = 0; i < lines.Length; i += 3)
                Sql("INSERT INTO EWS_Out_PickBillSize (CompanyID, StockID, PickBillNo, OrderOutNo, MaterialID, SizeID, Qty, PickStorerID, PickStatus) VALUES ('C01', 'S001', @p0, @p1, @p2, @p3, @p4, 'ST1', @p5)",
                    pickBillNo, "CK" + id, lines[i], lines[i + 1], lines[i + 2], pickStatus);
        }

        TextEdit Box(string name) { return Get<TextEdit>(form, name); }

        /// <summary>
        /// Pressing Enter is what makes the screen act on the value; setting EditValue alone does
        /// nothing.
        /// </summary>
        void Enter(string box, object value)
        {
            Box(box).EditValue = value;
            Key(Box(box), Keys.Enter);
        }

        int OutStatus(int id)
        {
            return Convert.ToInt32(Scalar("SELECT OutStatus FROM EWS_Out_PickBillDetail WHERE OutBillID = @p0", id));
        }

        /// <summary>
        /// Either screen may bind the grid to a DataView or a DataTable. Returns each row's ChkQty
        /// in row order.
        /// </summary>
        int[] Checked()
        {
            var view = Get<GridControl>(form, "grdDetail").DataSource;
            var table = view is DataView ? ((DataView)view).Table : (DataTable)view;
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ChkQty"])).ToArray();
        }

        [Fact]
        public void Outbound_number_loads_its_lines_and_order_unless_cancelled_unpicked_or_unknown()
        {
            // CK2's order is cancelled and CK3's line is only at PickStatus 1. CK9 does not exist,
            // so each of the three is refused with its own message, in that order.
            Bill("PS1", 1, 2, "SF002", 2, "M1", "S", 1);
            Sql("UPDATE EWS_Out_OrderMaster SET IsCancel = 1 WHERE OutBillID = 2");
            Bill("PS1", 1, 3, "SF003", 1, "M1", "S", 1);
            OnUi(() =>
            {
                form = Open(new OutBillCheck());
                Enter("txtOutBillno", "CK2");
                Enter("txtOutBillno", "CK3");
                Enter("txtOutBillno", "CK9");
                Enter("txtOutBillno", "CK1");
                // CK1 loads its two lines with nothing checked yet, along with the order number,
                // waybill and receiver.
                Assert.Equal(new[] { 0, 0 }, Checked());
                Assert.Equal("T1", Get<FrmEWMS.UC.TextEdit>(form, "txtOrderNo").txt.EditValue);
                Assert.Equal("SF001", Get<FrmEWMS.UC.TextEdit>(form, "txtExpressCode").txt.EditValue);
                Assert.Equal("张三", Get<FrmEWMS.UC.TextEdit>(form, "txtReceiverName").txt.EditValue);
            });
            Assert.Equal(new[] { "当前出库单的订单已取消", "当前出库单未拣货完成", "当前出库单没有复核数据" }, Messages);
        }

        [Fact]
        public void Scans_count_until_complete_and_then_the_check_finishes_by_itself()
        {
            OnUi(() =>
            {
                form = Open(new OutBillCheck());
                Enter("txtOutBillno", "CK1");
                // One scan counts 1 toward M1's 2. 999 is unknown, and F3 switches to typing a
                // quantity for the barcode.
                Enter("txtBarCode", "690001");
                Assert.Equal(new[] { 1, 0 }, Checked());
                Enter("txtBarCode", "999");
                Key(form, Keys.F3);
                Box("txtBarCode").EditValue = "690001";
                // A quantity of 0 is refused, and so is 5 because 1+5 exceeds 2. A quantity of 1
                // brings M1 to exactly 2.
                Enter("txtQty", "0");
                Enter("txtQty", "5");
                Enter("txtQty", "1");
                Assert.Equal(new[] { 2, 0 }, Checked());
                // After F3 is pressed again, scanning M2's barcode completes its single unit, and
                // the check finishes without a key press, setting OutStatus 2.
                Key(form, Keys.F3);
                Enter("txtBarCode", "690002");
            });
            Assert.Equal(new[] { "条码不存在", "复核数量不能小于或者等于0", "扫描复核数量不能大于出库单数量" }, Messages);
            Assert.Equal(2, OutStatus(1));
        }

        [Fact]
        public void Finish_marks_the_bill_checked_ships_the_order_and_prints_the_waybill()
        {
            Sql("INSERT INTO SD_Mat_MaterialSize (MaterialID, SizeID, BarCode) VALUES ('M1', 'S', '690009')");
            OnUi(() =>
            {
                form = Open(new OutBillCheck());
                Enter("txtOutBillno", "CK1");
                Enter("txtBarCode", "690001");
                // F11 (reprint) and F9 (finish) are both refused while only 1 of 3 units is
                // checked.
                Key(form, Keys.F11);
                Key(form, Keys.F9);
                Enter("txtBarCode", "690001");
                Enter("txtBarCode", "690002");
                // Completing the last scan clears the outbound number box. The order status change
                // to 5 is awaited because it does not happen immediately.
                Assert.Equal("", Box("txtOutBillno").Text);
                Assert.True(WaitFor(() => Status(1) == 5));
                Enter("txtOutBillno", "CK1");
                // Loading the finished bill again and pressing F9 gives the third message instead
                // of rechecking.
                Key(form, Keys.F9);
            });
            Assert.Equal(new[] { "复核未完成，不能补打", "复核未完成", "复核已完成" }, Messages);
            Assert.Equal(2, OutStatus(1));
            Assert.Equal("P001", Scalar("SELECT CheckPersonnelID FROM EWS_Out_PickBillDetail WHERE OutBillID = 1"));
            // Ordered by MaterialID, M1 falls from 5 to 3 and M2 from 3 to 2, which matches the
            // checked quantities.
            Assert.Equal(new[] { 3, 2 }, Query("SELECT Qty FROM EWMS_Inv_Storer ORDER BY MaterialID").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
            Assert.Contains("SF001", Spooled("PickPrinter3"));
            Assert.Contains("SKU2", Spooled("PickPrinter3"));
        }

        [Fact]
        public void Finish_without_a_waybill_asks_first_and_shows_a_refusal()
        {
            // Order 2 has no waybill, so completing its single unit asks a question first.
            Bill("PS1", 1, 2, null, 2, "M1", "S", 1);
            OnUi(() =>
            {
                form = Open(new OutBillCheck());
                Enter("txtOutBillno", "CK2");
                // Cancel leaves OutStatus at 0. The second question, raised by F9 after the order
                // is cancelled, has no queued answer; the test only requires one more message
                // after it and the bill still unchecked.
                Answers.Enqueue(f => f.DialogResult = DialogResult.Cancel);
                Enter("txtBarCode", "690001");
                Assert.Equal(0, OutStatus(2));
                Sql("UPDATE EWS_Out_OrderMaster SET IsCancel = 1 WHERE OutBillID = 2");
                Key(form, Keys.F9);
            });
            Assert.Equal("当前缺少运单号，是否复核完成", Messages[0]);
            Assert.Equal("当前缺少运单号，是否复核完成", Messages[1]);
            Assert.Equal(3, Messages.Count);
            Assert.Equal(0, OutStatus(2));
        }

        [Fact]
        public void Waybills_of_marked_orders_go_to_the_cloud_print_component()
        {
            Sql("INSERT INTO SDI_Config (CKey, CValue) VALUES ('cloudprintcainiao', '1')");
            // With the cloud-print config and ISCNPrint set, the waybill is taken from PrintData.
            // The success message comes back asynchronously, so the test waits for it.
            Sql("UPDATE EWS_Out_OrderMaster SET ISCNPrint = 1, PrintData = @p0 WHERE OutBillID = 1", "{\"data\":{\"waybillCode\":\"SF001\"}}");
            using (new Carrier())
            {
                OnUi(() =>
                {
                    form = Open(new OutBillCheck());
                    Enter("txtOutBillno", "CK1");
                    Enter("txtBarCode", "690001");
                    Enter("txtBarCode", "690001");
                    Enter("txtBarCode", "690002");
                    Assert.True(WaitFor(() => Messages.Contains("打印成功!")));
                });
            }
            // Nothing reaches the waybill printer, because the cloud component handled order 1.
            Assert.Equal("", Spooled("PickPrinter3"));
        }

        [Fact]
        public void F8_reprints_the_outbound_slip_and_F10_clears()
        {
            OnUi(() =>
            {
                form = Open(new OutBillCheck());
                Enter("txtOutBillno", "CK1");
                // F8 reprints the outbound slip for the loaded bill, and F10 unbinds the grid and
                // empties the number box.
                Key(form, Keys.F8);
                Assert.True(WaitFor(() => Spooled("PickPrinter1").Contains("CK1")));
                Key(form, Keys.F10);
                Assert.Null(Get<GridControl>(form, "grdDetail").DataSource);
                Assert.Equal("", Box("txtOutBillno").Text);
            });
        }

        [Fact]
        public void Pick_bill_number_is_refused_when_unknown_or_multi_piece()
        {
            // PM2 is a type 2 pick bill. PX9 is unknown, and PS1 is accepted and shown in the
            // label.
            Bill("PM2", 2, 2, "SF002", 2, "M1", "S", 1);
            OnUi(() =>
            {
                form = Open(new OutBillCheck2());
                Enter("txtOutBillno", "PX9");
                Enter("txtOutBillno", "PM2");
                Enter("txtOutBillno", "PS1");
                Assert.Equal("拣货工单号：PS1", Get<LabelControl>(form, "lblPickBillNo").Text);
            });
            Assert.Equal(new[] { "当前扫描拣货工单不存在", "当前扫描为多件拣货工单类型不能拣货单复核" }, Messages);
        }

        [Fact]
        public void Pick_bill_scan_takes_the_smallest_line_that_fits_and_finishes_it()
        {
            // PS1 now holds M1/S lines of 2 (CK1), 3 (CK2) and 1 (CK3). For a quantity of 2, the
            // line of 1 is too small and 2 is the smallest that fits, so CK1 is checked.
            Bill("PS1", 1, 2, "SF002", 2, "M1", "S", 3);
            Bill("PS1", 1, 3, "SF003", 2, "M1", "S", 1);
            OnUi(() =>
            {
                form = Open(new OutBillCheck2());
                Enter("txtOutBillno", "PS1");
                Key(form, Keys.F3);
                Box("txtBarCode").EditValue = "690001";
                Enter("txtQty", "2");
                Assert.True(WaitFor(() => Status(1) == 5));
            });
            // Only CK1 reaches 2. Its order moves to 5, and its waybill and slip are printed.
            Assert.Equal(new[] { 2, 0, 0 }, new[] { OutStatus(1), OutStatus(2), OutStatus(3) });
            Assert.Contains("SF001", Spooled("PickPrinter3"));
            Assert.Contains("CK1", Spooled("PickPrinter1"));
        }

        [Fact]
        public void Pick_bill_check_of_a_bill_whose_order_is_gone_still_prints_the_check_sheet()
        {
            // Without order 1, the check still completes and still prints its sheet to
            // PickPrinter3.
            Sql("DELETE FROM EWS_Out_OrderMaster WHERE OutBillID = 1");
            OnUi(() =>
            {
                form = Open(new OutBillCheck2());
                Enter("txtOutBillno", "PS1");
                Key(form, Keys.F3);
                Box("txtBarCode").EditValue = "690001";
                Enter("txtQty", "2");
            });
            Assert.Equal(2, OutStatus(1));
            Assert.Contains("SKU1", Spooled("PickPrinter3"));
        }

        [Fact]
        public void Pick_bill_scans_count_and_refuse_a_wrong_barcode_or_an_over_count_and_F10_clears()
        {
            OnUi(() =>
            {
                form = Open(new OutBillCheck2());
                Enter("txtOutBillno", "PS1");
                // The grid shows a single row, so Checked returns one count per scan step.
                Enter("txtBarCode", "690001");
                Assert.Equal(new[] { 1 }, Checked());
                // 690009 does not match the loaded line. The quantity entry of 2 is then refused
                // because 1+2 exceeds 2.
                Enter("txtBarCode", "690009");
                Key(form, Keys.F3);
                Box("txtBarCode").EditValue = "690001";
                Enter("txtQty", "2");
                Assert.Equal(new[] { 1 }, Checked());
                Key(form, Keys.F10);
                Assert.Null(Get<GridControl>(form, "grdDetail").DataSource);
                // F10 also resets the pick bill label to its prefix with no number.
                Assert.Equal("拣货工单号：", Get<LabelControl>(form, "lblPickBillNo").Text);
            });
            Assert.Equal(new[] { "条码不一致", "扫描复核数量不能大于出库单数量" }, Messages);
            Assert.Equal(0, OutStatus(1));
        }
    }
}
