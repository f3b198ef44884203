-- Texts of the program by resource instance, key and language (LanguageResource.EntityLibrary.GetLanguageInfo).
-- "Frm_EWMS": the texts of the EWMS screens (FrmEWMS_GetRes); "FrmPUB": those of FrmPUB.FrmGetRes.
CREATE TABLE Sys_LanguageInfo
(
    InstanceName VARCHAR(50) NOT NULL,
    InfoID VARCHAR(100) NOT NULL,
    LanguageCode VARCHAR(20) NOT NULL,
    InfoDesc NVARCHAR(500) NOT NULL
);

INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'MaterialBarCode', 'zh-CN', N'货品条码');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'MaterialCode', 'zh-CN', N'货号');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'MaterialShortName', 'zh-CN', N'货号名称');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'MaterialSizeCode', 'zh-CN', N'尺码');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'MenuExport', 'zh-CN', N'导出Excel');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'NoDataForExport', 'zh-CN', N'没有可导出的数据');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'OperatorTips', 'zh-CN', N'操作提示');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'OrderBillNotificationSuccessful', 'zh-CN', N'所选订单已发出库通知，不能再操作');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'PleaseSelectBill', 'zh-CN', N'请勾选需要操作的单据');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'StatusListCaption', 'zh-CN', N'仓库：{0}    操作员：{1}');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'WMS_MaterialRec17', 'zh-CN', N'清除全部数据');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'WMS_SelPersGroup1', 'zh-CN', N'组员选择');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'Wms_StoreMoveDwLog1', 'zh-CN', N'库存数量');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'Wms_Storelook', 'zh-CN', N'储位库存查询');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'btnExit', 'zh-CN', N'退出');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('Frm_EWMS', 'btnOK', 'zh-CN', N'确定');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('FrmPUB', 'NoPrintTemplate', 'zh-CN', N'没有找到打印模板');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('FrmPUB', 'RowCount', 'zh-CN', N'记录数');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('FrmPUB', 'formBaseTitle3', 'zh-CN', N'错误');
INSERT INTO Sys_LanguageInfo (InstanceName, InfoID, LanguageCode, InfoDesc) VALUES ('FrmPUB', 'formLoadingData', 'zh-CN', N'正在加载数据，请稍候...');
