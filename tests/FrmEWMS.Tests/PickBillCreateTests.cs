/*
 * Drives the pick-bill creation form through its buttons against a seeded database, then checks
 * the messages, grids, order statuses and saved rows that follow. The constructor stocks bin ST1
 * in pick area A1 with ten of SKU1 and one of SKU2 and adds four orders, so one wave covers hot,
 * multi and short cases at once. Create fills in the wave conditions, queues dialog answers and
 * presses the create button, then waits for the end-of-run label. The other helpers read the open
 * form's controls and grids by name. Answers is a queue, so each test enqueues answers in the
 * order the dialogs will open, before the press that opens them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FrmEWMS.Base;
using FrmEWMS.Out;
using Xunit;

namespace FrmEWMS.Tests
{
    public class PickBillCreateTests : TestBase
    {
        /// <summary>
        /// Opened by the test or by Create on first use; Create and every helper act on this one
        /// instance.
        /// </summary>
        PickBillCreate form;
        /// <summary>
        /// Read by each Create call, and a test may change it first, as the single-bill test does
        /// with "1". xUnit builds a new instance per test, so each test starts at "10".
        /// </summary>
        string singleBillQty = "10";

        /// <summary>
        /// Orders 1 and 2: one piece of SKU1 each (hot with 2 orders per SKU), order 3: SKU1 and
        /// SKU2 (multi), order 4: two of SKU2, short once order 3 has the only SKU2 in stock.
        /// </summary>
        public PickBillCreateTests()
        {
            Material("M1", "SKU1", "S", "690001");
            Material("M2", "SKU2", "M", "690002");
            // A1 allows e-commerce picking (AllowEPick 1) and A2 does not; the area lookups are
            // expected to list only A1.
            Sql("INSERT INTO Wms_Bas_SubArea (CompanyID, StockID, SubAreaID, SubAreaCode, SubAreaName, AllowUsed, AllowEPick) VALUES ('C01', 'S001', 'A1', 'A1', N'电商拣货区', 1, 1)");
            Sql("INSERT INTO Wms_Bas_SubArea (CompanyID, StockID, SubAreaID, SubAreaCode, SubAreaName, AllowUsed, AllowEPick) VALUES ('C01', 'S001', 'A2', 'A2', N'存储区', 1, 0)");
            Sql("INSERT INTO Wms_Bas_Storer (CompanyID, StockID, StorerID, StorerCode, StorerKind, SubAreaID) VALUES ('C01', 'S001', 'ST1', 'A1-01', '4', 'A1')");
            // 10 of M1/S covers all three orders that want SKU1, while the single M2/M unit can
            // serve order 3 or order 4 but not both; order 4 needs 2 and ends up short.
            Sql("INSERT INTO EWMS_Inv_Storer (CompanyID, StockID, StorerID, MaterialID, SizeID, Qty) VALUES ('C01', 'S001', 'ST1', 'M1', 'S', 10)");
            Sql("INSERT INTO EWMS_Inv_Storer (CompanyID, StockID, StorerID, MaterialID, SizeID, Qty) VALUES ('C01', 'S001', 'ST1', 'M2', 'M', 1)");
            // Orders 1 and 2 give SKU1 two one-piece orders, which meets the hot threshold of 2
            // that Create sets.
            Order(1, 0, "SF", null, "M1", "S", 1);
            Order(2, 0, "SF", null, "M1", "S", 1);
            Order(3, 0, "SF", null, "M1", "S", 1, "M2", "M", 1);
            Order(4, 0, "SF", null, "M2", "M", 2);
            // The opening test expects the two check boxes to show these saved preferences.
            UserPre.SaveValue(UserPre.Pre.IsGetWayCodeAuto, true);
            UserPre.SaveValue(UserPre.Pre.IsSimpleBillNeedPrint, false);
        }

        T Field<T>(string name) { return Get<T>(form, name); }
        FrmEWMS.UC.TextEdit Text(string name) { return Get<FrmEWMS.UC.TextEdit>(form, name); }
        /// <summary>
        /// Returns the inner plu control of the lookup wrapper; the tests set its IDValue and read
        /// its DataSource.
        /// </summary>
        HK.Controls.PopupLookUpEdit Lookup(string name) { return Get<FrmEWMS.UC.PopupLookUpEdit>(form, name).plu; }

        DataTable Grid(string name)
        {
            // Null when the form never bound the grid, which is how the tests assert that a bill
            // kind produced nothing.
            return (DataTable)Field<GridControl>(name).DataSource;
        }

        /// <summary>A click on a button, also on a tab page not in front.</summary>
        void Press(string button)
        {
            Call(Field<SimpleButton>(button), "OnClick", EventArgs.Empty);
        }

        /// <summary>Makes a wave from the orders with hot 2 SKU orders, singleBillQty single and 10 multi orders a bill, in area A1.</summary>
        void Create(params Action<Form>[] answers)
        {
            // Reuses a form the test already opened, so earlier settings such as a ticked check
            // box carry over, and opens one otherwise.
            form = form ?? Open(new PickBillCreate());
            // With 2 here, orders 1 and 2, each one piece of SKU1, form the one hot bill the tests
            // expect.
            Text("txtHotSKUQty").txt.EditValue = "2";
            Text("txtSingleBillQty").txt.EditValue = singleBillQty;
            Text("txtMulBillQty").txt.EditValue = "10";
            // Both the hot and the ordinary pick area point at A1, the only area with stock.
            Lookup("pluHotSubareaID").IDValue = "A1";
            Lookup("pluSubareaID").IDValue = "A1";
            // Answers are queued before the press because the dialogs open during the click: first
            // the answer to the success box, then the one to the short-order question.
            foreach (var a in answers) Answers.Enqueue(a);
            // Clears any wave number left from an earlier Create in the same test, so Wave()
            // afterwards shows the one just made.
            Text("txtWave").txt.EditValue = "";
            Press("btnCreateBill");
            // The empty-wave test calls Create three times, so this label must also appear when
            // creation finds nothing or fails.
            Assert.True(WaitFor(() => Field<LabelControl>("lblMsg").Text == "工单制作结束"));
            Pump();
        }

        string Wave()
        {
            // After a cancel the form leaves "" here, which the cancel test checks.
            return Text("txtWave").txt.EditValue.ToString();
        }

        [Fact]
        public void Opening_fills_the_lookups_and_restores_the_users_options()
        {
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                // A2 is left out; it differs from A1 only in AllowEPick 0.
                Assert.Equal(new[] { "A1" }, Lookup("pluHotSubareaID").DataSource.Rows.Cast<DataRow>().Select(r => r["SubAreaID"].ToString()));
                Assert.Equal(new[] { "A1" }, Lookup("pluSubareaID").DataSource.Rows.Cast<DataRow>().Select(r => r["SubAreaID"].ToString()));
                Assert.Equal(5, Lookup("pluLogisticsID").DataSource.Rows.Count);
                Assert.Equal("S001", Lookup("pluStockID").DataSource.Rows[0]["StockID"]);
                Assert.Equal(new[] { "店铺A" }, Lookup("pluShopID").DataSource.Rows.Cast<DataRow>().Select(r => r["ShopNick"].ToString()));
                // Both check boxes mirror the preferences saved in the constructor.
                Assert.True(Field<CheckEdit>("chkIsGetWayCodeAuto").Checked);
                Assert.False(Field<CheckEdit>("chkPrintOutBill").Checked);
            });
        }

        [Fact]
        public void Create_refuses_without_a_kind_or_a_quantity()
        {
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                // Each of the four presses trips one check, in the order the messages list them:
                // empty hot quantity, zero single quantity, empty multi quantity once single is
                // unticked, and no kind ticked at all.
                Text("txtHotSKUQty").txt.EditValue = "";
                Press("btnCreateBill");
                Text("txtHotSKUQty").txt.EditValue = "2";
                Text("txtSingleBillQty").txt.EditValue = "0";
                Press("btnCreateBill");
                // Unticking single drops its zero quantity from the checks, so the next press
                // reaches the multi quantity.
                Field<CheckEdit>("chkSingle").Checked = false;
                Text("txtMulBillQty").txt.EditValue = "";
                Press("btnCreateBill");
                Field<CheckEdit>("chkHot").Checked = false;
                Field<CheckEdit>("chkMul").Checked = false;
                Press("btnCreateBill");
            });
            Assert.Equal(new[] { "爆款工单SKU数量必须大于0", "单件工单订单数量必须大于0", "多件工单订单数量必须大于0", "请勾选至少一种工单类型" }, Messages);
            // None of the refused presses may leave a wave row behind.
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_WaveBillMaster").Rows.Count);
        }

        [Fact]
        public void Create_makes_hot_and_multi_pick_bills_shows_their_lines_and_lists_short_orders()
        {
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                // Create reuses this form, so the tick survives, and the test ends by checking
                // that the choice was saved as a preference.
                Field<CheckEdit>("chkPrintOutBill").Checked = true;
                // OK closes the success box, and Yes opens the short-order list, which brings
                // xtraTabPage3 to the front.
                Create(f => f.DialogResult = DialogResult.OK, f => f.DialogResult = DialogResult.Yes);
                Assert.StartsWith("WB", Wave());
                Assert.Single(Grid("grdHot").Rows.Cast<DataRow>());
                // There is no single bill because the hot bill already took both one-piece orders,
                // T1 and T2.
                Assert.Null(Grid("grdSingle"));
                // Order 3 is the only multi-piece order with stock, so there is one multi bill and
                // its number contains M.
                Assert.Single(Grid("grdMul").Rows.Cast<DataRow>());
                Assert.Contains("M", Grid("grdMul").Rows[0]["PickBillNo"].ToString());
                // Order 4 wants two SKU2, but the one unit went to order 3, so order 4 alone is
                // short.
                Assert.Equal(new[] { "T4" }, Grid("grdNoOrder").Rows.Cast<DataRow>().Select(r => r["OrderBillNo"].ToString()).Distinct());
                Assert.Same(Field<DevExpress.XtraTab.XtraTabPage>("xtraTabPage3"), Field<DevExpress.XtraTab.XtraTabControl>("xtraTabControl1").SelectedTabPage);

                // Before any click, the detail grid holds order T3 of the multi bill.
                Assert.Equal(new[] { "T3" }, Grid("grdDetail").Rows.Cast<DataRow>().Select(r => r["OrderBillNo"].ToString()).Distinct());
                // Clicking the hot grid switches the detail grid to the hot bill's orders.
                Call(Field<GridControl>("grdHot"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "T1", "T2" }, Grid("grdDetail").Rows.Cast<DataRow>().Select(r => r["OrderBillNo"].ToString()).OrderBy(x => x));
            });
            Assert.Equal(new[] { "生成拣货工单成功", "是否查看库存不足订单" }, Messages);
            // Orders in the wave move to status 1, and short order 4 stays at 0.
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { Status(1), Status(2), Status(3), Status(4) });
            Assert.True(UserPre.GetBoolean(UserPre.Pre.IsSimpleBillNeedPrint));
        }

        [Fact]
        public void Create_without_hot_bills_puts_one_piece_orders_in_single_bills_of_the_given_size()
        {
            // Gives M1/S a second barcode; each single bill must still count one order.
            Sql("INSERT INTO SD_Mat_MaterialSize (MaterialID, SizeID, BarCode) VALUES ('M1', 'S', '690009')");
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                Field<CheckEdit>("chkHot").Checked = false;
                // With hot bills off and one order per single bill, orders 1 and 2 yield two
                // single bills with BillQty 1 each.
                singleBillQty = "1";
                Create(f => f.DialogResult = DialogResult.OK, f => f.DialogResult = DialogResult.No);
                Assert.Null(Grid("grdHot"));
                Assert.Equal(new[] { 1, 1 }, Grid("grdSingle").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BillQty"])));
                // Single bill numbers lack the M that the multi bill number carries.
                Assert.DoesNotContain("M", Grid("grdSingle").Rows[0]["PickBillNo"].ToString());
            });
        }

        [Fact]
        public void Create_without_matching_or_stocked_orders_removes_the_empty_wave()
        {
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                // T4 alone is all short, T9 matches no order, and a dropped detail table makes the
                // third run fail; none of the three runs may leave a wave.
                Text("txtBillNo").txt.EditValue = "T4";
                Create();
                Text("txtBillNo").txt.EditValue = "T9";
                Create();
                // The failure message must name the missing table, as the assertion after OnUi
                // checks.
                Sql("DROP TABLE EWS_Out_OrderDetail");
                Create();
            });
            Assert.Equal(new[] { "当前条件所有订单库存不足", "没有符合当前条件的订单" }, Messages.Take(2));
            Assert.Contains("EWS_Out_OrderDetail", Assert.Single(Messages.Skip(2)));
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_WaveBillMaster").Rows.Count);
        }

        [Fact]
        public void Confirm_confirms_the_wave_and_fetches_waybills_for_its_orders()
        {
            // The carrier scope lasts until the waybill wait is over.
            using (new Carrier())
            {
                OnUi(() =>
                {
                    Create();
                    // Confirming shows 已确认 in txtOK, and the waybill codes then arrive
                    // asynchronously, hence the wait.
                    Press("btnEnter");
                    Assert.Equal("已确认", Text("txtOK").txt.EditValue);
                    // Three codes: T1, T2 and T3 are in the wave, and short T4 is not.
                    Assert.True(WaitFor(() => Query("SELECT * FROM EWS_Out_OrderMaster WHERE ISNULL(WaybillCode, '') <> ''").Rows.Count == 3));
                });
            }
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT WaveBillStatus FROM EWS_Out_WaveBillMaster")));
        }

        [Fact]
        public void Cancel_removes_an_unconfirmed_wave_and_refuses_a_confirmed_one()
        {
            OnUi(() =>
            {
                Create();
                string wave = Wave();
                // Yes answers the cancel confirmation.
                Answers.Enqueue(f => f.DialogResult = DialogResult.Yes);
                Press("btnCancle");
                Assert.Equal("", Wave());
                Assert.Equal(0, Query("SELECT * FROM EWS_Out_WaveBillMaster WHERE WaveBillNo = @p0", wave).Rows.Count);
                Create();
                // Forces the second wave to confirmed, so this cancel must be refused and the wave
                // kept.
                Sql("UPDATE EWS_Out_WaveBillMaster SET WaveBillStatus = 1");
                Press("btnCancle");
            });
            Assert.Contains("取消工单制作结果成功", Messages);
            Assert.Equal("当前波次号已确认状态，不允许取消制作结果", Messages.Last());
            // No pick lines may remain whose wave was removed.
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillDetail a INNER JOIN EWS_Out_PickBillMaster b ON b.PickBillNo = a.PickBillNo WHERE b.WaveBillNo NOT IN (SELECT WaveBillNo FROM EWS_Out_WaveBillMaster)").Rows.Count);
            Assert.Single(Query("SELECT * FROM EWS_Out_WaveBillMaster").Rows.Cast<DataRow>());
        }

        [Fact]
        public void Print_refuses_an_empty_or_unconfirmed_wave_and_missing_settings()
        {
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                // No wave exists yet, so this press gets the empty-wave refusal; the next press,
                // after Create, gets the unconfirmed one.
                Press("btnPrint");
                Create();
                Press("btnPrint");
                // Confirms the wave, so the remaining refusals come from the print settings.
                Sql("UPDATE EWS_Out_WaveBillMaster SET WaveBillStatus = 1");
                string wave = Wave();
                // Each set adds one setting: a pick-printer slot with no printer, then a printer
                // without a pick template, then both without an outbound template.
                foreach (var keys in new[] { new[] { "PickDoc1", "" }, new[] { "PickDoc1", "PickPrinter1" }, new[] { "PickDoc1", "PickPrinter1", "PickMode1", "PICK01" } })
                {
                    // For each set, the settings are rewritten and a fresh form is opened, with
                    // the wave number typed back in.
                    form.Dispose();
                    Sql("DELETE FROM WMS_Set_Config");
                    PrintSettings(keys);
                    form = Open(new PickBillCreate());
                    Text("txtWave").txt.EditValue = wave;
                    Press("btnPrint");
                }
            });
            // Messages from Create's own dialogs are filtered out by their opening characters.
            Assert.Equal(new[] { "当前波次号为空", "当前波次号还未状态确认", "未设置拣货打印机", "未配置拣货工单模板", "未配置出货单模板" }, Messages.Where(m => !m.StartsWith("生成") && !m.StartsWith("是否")));
        }

        [Fact]
        public void Print_sends_ticked_pick_bills_and_the_outbound_slips_of_multi_bills_to_the_pick_printer()
        {
            PrintSettings("PickDoc1", "PickPrinter1", "PickMode1", "PICK01", "PickMode2", "OUT01");
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                Create(f => f.DialogResult = DialogResult.OK, f => f.DialogResult = DialogResult.No);
                Press("btnEnter");
                // Flag "1" ticks the first hot bill and the first multi bill for printing;
                // btnEnter before it confirms the wave.
                Field<GridView>("gvHot").SetRowCellValue(0, "Flag", "1");
                Field<GridView>("gvMul").SetRowCellValue(0, "Flag", "1");
                Press("btnPrint");
                string multi = Grid("grdMul").Rows[0]["PickBillNo"].ToString();
                // The spool must hold text containing CK from the outbound slips and the multi
                // bill's number; printing finishes later, hence the wait.
                Assert.True(WaitFor(() => Spooled("PickPrinter1").Contains("CK") && Spooled("PickPrinter1").Contains(multi)));
            });
            string printed = Spooled("PickPrinter1");
            Assert.Contains("拣货工单", printed);
            Assert.Contains("出货单", printed);
            // SKU2 appears only in order 3, so finding it shows the multi bill's lines reached the
            // printer.
            Assert.Contains("SKU2", printed);
        }

        [Fact]
        public void Preview_shows_the_focused_pick_bill_and_its_first_outbound_slip()
        {
            PrintSettings("PickDoc1", "PickPrinter1", "PickMode1", "PICK01", "PickMode2", "OUT01");
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                Create(f => f.DialogResult = DialogResult.OK, f => f.DialogResult = DialogResult.No);
                string hot = Grid("grdHot").Rows[0]["PickBillNo"].ToString();
                Press("btnPreview");
                // Collects the text of every txtReport control on any open form, one per report
                // window shown.
                var shown = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("txtReport", true)).Select(c => c.Text).ToList();
                Assert.Equal(4, shown.Count);
                Assert.Contains(shown, t => t.Contains(hot) && t.Contains("拣货工单"));
                Assert.Contains(shown, t => t.Contains("出货单") && t.Contains("CK"));
            });
        }

        [Fact]
        public void Condition_templates_are_saved_replaced_loaded_and_deleted()
        {
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                Text("txtHotSKUQty").txt.EditValue = "7";
                // An empty template name is refused; the later answers save 日常, confirm replacing
                // it and finally delete it.
                Answers.Enqueue(f => { f.Controls.Find("txtValue", true)[0].Text = ""; f.DialogResult = DialogResult.OK; });
                Press("btnSaveModel");
                Answers.Enqueue(f => { f.Controls.Find("txtValue", true)[0].Text = "日常"; f.DialogResult = DialogResult.OK; });
                Press("btnSaveModel");
                Answers.Enqueue(f => { f.Controls.Find("txtValue", true)[0].Text = "日常"; f.DialogResult = DialogResult.OK; });
                // Yes answers the replace question that a second save under the same name raises.
                Answers.Enqueue(f => f.DialogResult = DialogResult.Yes);
                Press("btnSaveModel");
                Text("txtHotSKUQty").txt.EditValue = "";
                // Picking the template from the lookup popup must restore the saved hot quantity
                // 7.
                Answers.Enqueue(f =>
                {
                    f.Controls.Find("txtFilter", true)[0].Text = "日常";
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                Get<Button>(Lookup("pluTempID"), "btnPopup").PerformClick();
                Assert.Equal("7", Text("txtHotSKUQty").txt.EditValue);
                // Answering the name dialog with No deletes the named template, which leaves no
                // Type 0 config rows.
                Answers.Enqueue(f => { f.Controls.Find("txtValue", true)[0].Text = "日常"; f.DialogResult = DialogResult.No; });
                Press("btnSaveModel");
            });
            Assert.Equal(new[] { "条件模板名称不能为空", "保存模板成功", "条件模板：日常已存在，是否替换", "保存模板成功", "删除模板成功" }, Messages);
            Assert.Equal(0, Query("SELECT * FROM WMS_Set_Config WHERE Type = 0").Rows.Count);
        }

        [Fact]
        public void Export_writes_the_short_orders_to_an_xlsx()
        {
            string file = Path.Combine(Root, "short.xlsx");
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                Create(f => f.DialogResult = DialogResult.OK, f => f.DialogResult = DialogResult.Yes);
                // SaveAs answers the save dialog with this path.
                Answers.Enqueue(SaveAs(file));
                Press("btnExcel");
            });
            Assert.Equal("导出成功", Messages.Last());
            // An xlsx is a zip package whose entry names are stored as plain bytes, so the
            // worksheet part's name shows up in the file.
            Assert.Contains("xl/worksheets/sheet1.xml", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file)));
        }

        [Fact]
        public void Choosing_a_warehouse_rebinds_the_pick_areas_and_clears_the_choices()
        {
            // A second warehouse with its own pick area, B1.
            Sql("INSERT INTO Bas_Stock (CompanyID, StockID, StockCode, StockName) VALUES ('C01', 'S002', 'WH02', N'南仓')");
            Sql("INSERT INTO Wms_Bas_SubArea (CompanyID, StockID, SubAreaID, SubAreaCode, SubAreaName, AllowUsed, AllowEPick) VALUES ('C01', 'S002', 'B1', 'B1', N'南仓拣货区', 1, 1)");
            OnUi(() =>
            {
                form = Open(new PickBillCreate());
                Lookup("pluHotSubareaID").IDValue = "A1";
                // These choices must be cleared when the warehouse changes.
                Text("txtStorer").txt.Text = "ST1";
                Answers.Enqueue(f =>
                {
                    f.Controls.Find("txtFilter", true)[0].Text = "WH02";
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                // Picks WH02 in the warehouse lookup popup, which must rebind both area lookups to
                // B1.
                Get<Button>(Lookup("pluStockID"), "btnPopup").PerformClick();
                Assert.Equal(new[] { "B1" }, Lookup("pluHotSubareaID").DataSource.Rows.Cast<DataRow>().Select(r => r["SubAreaID"].ToString()));
                Assert.Equal(new[] { "B1" }, Lookup("pluSubareaID").DataSource.Rows.Cast<DataRow>().Select(r => r["SubAreaID"].ToString()));
                Assert.Equal("", Lookup("pluHotSubareaID").IDValue);
                Assert.Equal("", Text("txtStorer").txt.Text);
            });
        }
    }
}
