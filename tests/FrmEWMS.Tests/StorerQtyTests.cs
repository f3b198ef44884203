using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FrmEWMS.Base;
using FrmEWMS.EWMS_Base;
using FrmEWMS.StorerAdjust;
using Xunit;

namespace FrmEWMS.Tests
{
    public class StorerQtyTests : TestBase
    {
        FrmEWMS_LookUpStorerQty form;

        public StorerQtyTests()
        {
            Material("M1", "SKU1", "S", "690001");
            Material("M2", "SKU2", "M", "690002");
            Storer("ST1", "A-01", "4");
            Storer("ST2", "A-02", "1");
            Stock("ST1", "M1", "S", 3);
            Stock("ST1", "M2", "M", 0);
            Stock("ST2", "M2", "M", 5);
        }

        static void Storer(string id, string code, string kind)
        {
            Sql("INSERT INTO Wms_Bas_Storer (CompanyID, StockID, StorerID, StorerCode, StorerKind) VALUES ('C01', 'S001', @p0, @p1, @p2)", id, code, kind);
        }

        static void Stock(string storer, string material, string size, int qty)
        {
            Sql("INSERT INTO EWMS_Inv_Storer (CompanyID, StockID, StorerID, MaterialID, SizeID, Qty) VALUES ('C01', 'S001', @p0, @p1, @p2, @p3)", storer, material, size, qty);
        }

        TextEdit Box(string name) { return Get<TextEdit>(form, name); }

        string[] Shown()
        {
            var view = Get<GridControl>(form, "grdDetail").DataSource as DataView;
            return view == null ? new string[0] : view.Cast<DataRowView>().Select(r => r["StorerCode"] + ":" + r["BarCode"] + ":" + Convert.ToInt32(r["StorerQty"])).OrderBy(x => x).ToArray();
        }

        void Enter(string box, string text)
        {
            Box(box).Text = text;
            KeyChar(Box(box), '\r');
        }

        [Fact]
        public void Storer_code_lists_its_stock_and_an_unknown_one_clears_the_grid()
        {
            Sql("INSERT INTO SD_Mat_MaterialSize (MaterialID, SizeID, BarCode) VALUES ('M1', 'S', '690009')");
            OnUi(() =>
            {
                form = Open(new FrmEWMS_LookUpStorerQty());
                Enter("txtStorerCode", "A-01");
                Assert.Equal(new[] { "A-01:690001:3" }, Shown());
                Enter("txtStorerCode", "B-09");
                Assert.Empty(Shown());
            });
            Assert.Equal(new[] { "货品条码不存在！" }, Messages);
        }

        [Fact]
        public void Barcode_lists_its_stock_alone_or_within_the_storer()
        {
            OnUi(() =>
            {
                form = Open(new FrmEWMS_LookUpStorerQty());
                Enter("txtBarCode", "69000");
                Assert.Equal(new[] { "A-01:690001:3", "A-02:690002:5" }, Shown());
                Box("txtStorerCode").Text = "A-02";
                Enter("txtBarCode", "690002");
                Assert.Equal(new[] { "A-02:690002:5" }, Shown());
                Enter("txtBarCode", "777");
                Assert.Empty(Shown());
                Box("txtStorerCode").Text = "B-09";
                Enter("txtBarCode", "690001");
                Assert.Empty(Shown());
                Box("txtBarCode").Text = "";
                Enter("txtStorerCode", "");
                Enter("txtBarCode", "777");
            });
            Assert.Equal(new[] { "没有查询到数据!", "没有查询到数据!", "储位和条码不能同时为空!", "没有查询到数据!" }, Messages);
        }

        [Fact]
        public void Choosing_a_material_fills_the_barcode_and_queries()
        {
            OnUi(() =>
            {
                form = Open(new FrmEWMS_LookUpStorerQty());
                Answers.Enqueue(f =>
                {
                    f.Controls.Find("txtMaterial", true)[0].Text = "SKU2";
                    ((Button)f.Controls.Find("btnSearch", true)[0]).PerformClick();
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                Key(form, Keys.F6);
                Assert.Equal("690002", Box("txtBarCode").Text);
                Assert.Equal(new[] { "A-02:690002:5" }, Shown());
            });
        }

        [Fact]
        public void F11_queries_again()
        {
            OnUi(() =>
            {
                form = Open(new FrmEWMS_LookUpStorerQty());
                Enter("txtStorerCode", "A-01");
                Sql("UPDATE EWMS_Inv_Storer SET Qty = 7 WHERE StorerID = 'ST1' AND MaterialID = 'M2'");
                Key(form, Keys.F11);
                Assert.Equal(new[] { "A-01:690001:3", "A-01:690002:7" }, Shown());
            });
        }

        [Fact]
        public void Export_from_the_right_click_menu_writes_an_xlsx()
        {
            string file = Path.Combine(Root, "storer.xlsx");
            OnUi(() =>
            {
                form = Open(new FrmEWMS_LookUpStorerQty());
                Enter("txtStorerCode", "A-01");
                var cells = Get<GridControl>(form, "grdDetail").Controls.OfType<DataGridView>().Single();
                var at = cells.GetCellDisplayRectangle(1, 0, false);
                Call(cells, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, at.X + 2, at.Y + 2, 0));
                Answers.Enqueue(SaveAs(file));
                Get<ContextMenuStrip>(form, "GridMenu").Items[0].PerformClick();
            });
            string xlsx = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file));
            Assert.StartsWith("PK", xlsx);
            Assert.Contains("xl/worksheets/sheet1.xml", xlsx);
        }

        class ScanForm : FrmEWMS_ScanBase
        {
            public bool Cleared;
            protected override void ClearAllData() { Cleared = true; }
        }

        [Fact]
        public void Scan_base_shows_the_session_and_its_keys_clear_and_close()
        {
            OnUi(() =>
            {
                var scan = Open(new ScanForm());
                Assert.Equal(string.Format(FrmEWMS_GetRes.GetInfo("StatusListCaption"), "S001", "P001") + " | Alt + C :" + FrmEWMS_GetRes.GetInfo("WMS_MaterialRec17"), scan.lblStatus.Text);
                Assert.Equal(FrmEWMS_GetRes.GetInfo("btnExit") + "(Esc)", scan.BtnExit.Text);
                Key(scan, Keys.C | Keys.Alt);
                Assert.True(scan.Cleared);
                Key(scan, Keys.Escape);
                Assert.True(scan.IsDisposed || !scan.Visible);
            });
            Assert.Equal(4, FrmEWMS_ScanBase.ToInt("3.7"));
        }

        [Fact]
        public void Common_data_calls_return_the_rows_of_their_queries()
        {
            Sql("INSERT INTO Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) VALUES ('C01', 'BC114', 'on')");
            Sql("INSERT INTO Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, StorerQty) VALUES ('C01', 'S001', 'ST1', 'M1', 'S', 4)");
            Sql("INSERT INTO Wms_MaterialSizeBarDetail (CompanyID, WaveBillNo, MaterialID, SizeID, NewBarCode) VALUES ('C01', 'W1', 'M1', 'S', 'NEW1')");
            Sql("INSERT INTO EWS_Out_WaveBillMaster (CompanyID, StockID, WaveBillNo, WaveBillStatus) VALUES ('C01', 'S001', 'W1', 1)");
            Sql("INSERT INTO EWS_Out_WaveBillMaster (CompanyID, StockID, WaveBillNo, WaveBillStatus) VALUES ('C01', 'S001', 'W2', 0)");
            Assert.Equal("on", EWMSComm.GetSysParamValue("BC114"));
            Assert.Equal("", EWMSComm.GetSysParamValue("NONE"));
            Assert.Equal("SKU1", EWMSComm.GetMaterialData("", 0, "690001").Rows[0]["MaterialCode"]);
            Assert.Equal("NEW1", EWMSComm.GetMaterialData("W1", 1, "NEW1").Rows[0]["BarCode"]);
            Assert.Equal("690002", EWMSComm.GetMaterialData("M2", "M").Rows[0]["BarCode"]);
            Assert.Equal("NEW1", EWMSComm.GetMaterialData_Pro("W1", "M1", "S").Rows[0]["BarCode"]);
            Assert.Equal("690001", EWMSComm.GetMaterialData_Pro("W9", "M1", "S").Rows[0]["BarCode"]);
            Assert.Single(EWMSComm.GetMaterialSizeData("M1").Rows.Cast<DataRow>());
            Assert.Equal(2, EWMSComm.GetStoreData("").Rows.Count);
            Assert.Single(EWMSComm.GetStoreData(" AND StorerKind = '4'").Rows.Cast<DataRow>());
            Assert.Equal("ST2", EWMSComm.GetStorerID("A-02", "S001"));
            Assert.Equal("", EWMSComm.GetStorerID("A-02", "S999"));
            Assert.Equal("A-01", EWMSComm.GetStorerCode("ST1"));
            Assert.Equal(4m, EWMSComm.GetStorerQty("ST1", "S001", "M1", "S"));
            Assert.Equal(0m, EWMSComm.GetStorerQty("ST2", "S001", "M1", "S"));
            Assert.Equal(4m, Convert.ToDecimal(EWMSComm.GetStorerQtyData("ST1", "S001").Rows[0]["StorerQty"]));
            Assert.Equal("ST1", EWMSComm.GetCNStorerID("S001"));
            Assert.Equal("A-01", EWMSComm.GetStoreMaterialData("ST1", "S001").Rows[0]["StorerCode"]);
            Assert.True(EWMSComm.CheckWaveBillStatus("W1"));
            Assert.False(EWMSComm.CheckWaveBillStatus("W2"));
        }
    }
}
