/*
 * Saves print settings through the print-parameter form and checks three things: the settings load
 * again, they reach PrintHelper, and invalid combinations are refused before any config row is
 * written. Set, Value and Save reach the form's editors and save button by name.
 */
using DevExpress.XtraEditors;
using FrmEWMS.Base;
using FrmEWMS.Print;
using Xunit;

namespace FrmEWMS.Tests
{
    public class PrintParamSetTests : TestBase
    {
        FrmEWMS_PrintParamSet form;

        void Set(string box, object value)
        {
            Get<BaseEdit>(form, box).EditValue = value;
        }

        object Value(string box)
        {
            return Get<BaseEdit>(form, box).EditValue;
        }

        void Save()
        {
            Get<SimpleButton>(form, "btnSave").PerformClick();
        }

        [Fact]
        public void Saved_settings_show_again_and_reach_the_print_helper()
        {
            OnUi(() =>
            {
                form = Open(new FrmEWMS_PrintParamSet());
                Set("cmbPickDoc1", "PickPrinter1");
                Set("cmbPickDoc2", "PickPrinter2");
                Set("cmbPickUp", "PickPrinter3");
                Set("gluPickMode1", "PICK01");
                Set("gluPickMode2", "OUT01");
                Set("gluBillCheck", "CHECK01");
                Save();
                form.Close();
                form = Open(new FrmEWMS_PrintParamSet());
                Assert.Equal("PickPrinter1", Value("cmbPickDoc1").ToString());
                Assert.Equal("PickPrinter2", Value("cmbPickDoc2").ToString());
                // The unused third pick-printer slot loads back as an empty string.
                Assert.Equal("", Value("cmbPickDoc3").ToString());
                Assert.Equal("PickPrinter3", Value("cmbPickUp").ToString());
                Assert.Equal("PICK01", Value("gluPickMode1"));
                Assert.Equal("OUT01", Value("gluPickMode2"));
                Assert.Equal("CHECK01", Value("gluBillCheck"));
            });
            Assert.Equal(new[] { "打印模板保存成功" }, Messages);
            Assert.Equal(1, PrintHelper.CheckPrinter(0));
            Assert.Equal(1, PrintHelper.CheckPrinter(1));
            // Each of the three pick-printer slots is followed by a semicolon, so PickPrinter1,
            // PickPrinter2 and an empty third slot give "PickPrinter1;PickPrinter2;;".
            Assert.Equal("PickPrinter1;PickPrinter2;;", PrintHelper.GetPrinterName(0));
            Assert.Equal("PickPrinter3", PrintHelper.GetPrinterName(3));
            // Index 0 is the pick template, 1 the bill-check template and 2 the outbound template,
            // matching the values set above.
            Assert.Equal("PICK01", PrintHelper.CheckModelName(0));
            Assert.Equal("OUT01", PrintHelper.CheckModelName(2));
            Assert.Equal("CHECK01", PrintHelper.CheckModelName(1));
            // Saving also leaves a template config file for PICK01 under EWMS_PickBillCreate.
            Assert.True(System.IO.File.Exists(PrintHelper.GetConfigFullFileName("EWMS_PickBillCreate", "PICK01")));
        }

        [Fact]
        public void Repeated_pick_printers_are_refused()
        {
            OnUi(() =>
            {
                form = Open(new FrmEWMS_PrintParamSet());
                Set("cmbPickDoc1", "PickPrinter1");
                // The same printer in slots 1 and 3 must be refused, and no config row written.
                Set("cmbPickDoc3", "PickPrinter1");
                Save();
            });
            Assert.Equal(new[] { "拣货工单打印机不能重复" }, Messages);
            Assert.Equal(0, Query("SELECT * FROM WMS_Set_Config").Rows.Count);
        }

        [Fact]
        public void A_pick_template_without_an_outbound_template_is_refused()
        {
            OnUi(() =>
            {
                form = Open(new FrmEWMS_PrintParamSet());
                Set("cmbPickDoc1", "PickPrinter1");
                Set("cmbPickDoc2", "PickPrinter2");
                // A pick template alone, without gluPickMode2, must be refused.
                Set("gluPickMode1", "PICK01");
                Save();
            });
            Assert.Equal(new[] { "拣货工单模板和出货模板需同步设置" }, Messages);
            Assert.Equal(0, Query("SELECT * FROM WMS_Set_Config").Rows.Count);
        }
    }
}
