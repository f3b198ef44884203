-- The database of the outbound (e-commerce) screens: the tables and views their SQL names, with the
-- columns the SQL, the screens and LgcWMS read, and the seed rows the jobs need (status lists,
-- carriers, the session's company, warehouse, user and personnel of App.config).
-- Run once on a new, empty database (after bills.sql and language.sql, before templates.sql).
-- GO ends a batch: a CREATE VIEW must be the only statement of its batch.

-- Orders pulled in from the shops. WmsStatus: Sys_State EWS_OrderWmsStatus.
CREATE TABLE EWS_Out_OrderMaster
(
    OutBillID INT NOT NULL PRIMARY KEY,
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    OrderBillNo VARCHAR(50) NOT NULL,
    extTradeId VARCHAR(50) NULL,
    OrderBillStatus VARCHAR(20) NULL,
    WmsStatus INT NOT NULL,
    IsCancel BIT NOT NULL,
    ShopNick NVARCHAR(100) NULL,
    CreateTime DATETIME NULL,
    PayTime DATETIME NULL,
    LogisticsCode VARCHAR(50) NULL,
    LogisticsName NVARCHAR(100) NULL,
    WaybillCode VARCHAR(50) NULL,
    ExpressCode VARCHAR(50) NULL,
    ShortAddress NVARCHAR(100) NULL,
    ISCNPrint BIT NULL,
    PrintData NVARCHAR(MAX) NULL,
    TemplateURL VARCHAR(500) NULL
);

CREATE TABLE EWS_Out_OrderDetail
(
    OutBillID INT NOT NULL,
    MaterialID VARCHAR(50) NOT NULL,
    SizeID VARCHAR(50) NOT NULL,
    Qty INT NOT NULL
);

CREATE TABLE EWS_Out_OrderReceiverInfo
(
    OutBillID INT NOT NULL PRIMARY KEY,
    BuyerName NVARCHAR(100) NULL,
    Mobile VARCHAR(50) NULL,
    ZipCode VARCHAR(20) NULL,
    DetailAddress NVARCHAR(500) NULL
);

-- Waves. WaveBillStatus: Sys_State EWS_WaveBillStatus.
CREATE TABLE EWS_Out_WaveBillMaster
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    WaveBillNo VARCHAR(20) NOT NULL,
    WaveBillStatus INT NOT NULL,
    Operator VARCHAR(50) NULL,
    ModifyDTM DATETIME NULL
);

-- Pick bills. PickBillType: EWS_PickBillType; PickBillStatus: EWS_PickBillStatus. The pick
-- columns are set by the handheld picking program.
CREATE TABLE EWS_Out_PickBillMaster
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    PickBillNo VARCHAR(25) NOT NULL,
    WaveBillNo VARCHAR(20) NOT NULL,
    PickBillType INT NOT NULL,
    PickBillStatus INT NOT NULL,
    BarCode VARCHAR(50) NULL,
    BillQty INT NOT NULL,
    Qty INT NOT NULL,
    Operator VARCHAR(50) NULL,
    ModifyDTM DATETIME NULL,
    PickBeginTime DATETIME NULL,
    PickEndTime DATETIME NULL,
    PickPersonnelID VARCHAR(50) NULL,
    PickUserID VARCHAR(50) NULL
);

-- Outbound bills: one per order in a pick bill. OutStatus: EWS_OutStatus.
CREATE TABLE EWS_Out_PickBillDetail
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    PickBillNo VARCHAR(25) NOT NULL,
    OrderOutNo VARCHAR(20) NOT NULL,
    OutBillID INT NOT NULL,
    SowingNo INT NOT NULL,
    OutStatus INT NOT NULL,
    CheckPersonnelID VARCHAR(50) NULL,
    CheckUserID VARCHAR(50) NULL,
    CheckTime DATETIME NULL
);

-- Pick lines: goods of an outbound bill per storer taken. PickStatus: EWS_PickStatus.
CREATE TABLE EWS_Out_PickBillSize
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    PickBillNo VARCHAR(25) NOT NULL,
    OrderOutNo VARCHAR(20) NOT NULL,
    MaterialID VARCHAR(50) NOT NULL,
    SizeID VARCHAR(50) NOT NULL,
    Qty INT NOT NULL,
    PickStorerID VARCHAR(50) NULL,
    PickStatus INT NOT NULL
);

-- Status lists and carriers: StateFixFlag names the list, StateId the code (StateType the
-- carrier code), CNStateName the text.
CREATE TABLE Sys_State
(
    StateFixFlag VARCHAR(50) NOT NULL,
    StateId INT NOT NULL,
    StateType VARCHAR(50) NULL,
    CNStateName NVARCHAR(100) NOT NULL,
    AllowUsed BIT NOT NULL
);

CREATE TABLE Sys_ParameterDetail
(
    CompanyID VARCHAR(10) NOT NULL,
    SysParaCode VARCHAR(50) NOT NULL,
    SysParaValue NVARCHAR(500) NULL
);

CREATE TABLE SDI_Config
(
    CKey VARCHAR(50) NOT NULL PRIMARY KEY,
    CValue NVARCHAR(500) NULL
);

-- Goods.
CREATE TABLE SD_Mat_Material
(
    MaterialID VARCHAR(50) NOT NULL PRIMARY KEY,
    MaterialCode VARCHAR(50) NOT NULL,
    MaterialName NVARCHAR(100) NULL,
    MaterialShortName NVARCHAR(100) NULL,
    CardID VARCHAR(50) NULL,
    KindID VARCHAR(50) NULL,
    SeriesID VARCHAR(50) NULL,
    ItemID VARCHAR(50) NULL,
    ModelID VARCHAR(50) NULL,
    SeasonID VARCHAR(50) NULL,
    UnitID VARCHAR(50) NULL,
    StyleID VARCHAR(50) NULL
);

CREATE TABLE SD_Mat_Size
(
    SizeID VARCHAR(50) NOT NULL PRIMARY KEY,
    SizeName NVARCHAR(50) NOT NULL
);

CREATE TABLE SD_Mat_MaterialSize
(
    MaterialID VARCHAR(50) NOT NULL,
    SizeID VARCHAR(50) NOT NULL,
    BarCode VARCHAR(50) NOT NULL
);

CREATE TABLE SD_Mat_Card
(
    CardID VARCHAR(50) NOT NULL PRIMARY KEY,
    CardName NVARCHAR(100) NOT NULL
);

CREATE TABLE SD_Mat_MaterialParam
(
    CompanyID VARCHAR(10) NOT NULL,
    MaterialID VARCHAR(50) NOT NULL
);

CREATE TABLE Wms_MaterialSizeBarDetail
(
    CompanyID VARCHAR(10) NOT NULL,
    WaveBillNo VARCHAR(20) NOT NULL,
    MaterialID VARCHAR(50) NOT NULL,
    SizeID VARCHAR(50) NOT NULL,
    NewBarCode VARCHAR(50) NOT NULL
);

-- Storers (StorerKind '4': the e-commerce storer) in pick areas.
CREATE TABLE Wms_Bas_SubArea
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    SubAreaID VARCHAR(50) NOT NULL,
    SubAreaCode VARCHAR(50) NOT NULL,
    SubAreaName NVARCHAR(100) NULL,
    AllowUsed BIT NOT NULL,
    AllowEPick BIT NOT NULL
);

CREATE TABLE Wms_Bas_Storer
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    StorerID VARCHAR(50) NOT NULL,
    StorerCode VARCHAR(50) NOT NULL,
    StorerKind VARCHAR(10) NULL,
    SubAreaID VARCHAR(50) NULL
);

-- Stock per storer: the warehouse's (Wms_Inv_MaterialStorer) and the e-commerce picking's
-- (EWMS_Inv_Storer, which pick bills take from and checked outbound bills take out of).
CREATE TABLE Wms_Inv_MaterialStorer
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    StorerID VARCHAR(50) NOT NULL,
    MaterialID VARCHAR(50) NOT NULL,
    SizeID VARCHAR(50) NOT NULL,
    StorerQty NUMERIC(24, 6) NOT NULL
);

CREATE TABLE EWMS_Inv_Storer
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL,
    StorerID VARCHAR(50) NOT NULL,
    MaterialID VARCHAR(50) NOT NULL,
    SizeID VARCHAR(50) NOT NULL,
    Qty INT NOT NULL
);

-- Saved settings: Type 1 = an operator's print settings (XML of KeyCode/KeyValue rows),
-- Type 0 = PickBillCreate's condition templates (by TypeName).
CREATE TABLE WMS_Set_Config
(
    CompanyID VARCHAR(10) NOT NULL,
    Type INT NOT NULL,
    Operator VARCHAR(50) NULL,
    TypeName NVARCHAR(100) NULL,
    Condition NVARCHAR(MAX) NULL,
    Remark NVARCHAR(200) NULL,
    ModifyDTM DATETIME NULL
);

-- Print templates (.frx text) per module; the rows are in templates.sql.
CREATE TABLE Bas_CustomPrintTemplate
(
    CompanyID VARCHAR(10) NOT NULL,
    ModuleCode VARCHAR(50) NOT NULL,
    TemplateID VARCHAR(50) NOT NULL,
    TemplateName NVARCHAR(100) NOT NULL,
    TemplateContent NVARCHAR(MAX) NULL,
    AllowUsed BIT NOT NULL
);

CREATE TABLE Bas_Shop
(
    CompanyID VARCHAR(10) NOT NULL,
    ShopID VARCHAR(50) NOT NULL,
    ShopCode VARCHAR(50) NOT NULL,
    ShopName NVARCHAR(100) NULL,
    ShopType INT NOT NULL,
    AllowUsed BIT NOT NULL
);

-- Suppliers and carriers (VendProperty holds '4' for a carrier).
CREATE TABLE SD_VendCust
(
    CompanyID VARCHAR(10) NOT NULL,
    VendCustID VARCHAR(50) NOT NULL,
    VendCustCode VARCHAR(50) NOT NULL,
    ShortName NVARCHAR(100) NULL,
    VendProperty VARCHAR(20) NULL,
    AllowUsed BIT NOT NULL
);

GO
CREATE VIEW vwSD_VendorManerage AS
SELECT CompanyID, VendCustID, VendCustCode, ShortName, VendProperty, AllowUsed
FROM   SD_VendCust;
GO

-- Warehouses, personnel (with the warehouse they work in) and users.
CREATE TABLE Bas_Stock
(
    CompanyID VARCHAR(10) NOT NULL,
    StockID VARCHAR(20) NOT NULL PRIMARY KEY,
    StockCode VARCHAR(20) NOT NULL,
    StockName NVARCHAR(100) NOT NULL
);

GO
CREATE VIEW vwWMS_Stock AS
SELECT CompanyID, StockID, StockCode, StockName
FROM   Bas_Stock;
GO

CREATE TABLE Bas_Personnel
(
    CompanyID VARCHAR(10) NOT NULL,
    PersonnelID VARCHAR(50) NOT NULL PRIMARY KEY,
    PersonnelCode VARCHAR(50) NOT NULL,
    PersonnelName NVARCHAR(100) NOT NULL,
    StockID VARCHAR(20) NULL
);

GO
CREATE VIEW vwWMS_Personnel AS
SELECT a.CompanyID, a.PersonnelID, a.PersonnelCode, a.PersonnelName, a.StockID, b.StockCode, b.StockName
FROM   Bas_Personnel a
       LEFT JOIN Bas_Stock b ON b.StockID = a.StockID;
GO

CREATE TABLE Sys_User
(
    UserID VARCHAR(50) NOT NULL PRIMARY KEY,
    CompanyID VARCHAR(10) NOT NULL,
    UserCode VARCHAR(50) NOT NULL,
    UserName NVARCHAR(100) NOT NULL,
    PersonnelID VARCHAR(50) NULL
);

-- A user's saved options (Wms_ScanPublic GetUserPreference / SaveUserPreference), K = V per group.
CREATE TABLE Sys_UserPreference
(
    CompanyID VARCHAR(10) NOT NULL,
    Flag VARCHAR(50) NOT NULL,
    UserID VARCHAR(50) NOT NULL,
    K VARCHAR(100) NOT NULL,
    V NVARCHAR(500) NULL
);

-- Seed: the session of App.config.
INSERT INTO Bas_Stock (CompanyID, StockID, StockCode, StockName) VALUES ('C01', 'S001', 'WH01', N'中心仓');
INSERT INTO Bas_Personnel (CompanyID, PersonnelID, PersonnelCode, PersonnelName, StockID) VALUES ('C01', 'P001', 'P001', N'管理员', 'S001');
INSERT INTO Sys_User (UserID, CompanyID, UserCode, UserName, PersonnelID) VALUES ('U001', 'C01', 'admin', N'管理员', 'P001');

-- Seed: order status (WmsStatus).
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', 0, '0', N'已拉入订单', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', 1, '1', N'已生成拣货工单', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', 2, '2', N'已生成拣配单', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', 3, '3', N'已配货配齐', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', 5, '5', N'已出库', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', 6, '6', N'已出库通知', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', -1, '-1', N'已签收', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', -2, '-2', N'取消', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', -3, '-3', N'搁置', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OrderWmsStatus', -99, '-99', N'退货', 1);

-- Seed: carriers (StateType = carrier code).
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_LogisticsCode', 1, 'SF', N'顺丰速运', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_LogisticsCode', 2, 'ZTO', N'中通快递', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_LogisticsCode', 3, 'YTO', N'圆通速递', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_LogisticsCode', 4, 'JD', N'京东物流', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_LogisticsCode', 5, 'EMS', N'中国邮政EMS', 1);

-- Seed: wave, pick bill, pick and outbound statuses, pick bill types.
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_WaveBillStatus', 0, '0', N'未确认', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_WaveBillStatus', 1, '1', N'已确认', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickStatus', 0, '0', N'未拣货', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickStatus', 1, '1', N'拣货中', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickStatus', 2, '2', N'已拣货', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OutStatus', 0, '0', N'未复核', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OutStatus', 1, '1', N'复核中', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OutStatus', 2, '2', N'已复核', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_OutStatus', -1, '-1', N'已取消', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickBillType', 0, '0', N'爆款', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickBillType', 1, '1', N'单件', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickBillType', 2, '2', N'多件', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickBillStatus', 0, '0', N'未领取', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickBillStatus', 1, '1', N'已领取', 1);
INSERT INTO Sys_State (StateFixFlag, StateId, StateType, CNStateName, AllowUsed) VALUES ('EWS_PickBillStatus', 2, '2', N'已拣完', 1);
