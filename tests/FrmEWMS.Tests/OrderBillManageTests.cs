/*
 * Drives the OrderBillManage form through its buttons against seeded orders, then checks the grid,
 * the messages shown and the stored order state. Each test seeds orders with Order and raw SQL and
 * runs its UI steps inside OnUi. Search opens the form on its first call and presses refresh, so
 * later calls reuse that form and keep its filter settings. Rows are chosen by ticking OrderBillNo
 * values before clicking an action button. After OnUi, assertions read Messages in the order they
 * were shown, and read the database through Status, Scalar and Query.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FrmEWMS.Out;
using Xunit;

namespace FrmEWMS.Tests
{
    public class OrderBillManageTests : TestBase
    {
        /// <summary>
        /// Stays null until Search or a test opens the form; once set, Search reuses it instead of
        /// opening a second one.
        /// </summary>
        OrderBillManage form;
        GridView gvMaster;

        /// <summary>
        /// Fetches gvMaster again on every call, so it always belongs to the current form instance.
        /// </summary>
        void Search()
        {
            form = form ?? Open(new OrderBillManage());
            gvMaster = Get<GridView>(form, "gvMaster");
            Click(form, "BtnRefresh");
        }

        /// <summary>
        /// Expects the master grid to be bound to a DataView; the detail grid is read as a
        /// DataTable instead.
        /// </summary>
        DataView Rows()
        {
            return (DataView)Get<GridControl>(form, "grdMaster").DataSource;
        }

        [Fact]
        public void Search_lists_todays_orders_with_their_lines_and_advances_picked_ones()
        {
            // Order 1 is new with one line of M1/XL qty 2. Order 2 is at status 1 and already has
            // a fully picked line. Order 3 also starts at 1 but is paid outside the default date
            // range.
            Material("M1", "SKU1", "XL", "690001");
            Order(1, 0, "SF", null, "M1", "XL", 2);
            Order(2, 1);
            Order(3, 1);
            // Moving the pay time into the past keeps order 3 out of the default pay-time window,
            // so it must not be listed.
            Sql("UPDATE EWS_Out_OrderMaster SET PayTime = '2020-01-01' WHERE OutBillID = 3");
            // The detail row and the size row with PickStatus 2 make order 2 count as picked when
            // the search runs.
            Sql("INSERT INTO EWS_Out_PickBillDetail (CompanyID, StockID, PickBillNo, OrderOutNo, OutBillID, SowingNo, OutStatus) VALUES ('C01', 'S001', 'PS1', 'CK1', 2, 1, 1)");
            Sql("INSERT INTO EWS_Out_PickBillSize (CompanyID, StockID, PickBillNo, OrderOutNo, MaterialID, SizeID, Qty, PickStatus) VALUES ('C01', 'S001', 'PS1', 'CK1', 'M1', 'XL', 1, 2)");
            OnUi(() =>
            {
                Search();
                Assert.Equal(new[] { "T1", "T2" }, Rows().Cast<DataRowView>().Select(r => r["OrderBillNo"].ToString()).OrderBy(x => x));
                // Running the search is expected to move order 2 from 1 to 3 because its pick line
                // is picked. Order 3 stays at 1 because it was never listed.
                Assert.Equal(3, Status(2));
                Assert.Equal(1, Status(3));
                // Looks up T1's row handle instead of using handle 0, because the grid order is
                // not fixed. Pump then lets the focus change load the detail grid.
                gvMaster.FocusedRowHandle = Enumerable.Range(0, gvMaster.RowCount).First(h => gvMaster.GetRowCellValue(h, "OrderBillNo").ToString() == "T1");
                Pump();
                DataTable lines = (DataTable)Get<GridControl>(form, "grdDetail").DataSource;
                // The single line shows MaterialCode SKU1, which is the code seeded for M1.
                Assert.Equal("SKU1", lines.Rows.Cast<DataRow>().Single()["MaterialCode"]);
            });
        }

        [Fact]
        public void Search_filters_by_status_carrier_and_missing_waybill()
        {
            // T1 is new and has no waybill. T2 and T3 are both at status 5, but they differ in
            // carrier (SF or ZTO) and only T2 has a waybill.
            Order(1, 0, "SF");
            Order(2, 5, "SF", "W2");
            Order(3, 5, "ZTO");
            OnUi(() =>
            {
                // Opens the form directly so its lookups can be set before the first Search, which
                // then reuses it.
                form = Open(new OrderBillManage());
                var status = Get<FrmEWMS.UC.PopupLookUpEdit>(form, "pluWmsStatus").plu;
                status.IDValue = status.CodeValue = "5";
                Search();
                Assert.Equal(new[] { "T2", "T3" }, Rows().Cast<DataRowView>().Select(r => r["OrderBillNo"].ToString()).OrderBy(x => x));
                var carrier = Get<FrmEWMS.UC.PopupLookUpEdit>(form, "pluLogisticsID").plu;
                // The carrier filter takes a semicolon list. With status 5 still set, T3 drops out
                // because its carrier is ZTO, which leaves T2.
                carrier.IDValue = carrier.CodeValue = "SF;YTO";
                Search();
                Assert.Equal(new[] { "T2" }, Rows().Cast<DataRowView>().Select(r => r["OrderBillNo"].ToString()));
                // Clearing the status while the carrier filter stays on and ticking chkWay1 leaves
                // T1, the only SF order without a waybill.
                status.IDValue = status.CodeValue = "";
                Get<CheckEdit>(form, "chkWay1").Checked = true;
                Search();
                Assert.Equal(new[] { "T1" }, Rows().Cast<DataRowView>().Select(r => r["OrderBillNo"].ToString()));
            });
        }

        [Fact]
        public void Search_refuses_an_empty_pay_time()
        {
            OnUi(() =>
            {
                form = Open(new OrderBillManage());
                // A null start date and an empty-string end date are each refused. Messages are
                // compared only after OnUi, when both searches have run.
                Get<DateEdit>(form, "dtePayStr").EditValue = null;
                Search();
                // Restores the start date so the second search gets past the start check and
                // reaches the end-date check.
                Get<DateEdit>(form, "dtePayStr").EditValue = Today;
                Get<DateEdit>(form, "dtePayEnd").EditValue = "";
                Search();
            });
            Assert.Equal(new[] { "付款开始时间不能为空", "付款结束时间不能为空" }, Messages);
        }

        [Fact]
        public void Set_waybill_stores_the_typed_number_for_one_checked_order()
        {
            // T1 and T2 are new and T2 already carries waybill OLD2. T3 is at status 6, so it is
            // refused on the third click.
            Order(1, 0);
            Order(2, 0, "SF", "OLD2");
            Order(3, 6);
            OnUi(() =>
            {
                Search();
                // Clicking with nothing ticked gives Messages[0], and the next click with two rows
                // ticked gives Messages[1].
                Click(form, "BtnAdd");
                Tick(gvMaster, "OrderBillNo", "T1", "T2");
                Click(form, "BtnAdd");
                Search();
                Tick(gvMaster, "OrderBillNo", "T3");
                Click(form, "BtnAdd");
                Search();
                Tick(gvMaster, "OrderBillNo", "T2");
                // Answers are used in queue order. The first one confirms the overwrite question
                // for OLD2, and the second submits an empty number, which is refused with
                // Messages[4].
                Answers.Enqueue(f => f.DialogResult = DialogResult.OK);
                Answers.Enqueue(f => { f.Controls.Find("txtValue", true)[0].Text = ""; f.DialogResult = DialogResult.OK; });
                Click(form, "BtnAdd");
                Tick(gvMaster, "OrderBillNo", "T2");
                // The second round queues the same confirmation and then types SF123, which is
                // stored on order 2.
                Answers.Enqueue(f => f.DialogResult = DialogResult.OK);
                Answers.Enqueue(f => { f.Controls.Find("txtValue", true)[0].Text = "SF123"; f.DialogResult = DialogResult.OK; });
                Click(form, "BtnAdd");
            });
            Assert.Equal("请选择单据", Messages[0]);
            Assert.Equal("请选择且只能选择一张单据", Messages[1]);
            Assert.Equal(FrmEWMS.Base.FrmEWMS_GetRes.GetInfo("OrderBillNotificationSuccessful"), Messages[2]);
            Assert.StartsWith("订单号：T2存在运单号：OLD2", Messages[3]);
            Assert.Equal("请输入快递单号!", Messages[4]);
            Assert.Equal("SF123", Scalar("SELECT WaybillCode FROM EWS_Out_OrderMaster WHERE OutBillID = 2"));
        }

        [Fact]
        public void Change_carrier_stores_the_chosen_carrier_unless_a_waybill_or_notice_exists()
        {
            // T3 already has a waybill and T4 is at status 6; each blocks a carrier change, so
            // only two messages appear in total.
            Order(1, 0, "SF");
            Order(2, 1, "SF");
            Order(3, 0, "SF", "W3");
            Order(4, 6, "SF");
            OnUi(() =>
            {
                Search();
                // This click is refused over T3. The last assertion confirms that T3 still has SF
                // afterwards.
                Tick(gvMaster, "OrderBillNo", "T1", "T3");
                Click(form, "BtnEdit");
                Search();
                Tick(gvMaster, "OrderBillNo", "T4");
                Click(form, "BtnEdit");
                Search();
                Tick(gvMaster, "OrderBillNo", "T1", "T2");
                Answers.Enqueue(f =>
                {
                    var box = (ComboBox)f.Controls.Find("cmbLogistics", true)[0];
                    // Picks the last carrier offered. The assertions only need it to differ from
                    // SF and to be the same for both orders.
                    box.SelectedIndex = box.Items.Count - 1;
                    f.DialogResult = DialogResult.OK;
                });
                Click(form, "BtnEdit");
            });
            Assert.Equal("订单：T3 已生成快递单号，不能再次设置物流公司", Messages[0]);
            Assert.Equal(2, Messages.Count);
            var codes = Query("SELECT DISTINCT LogisticsCode, LogisticsName FROM EWS_Out_OrderMaster WHERE OutBillID IN (1, 2)");
            // DISTINCT over code and name returning one row proves T1 and T2 were given the same
            // pair.
            Assert.Single(codes.Rows.Cast<DataRow>());
            Assert.NotEqual("SF", codes.Rows[0][0]);
            Assert.Equal("SF", Scalar("SELECT LogisticsCode FROM EWS_Out_OrderMaster WHERE OutBillID = 3"));
        }

        [Fact]
        public void Outbound_notice_sets_shipped_orders_to_6_and_refuses_others()
        {
            // T1 is at 5, T2 already at 6 and T3 at 3. The second click shows that status 6 itself
            // is accepted.
            Order(1, 5);
            Order(2, 6);
            Order(3, 3);
            OnUi(() =>
            {
                Search();
                Tick(gvMaster, "OrderBillNo", "T1", "T3");
                Click(form, "BtnPost");
                Search();
                Tick(gvMaster, "OrderBillNo", "T1", "T2");
                Click(form, "BtnPost");
            });
            // Only the first click, which includes T3 at status 3, is refused. T3 keeps 3, while
            // T1 and T2 both end at 6.
            Assert.Equal(new[] { "已出库的单据才能进行出库通知" }, Messages);
            Assert.Equal(6, Status(1));
            Assert.Equal(6, Status(2));
            Assert.Equal(3, Status(3));
        }

        [Fact]
        public void Hold_sets_new_orders_to_minus_3_and_drops_their_pick_lines()
        {
            // T1 is new and T2 is at status 1 with unpicked pick lines. T3 is at 5, so it may not
            // be held.
            Order(1, 0);
            Order(2, 1);
            Order(3, 5);
            Sql("INSERT INTO EWS_Out_PickBillDetail (CompanyID, StockID, PickBillNo, OrderOutNo, OutBillID, SowingNo, OutStatus) VALUES ('C01', 'S001', 'PS1', 'CK2', 2, 1, 0)");
            Sql("INSERT INTO EWS_Out_PickBillSize (CompanyID, StockID, PickBillNo, OrderOutNo, MaterialID, SizeID, Qty, PickStatus) VALUES ('C01', 'S001', 'PS1', 'CK2', 'M1', 'XL', 1, 0)");
            OnUi(() =>
            {
                Search();
                Tick(gvMaster, "OrderBillNo", "T2", "T3");
                // BtnAudit and barMenuAudit both trigger the hold, and the test uses one for each
                // attempt.
                Click(form, "BtnAudit");
                Search();
                Tick(gvMaster, "OrderBillNo", "T1", "T2");
                Click(form, "barMenuAudit");
            });
            Assert.Equal(new[] { "订单：T3  不能搁置,物流状态为已确认或者已生成才能搁置" }, Messages);
            Assert.Equal(-3, Status(1));
            Assert.Equal(-3, Status(2));
            Assert.Equal(5, Status(3));
            // Only order 2 had pick rows, so empty tables show that the hold deleted them along
            // with the status change.
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillDetail").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM EWS_Out_PickBillSize").Rows.Count);
        }

        [Fact]
        public void Reset_returns_held_orders_to_0_and_refuses_others()
        {
            // Only T1 is held (-3). The mixed first attempt yields a single refusal naming T2.
            Order(1, -3);
            Order(2, 0);
            OnUi(() =>
            {
                Search();
                Tick(gvMaster, "OrderBillNo", "T1", "T2");
                Click(form, "barCancelAudit");
                Search();
                Tick(gvMaster, "OrderBillNo", "T1");
                // The retry with T1 alone returns it to 0.
                Click(form, "barCancelAudit");
            });
            Assert.Equal(new[] { "订单：T2 不是未搁置状态，不能重置" }, Messages);
            Assert.Equal(0, Status(1));
        }

        [Fact]
        public void Select_all_and_none_tick_every_row()
        {
            Order(1, 0);
            Order(2, 0);
            OnUi(() =>
            {
                Search();
                // The two buttons write "1" or "0" into every row's Flag column, and that column
                // is what the action buttons read as ticked.
                Get<Button>(form, "btnMAll").PerformClick();
                Assert.All(Rows().Cast<DataRowView>(), r => Assert.Equal("1", r["Flag"].ToString()));
                Get<Button>(form, "btnMCancle").PerformClick();
                Assert.All(Rows().Cast<DataRowView>(), r => Assert.Equal("0", r["Flag"].ToString()));
            });
        }

        [Fact]
        public void Get_waybill_gives_each_checked_order_its_own_number()
        {
            Order(1, 0);
            Order(2, 0);
            // Passing null as the carrier leaves T3 with no carrier, so the first request is
            // refused and names T3.
            Order(3, 0, null);
            // Carrier is disposed by the using block only after both clicks inside OnUi have run.
            using (new Carrier())
            {
                OnUi(() =>
                {
                    Search();
                    Tick(gvMaster, "OrderBillNo", "T1", "T3");
                    Click(form, "BtnExcel");
                    Search();
                    Tick(gvMaster, "OrderBillNo", "T1", "T2");
                    Click(form, "BtnExcel");
                    // Checked without another Search, so the grid rows themselves must have
                    // received the new numbers.
                    Assert.All(Rows().Cast<DataRowView>().Where(r => r["OutBillID"].ToString() != "3"), r => Assert.NotEqual("", r["WaybillCode"].ToString()));
                });
            }
            Assert.Equal(new[] { "已选单据[T3]中存在物流公司为空的订单" }, Messages);
            var numbers = Query("SELECT WaybillCode FROM EWS_Out_OrderMaster WHERE OutBillID IN (1, 2)").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            // Requires two distinct non-empty codes, so T1 and T2 cannot share one number.
            Assert.Equal(2, numbers.Distinct().Count(n => n != ""));
        }

        [Fact]
        public void Get_waybill_without_the_carrier_lists_the_orders_and_changes_nothing()
        {
            // No Carrier instance is created here, so the request is expected to fail and leave
            // the order unchanged.
            Order(1, 0);
            OnUi(() =>
            {
                Search();
                Tick(gvMaster, "OrderBillNo", "T1");
                Click(form, "BtnExcel");
            });
            Assert.StartsWith("订单[T1]", Messages.Single());
            // ISNULL maps a null waybill to "", so this assertion passes whether the column stayed
            // null or empty.
            Assert.Equal("", Scalar("SELECT ISNULL(WaybillCode, '') FROM EWS_Out_OrderMaster WHERE OutBillID = 1"));
        }
    }
}
