-- Bill definitions: the print tables of each module (FacBill InitBill builds empty DataTables from them).
-- TableKind M = master table, D = detail table; DataType is a System type name (String, Int32, DateTime).
-- The .frx print templates refer to the fields as [TableName.ColumnName].
CREATE TABLE Sys_BillTableColumn
(
    ModuleCode VARCHAR(50) NOT NULL,
    TableKind VARCHAR(1) NOT NULL,
    TableName VARCHAR(50) NOT NULL,
    ColumnName VARCHAR(50) NOT NULL,
    DataType VARCHAR(20) NOT NULL,
    SortNo INT NOT NULL
);

INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_PickBillCreate', 'M', 'EWMS_PickBillCreate', 'ID', 'Int32', 1);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_PickBillCreate', 'M', 'EWMS_PickBillCreate', 'PickBillNo', 'String', 2);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_PickBillCreate', 'M', 'EWMS_PickBillCreate', 'WaveBillNo', 'String', 3);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_PickBillCreate', 'M', 'EWMS_PickBillCreate', 'BarCode', 'String', 4);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_PickBillCreate', 'M', 'EWMS_PickBillCreate', 'BillQty', 'Int32', 5);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_PickBillCreate', 'M', 'EWMS_PickBillCreate', 'Qty', 'Int32', 6);

INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'OrderOutNo', 'String', 1);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'OrderBillNo', 'String', 2);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'PickBillNo', 'String', 3);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'SowingNo', 'Int32', 4);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'WaybillCode', 'String', 5);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'LogisticsCode', 'String', 6);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'LogisticsName', 'String', 7);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'ShopNick', 'String', 8);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'BuyerName', 'String', 9);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'Mobile', 'String', 10);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'DetailAddress', 'String', 11);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'M', 'OutBillNoManage', 'ZipCode', 'String', 12);

INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'OrderOutNo', 'String', 1);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'PickBillNo', 'String', 2);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'OrderBillNo', 'String', 3);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'MaterialCode', 'String', 4);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'MaterialName', 'String', 5);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'SizeName', 'String', 6);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'Qty', 'Int32', 7);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('OutBillNoManage', 'D', 'OutBillNoManageDetail', 'PickStorerCode', 'String', 8);

INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'OutBillID', 'Int32', 1);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'OrderBillNo', 'String', 2);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'OrderOutNo', 'String', 3);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'PickBillNo', 'String', 4);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'SowingNo', 'Int32', 5);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'PayTime', 'DateTime', 6);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'WaybillCode', 'String', 7);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'LogisticsCode', 'String', 8);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'LogisticsName', 'String', 9);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'ShopNick', 'String', 10);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'BuyerName', 'String', 11);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'Mobile', 'String', 12);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'DetailAddress', 'String', 13);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'M', 'EWMS_OutBillCheck', 'ZipCode', 'String', 14);

INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'OrderOutNo', 'String', 1);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'BarCode', 'String', 2);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'MaterialCode', 'String', 3);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'MaterialShortName', 'String', 4);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'SizeName', 'String', 5);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'Qty', 'Int32', 6);
INSERT INTO Sys_BillTableColumn (ModuleCode, TableKind, TableName, ColumnName, DataType, SortNo) VALUES ('EWMS_OutBillCheck', 'D', 'EWMS_OutBillCheckDetail', 'ChkQty', 'Int32', 7);
