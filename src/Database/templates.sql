-- Print templates: one plain .frx per module (the FastReport stand-in reads the ReportPage bands,
-- their TextObjects with [Table.Field] expressions and the BarcodeObject BarCode1; a DataBand with
-- a DataSource repeats for each row of that table). The tables and fields are the module's print
-- tables from bills.sql. PrintHelper.GetConfigFullFileName writes TemplateContent to a .frx file;
-- FrmEWMS_PrintParamSet lists the templates by ModuleCode.
INSERT INTO Bas_CustomPrintTemplate (CompanyID, ModuleCode, TemplateID, TemplateName, TemplateContent, AllowUsed) VALUES ('C01', 'EWMS_PickBillCreate', 'PICK01', N'拣货工单', N'<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="拣货工单">
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1">
      <TextObject Name="Text1" Text="拣货工单"/>
      <BarcodeObject Name="BarCode1" Text="[EWMS_PickBillCreate.PickBillNo]"/>
    </ReportTitleBand>
    <DataBand Name="Data1" DataSource="EWMS_PickBillCreate">
      <TextObject Name="Text2" Text="拣货单号: [EWMS_PickBillCreate.PickBillNo]"/>
      <TextObject Name="Text3" Text="波次号: [EWMS_PickBillCreate.WaveBillNo]"/>
      <TextObject Name="Text4" Text="条码: [EWMS_PickBillCreate.BarCode]"/>
      <TextObject Name="Text5" Text="单数: [EWMS_PickBillCreate.BillQty]"/>
      <TextObject Name="Text6" Text="件数: [EWMS_PickBillCreate.Qty]"/>
    </DataBand>
  </ReportPage>
</Report>', 1);

INSERT INTO Bas_CustomPrintTemplate (CompanyID, ModuleCode, TemplateID, TemplateName, TemplateContent, AllowUsed) VALUES ('C01', 'OutBillNoManage', 'OUT01', N'出货单', N'<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="出货单">
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1">
      <TextObject Name="Text1" Text="出货单"/>
      <BarcodeObject Name="BarCode1" Text="[OutBillNoManage.OrderOutNo]"/>
      <TextObject Name="Text2" Text="出库单号: [OutBillNoManage.OrderOutNo]"/>
      <TextObject Name="Text3" Text="订单号: [OutBillNoManage.OrderBillNo]"/>
      <TextObject Name="Text4" Text="拣货单号: [OutBillNoManage.PickBillNo]  播种号: [OutBillNoManage.SowingNo]"/>
      <TextObject Name="Text5" Text="快递: [OutBillNoManage.LogisticsName] [OutBillNoManage.WaybillCode]"/>
      <TextObject Name="Text6" Text="店铺: [OutBillNoManage.ShopNick]"/>
      <TextObject Name="Text7" Text="收货人: [OutBillNoManage.BuyerName] [OutBillNoManage.Mobile]"/>
      <TextObject Name="Text8" Text="地址: [OutBillNoManage.DetailAddress] [OutBillNoManage.ZipCode]"/>
    </ReportTitleBand>
    <PageHeaderBand Name="PageHeader1">
      <TextObject Name="Text9" Text="货号  品名  尺码  数量  库位"/>
    </PageHeaderBand>
    <DataBand Name="Data1" DataSource="OutBillNoManageDetail">
      <TextObject Name="Text10" Text="[OutBillNoManageDetail.MaterialCode]"/>
      <TextObject Name="Text11" Text="[OutBillNoManageDetail.MaterialName]"/>
      <TextObject Name="Text12" Text="[OutBillNoManageDetail.SizeName]"/>
      <TextObject Name="Text13" Text="[OutBillNoManageDetail.Qty]"/>
      <TextObject Name="Text14" Text="[OutBillNoManageDetail.PickStorerCode]"/>
    </DataBand>
  </ReportPage>
</Report>', 1);

INSERT INTO Bas_CustomPrintTemplate (CompanyID, ModuleCode, TemplateID, TemplateName, TemplateContent, AllowUsed) VALUES ('C01', 'EWMS_OutBillCheck', 'CHECK01', N'复核面单', N'<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="复核面单">
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1">
      <TextObject Name="Text1" Text="[EWMS_OutBillCheck.LogisticsName] 运单"/>
      <BarcodeObject Name="BarCode1" Text="[EWMS_OutBillCheck.WaybillCode]"/>
      <TextObject Name="Text2" Text="运单号: [EWMS_OutBillCheck.WaybillCode]"/>
      <TextObject Name="Text3" Text="收货人: [EWMS_OutBillCheck.BuyerName] [EWMS_OutBillCheck.Mobile]"/>
      <TextObject Name="Text4" Text="地址: [EWMS_OutBillCheck.DetailAddress] [EWMS_OutBillCheck.ZipCode]"/>
      <TextObject Name="Text5" Text="店铺: [EWMS_OutBillCheck.ShopNick]  订单号: [EWMS_OutBillCheck.OrderBillNo]"/>
      <TextObject Name="Text6" Text="出库单号: [EWMS_OutBillCheck.OrderOutNo]  拣货单号: [EWMS_OutBillCheck.PickBillNo]  播种号: [EWMS_OutBillCheck.SowingNo]"/>
      <TextObject Name="Text7" Text="付款时间: [EWMS_OutBillCheck.PayTime]"/>
    </ReportTitleBand>
    <PageHeaderBand Name="PageHeader1">
      <TextObject Name="Text8" Text="条码  货号  名称  尺码  数量  复核数"/>
    </PageHeaderBand>
    <DataBand Name="Data1" DataSource="EWMS_OutBillCheckDetail">
      <TextObject Name="Text9" Text="[EWMS_OutBillCheckDetail.BarCode]"/>
      <TextObject Name="Text10" Text="[EWMS_OutBillCheckDetail.MaterialCode]"/>
      <TextObject Name="Text11" Text="[EWMS_OutBillCheckDetail.MaterialShortName]"/>
      <TextObject Name="Text12" Text="[EWMS_OutBillCheckDetail.SizeName]"/>
      <TextObject Name="Text13" Text="[EWMS_OutBillCheckDetail.Qty]"/>
      <TextObject Name="Text14" Text="[EWMS_OutBillCheckDetail.ChkQty]"/>
    </DataBand>
  </ReportPage>
</Report>', 1);
