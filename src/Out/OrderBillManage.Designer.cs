namespace FrmEWMS.Out
{
    partial class OrderBillManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderBillManage));
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.chkWay1 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit1 = new FrmEWMS.UC.TextEdit();
            this.txtOrderBillNo = new FrmEWMS.UC.TextEdit();
            this.popupLookUpEdit7 = new FrmEWMS.UC.PopupLookUpEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblpluLogisticsID = new DevExpress.XtraEditors.LabelControl();
            this.pluLogisticsID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluWmsStatus = new FrmEWMS.UC.PopupLookUpEdit();
            this.popupLookUpEdit5 = new FrmEWMS.UC.PopupLookUpEdit();
            this.dtePayEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtePayStr = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pluStockID = new FrmEWMS.UC.PopupLookUpEdit();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gvcOrderBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcLogisticsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcLogisticsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOrderBillStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaybillCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPayTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcShopNick = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBuyerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDetailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutBillID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCompanyID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvEDINo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnMCancle = new System.Windows.Forms.Button();
            this.textEdit2 = new FrmEWMS.UC.TextEdit();
            this.btnMAll = new System.Windows.Forms.Button();
            this.popupLookUpEdit1 = new FrmEWMS.UC.PopupLookUpEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.popupLookUpEdit4 = new FrmEWMS.UC.PopupLookUpEdit();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gvcShortAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWay1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "导出.png");
            this.HKToolImageList.Images.SetKeyName(10, "新增.png");
            this.HKToolImageList.Images.SetKeyName(11, "修改.png");
            this.HKToolImageList.Images.SetKeyName(12, "复制.png");
            this.HKToolImageList.Images.SetKeyName(13, "删除.png");
            this.HKToolImageList.Images.SetKeyName(14, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(15, "取消.png");
            this.HKToolImageList.Images.SetKeyName(16, "审核.png");
            this.HKToolImageList.Images.SetKeyName(17, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(18, "统一货币类.ico");
            this.HKToolImageList.Images.SetKeyName(19, "锁定.ico");
            this.HKToolImageList.Images.SetKeyName(20, "调入.png");
            this.HKToolImageList.Images.SetKeyName(21, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(22, "变更.png");
            this.HKToolImageList.Images.SetKeyName(23, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(24, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(25, "分析.png");
            this.HKToolImageList.Images.SetKeyName(26, "设置.png");
            this.HKToolImageList.Images.SetKeyName(27, "属性.png");
            this.HKToolImageList.Images.SetKeyName(28, "是.png");
            this.HKToolImageList.Images.SetKeyName(29, "否.png");
            this.HKToolImageList.Images.SetKeyName(30, "作废.png");
            this.HKToolImageList.Images.SetKeyName(31, "终止.png");
            this.HKToolImageList.Images.SetKeyName(32, "预览.png");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "续签.png");
            this.HKToolImageList.Images.SetKeyName(35, "签回.png");
            this.HKToolImageList.Images.SetKeyName(36, "分析.png");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.splitContainer1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 167);
            this.pnlMaster.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMaster.Size = new System.Drawing.Size(1008, 563);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.panelControl11);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTop.Size = new System.Drawing.Size(1008, 105);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "商品属性";
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 201);
            this.layoutControlGroup4.Name = "layoutControlGroup1";
            this.layoutControlGroup4.Size = new System.Drawing.Size(878, 129);
            this.layoutControlGroup4.Text = "商品属性";
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.chkWay1);
            this.panelControl11.Controls.Add(this.textEdit1);
            this.panelControl11.Controls.Add(this.txtOrderBillNo);
            this.panelControl11.Controls.Add(this.popupLookUpEdit7);
            this.panelControl11.Controls.Add(this.simpleButton2);
            this.panelControl11.Controls.Add(this.lblpluLogisticsID);
            this.panelControl11.Controls.Add(this.pluLogisticsID);
            this.panelControl11.Controls.Add(this.pluWmsStatus);
            this.panelControl11.Controls.Add(this.popupLookUpEdit5);
            this.panelControl11.Controls.Add(this.dtePayEnd);
            this.panelControl11.Controls.Add(this.dtePayStr);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Controls.Add(this.pluStockID);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(1008, 105);
            this.panelControl11.TabIndex = 5;
            // 
            // chkWay1
            // 
            this.chkWay1.Location = new System.Drawing.Point(424, 74);
            this.chkWay1.Name = "chkWay1";
            this.chkWay1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkWay1.Properties.Appearance.Options.UseFont = true;
            this.chkWay1.Properties.Caption = "未产生快递单号";
            this.chkWay1.Size = new System.Drawing.Size(133, 19);
            this.chkWay1.TabIndex = 82;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(767, 81);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(230, 25);
            this.textEdit1.TabIndex = 20;
            this.textEdit1.Title = "条码";
            this.textEdit1.Value = "";
            this.textEdit1.Visible = false;
            // 
            // txtOrderBillNo
            // 
            this.txtOrderBillNo.Location = new System.Drawing.Point(28, 43);
            this.txtOrderBillNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtOrderBillNo.Name = "txtOrderBillNo";
            this.txtOrderBillNo.Size = new System.Drawing.Size(230, 25);
            this.txtOrderBillNo.TabIndex = 19;
            this.txtOrderBillNo.Title = "单号";
            this.txtOrderBillNo.Value = "";
            // 
            // popupLookUpEdit7
            // 
            this.popupLookUpEdit7.Location = new System.Drawing.Point(767, 110);
            this.popupLookUpEdit7.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.popupLookUpEdit7.Name = "popupLookUpEdit7";
            this.popupLookUpEdit7.Size = new System.Drawing.Size(230, 25);
            this.popupLookUpEdit7.TabIndex = 18;
            this.popupLookUpEdit7.Title = "货品条件";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(906, 15);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 20);
            this.simpleButton2.TabIndex = 17;
            this.simpleButton2.Text = "单据同步";
            this.simpleButton2.Visible = false;
            // 
            // lblpluLogisticsID
            // 
            this.lblpluLogisticsID.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblpluLogisticsID.Appearance.Options.UseForeColor = true;
            this.lblpluLogisticsID.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblpluLogisticsID.LineColor = System.Drawing.Color.Blue;
            this.lblpluLogisticsID.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lblpluLogisticsID.LineVisible = true;
            this.lblpluLogisticsID.Location = new System.Drawing.Point(11, 102);
            this.lblpluLogisticsID.Margin = new System.Windows.Forms.Padding(2);
            this.lblpluLogisticsID.Name = "lblpluLogisticsID";
            this.lblpluLogisticsID.Size = new System.Drawing.Size(99, 25);
            this.lblpluLogisticsID.TabIndex = 16;
            this.lblpluLogisticsID.Text = "统一修改物流公司";
            this.lblpluLogisticsID.Visible = false;
            // 
            // pluLogisticsID
            // 
            this.pluLogisticsID.Location = new System.Drawing.Point(303, 15);
            this.pluLogisticsID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluLogisticsID.Name = "pluLogisticsID";
            this.pluLogisticsID.Size = new System.Drawing.Size(230, 25);
            this.pluLogisticsID.TabIndex = 14;
            this.pluLogisticsID.Title = "物流公司";
            // 
            // pluWmsStatus
            // 
            this.pluWmsStatus.Location = new System.Drawing.Point(303, 43);
            this.pluWmsStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluWmsStatus.Name = "pluWmsStatus";
            this.pluWmsStatus.Size = new System.Drawing.Size(230, 25);
            this.pluWmsStatus.TabIndex = 14;
            this.pluWmsStatus.Title = "物流状态";
            // 
            // popupLookUpEdit5
            // 
            this.popupLookUpEdit5.Location = new System.Drawing.Point(774, 52);
            this.popupLookUpEdit5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.popupLookUpEdit5.Name = "popupLookUpEdit5";
            this.popupLookUpEdit5.Size = new System.Drawing.Size(230, 25);
            this.popupLookUpEdit5.TabIndex = 13;
            this.popupLookUpEdit5.Title = "店仓";
            this.popupLookUpEdit5.Visible = false;
            // 
            // dtePayEnd
            // 
            this.dtePayEnd.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayEnd.Location = new System.Drawing.Point(258, 73);
            this.dtePayEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dtePayEnd.Name = "dtePayEnd";
            this.dtePayEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dtePayEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayEnd.Size = new System.Drawing.Size(142, 21);
            this.dtePayEnd.TabIndex = 10;
            // 
            // dtePayStr
            // 
            this.dtePayStr.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayStr.Location = new System.Drawing.Point(110, 73);
            this.dtePayStr.Margin = new System.Windows.Forms.Padding(2);
            this.dtePayStr.Name = "dtePayStr";
            this.dtePayStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayStr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayStr.Size = new System.Drawing.Size(144, 21);
            this.dtePayStr.TabIndex = 11;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(58, 77);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 12);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "付款时间";
            // 
            // pluStockID
            // 
            this.pluStockID.Location = new System.Drawing.Point(28, 15);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.Size = new System.Drawing.Size(230, 25);
            this.pluStockID.TabIndex = 8;
            this.pluStockID.Title = "仓库";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdMaster);
            this.splitContainer1.Panel1.Controls.Add(this.panelControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 563);
            this.splitContainer1.SplitterDistance = 666;
            this.splitContainer1.TabIndex = 10;
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.grdMaster.Location = new System.Drawing.Point(0, 30);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.Margin = new System.Windows.Forms.Padding(2);
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemCheckEdit1});
            this.grdMaster.Size = new System.Drawing.Size(666, 533);
            this.grdMaster.TabIndex = 7;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcOrderBillNo,
            this.gvcLogisticsCode,
            this.gvcLogisticsName,
            this.gvcOrderBillStatus,
            this.gvcWaybillCode,
            this.gvcShortAddress,
            this.gvcPayTime,
            this.gvcCreateTime,
            this.gvcShopNick,
            this.gvcBuyerName,
            this.gvcMobile,
            this.gvcDetailAddress,
            this.gvcOutBillID,
            this.gvcCompanyID,
            this.gvcStockID,
            this.gvEDINo});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            this.gvMaster.ViewCaption = "工单明细";
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // gvcOrderBillNo
            // 
            this.gvcOrderBillNo.Caption = "订单号";
            this.gvcOrderBillNo.FieldName = "OrderBillNo";
            this.gvcOrderBillNo.Name = "gvcOrderBillNo";
            this.gvcOrderBillNo.Visible = true;
            this.gvcOrderBillNo.VisibleIndex = 1;
            // 
            // gvcLogisticsCode
            // 
            this.gvcLogisticsCode.Caption = "物流公司代码";
            this.gvcLogisticsCode.FieldName = "LogisticsCode";
            this.gvcLogisticsCode.Name = "gvcLogisticsCode";
            this.gvcLogisticsCode.Visible = true;
            this.gvcLogisticsCode.VisibleIndex = 2;
            // 
            // gvcLogisticsName
            // 
            this.gvcLogisticsName.Caption = "物流公司";
            this.gvcLogisticsName.FieldName = "LogisticsName";
            this.gvcLogisticsName.Name = "gvcLogisticsName";
            this.gvcLogisticsName.Visible = true;
            this.gvcLogisticsName.VisibleIndex = 3;
            // 
            // gvcOrderBillStatus
            // 
            this.gvcOrderBillStatus.Caption = "单据状态";
            this.gvcOrderBillStatus.FieldName = "OrderBillStatus";
            this.gvcOrderBillStatus.Name = "gvcOrderBillStatus";
            // 
            // gvcWaybillCode
            // 
            this.gvcWaybillCode.Caption = "运单号";
            this.gvcWaybillCode.FieldName = "WaybillCode";
            this.gvcWaybillCode.Name = "gvcWaybillCode";
            this.gvcWaybillCode.Visible = true;
            this.gvcWaybillCode.VisibleIndex = 5;
            // 
            // gvcPayTime
            // 
            this.gvcPayTime.Caption = "付款时间";
            this.gvcPayTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gvcPayTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcPayTime.FieldName = "PayTime";
            this.gvcPayTime.Name = "gvcPayTime";
            this.gvcPayTime.OptionsColumn.AllowEdit = false;
            this.gvcPayTime.Visible = true;
            this.gvcPayTime.VisibleIndex = 11;
            // 
            // gvcCreateTime
            // 
            this.gvcCreateTime.Caption = "下单时间";
            this.gvcCreateTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gvcCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcCreateTime.FieldName = "CreateTime";
            this.gvcCreateTime.Name = "gvcCreateTime";
            this.gvcCreateTime.OptionsColumn.AllowEdit = false;
            this.gvcCreateTime.Visible = true;
            this.gvcCreateTime.VisibleIndex = 10;
            // 
            // gvcShopNick
            // 
            this.gvcShopNick.Caption = "店铺";
            this.gvcShopNick.FieldName = "ShopNick";
            this.gvcShopNick.Name = "gvcShopNick";
            this.gvcShopNick.Visible = true;
            this.gvcShopNick.VisibleIndex = 4;
            // 
            // gvcBuyerName
            // 
            this.gvcBuyerName.Caption = "收件人";
            this.gvcBuyerName.FieldName = "BuyerName";
            this.gvcBuyerName.Name = "gvcBuyerName";
            this.gvcBuyerName.Visible = true;
            this.gvcBuyerName.VisibleIndex = 7;
            // 
            // gvcMobile
            // 
            this.gvcMobile.Caption = "收件人电话";
            this.gvcMobile.FieldName = "Mobile";
            this.gvcMobile.Name = "gvcMobile";
            this.gvcMobile.Visible = true;
            this.gvcMobile.VisibleIndex = 8;
            // 
            // gvcDetailAddress
            // 
            this.gvcDetailAddress.Caption = "收件人地址";
            this.gvcDetailAddress.FieldName = "DetailAddress";
            this.gvcDetailAddress.Name = "gvcDetailAddress";
            this.gvcDetailAddress.Visible = true;
            this.gvcDetailAddress.VisibleIndex = 9;
            // 
            // gvcOutBillID
            // 
            this.gvcOutBillID.Caption = "OutBillID";
            this.gvcOutBillID.FieldName = "OutBillID";
            this.gvcOutBillID.Name = "gvcOutBillID";
            // 
            // gvcCompanyID
            // 
            this.gvcCompanyID.Caption = "CompanyID";
            this.gvcCompanyID.FieldName = "CompanyID";
            this.gvcCompanyID.Name = "gvcCompanyID";
            // 
            // gvcStockID
            // 
            this.gvcStockID.Caption = "StockID";
            this.gvcStockID.FieldName = "StockID";
            this.gvcStockID.Name = "gvcStockID";
            // 
            // gvEDINo
            // 
            this.gvEDINo.Caption = "EDI订单号";
            this.gvEDINo.FieldName = "extTradeId";
            this.gvEDINo.Name = "gvEDINo";
            this.gvEDINo.Visible = true;
            this.gvEDINo.VisibleIndex = 12;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnMCancle);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.btnMAll);
            this.panelControl1.Controls.Add(this.popupLookUpEdit1);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.popupLookUpEdit4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(666, 30);
            this.panelControl1.TabIndex = 8;
            // 
            // btnMCancle
            // 
            this.btnMCancle.Location = new System.Drawing.Point(98, 4);
            this.btnMCancle.Name = "btnMCancle";
            this.btnMCancle.Size = new System.Drawing.Size(75, 23);
            this.btnMCancle.TabIndex = 84;
            this.btnMCancle.Text = "全消";
            this.btnMCancle.UseVisualStyleBackColor = true;
            this.btnMCancle.Click += new System.EventHandler(this.btnMCancle_Click);
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(767, 81);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(230, 25);
            this.textEdit2.TabIndex = 20;
            this.textEdit2.Title = "条码";
            this.textEdit2.Value = "";
            this.textEdit2.Visible = false;
            // 
            // btnMAll
            // 
            this.btnMAll.Location = new System.Drawing.Point(17, 4);
            this.btnMAll.Name = "btnMAll";
            this.btnMAll.Size = new System.Drawing.Size(75, 23);
            this.btnMAll.TabIndex = 83;
            this.btnMAll.Text = "全选";
            this.btnMAll.UseVisualStyleBackColor = true;
            this.btnMAll.Click += new System.EventHandler(this.btnMAll_Click);
            // 
            // popupLookUpEdit1
            // 
            this.popupLookUpEdit1.Location = new System.Drawing.Point(767, 110);
            this.popupLookUpEdit1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.popupLookUpEdit1.Name = "popupLookUpEdit1";
            this.popupLookUpEdit1.Size = new System.Drawing.Size(230, 25);
            this.popupLookUpEdit1.TabIndex = 18;
            this.popupLookUpEdit1.Title = "货品条件";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(906, 15);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 20);
            this.simpleButton1.TabIndex = 17;
            this.simpleButton1.Text = "单据同步";
            this.simpleButton1.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineColor = System.Drawing.Color.Blue;
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(11, 102);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(99, 25);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "统一修改物流公司";
            this.labelControl1.Visible = false;
            // 
            // popupLookUpEdit4
            // 
            this.popupLookUpEdit4.Location = new System.Drawing.Point(774, 52);
            this.popupLookUpEdit4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.popupLookUpEdit4.Name = "popupLookUpEdit4";
            this.popupLookUpEdit4.Size = new System.Drawing.Size(230, 25);
            this.popupLookUpEdit4.TabIndex = 13;
            this.popupLookUpEdit4.Title = "店仓";
            this.popupLookUpEdit4.Visible = false;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(2);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3});
            this.grdDetail.Size = new System.Drawing.Size(338, 563);
            this.grdDetail.TabIndex = 10;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcMaterialName,
            this.gvcSizeName,
            this.gvcQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.ViewCaption = "工单明细";
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            // 
            // gvcMaterialName
            // 
            this.gvcMaterialName.Caption = "货号名称";
            this.gvcMaterialName.FieldName = "MaterialName";
            this.gvcMaterialName.Name = "gvcMaterialName";
            this.gvcMaterialName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialName.Visible = true;
            this.gvcMaterialName.VisibleIndex = 1;
            this.gvcMaterialName.Width = 80;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            this.gvcSizeName.Width = 80;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            this.gvcQty.Width = 80;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            // 
            // gvcShortAddress
            // 
            this.gvcShortAddress.Caption = "三段码";
            this.gvcShortAddress.FieldName = "ShortAddress";
            this.gvcShortAddress.Name = "gvcShortAddress";
            this.gvcShortAddress.Visible = true;
            this.gvcShortAddress.VisibleIndex = 6;
            // 
            // OrderBillManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OrderBillManage";
            this.Text = "订单池管理";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWay1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.DateEdit dtePayEnd;
        private DevExpress.XtraEditors.DateEdit dtePayStr;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private FrmEWMS.UC.PopupLookUpEdit pluStockID;
        private FrmEWMS.UC.PopupLookUpEdit pluWmsStatus;
        private FrmEWMS.UC.PopupLookUpEdit popupLookUpEdit5;
        private DevExpress.XtraEditors.LabelControl lblpluLogisticsID;
        private FrmEWMS.UC.PopupLookUpEdit popupLookUpEdit7;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private FrmEWMS.UC.PopupLookUpEdit pluLogisticsID;
        private FrmEWMS.UC.TextEdit textEdit1;
        private FrmEWMS.UC.TextEdit txtOrderBillNo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOrderBillNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcLogisticsName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcShopNick;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBuyerName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMobile;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDetailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPayTime;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOrderBillStatus;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaybillCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcLogisticsCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutBillID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCompanyID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockID;
        private DevExpress.XtraEditors.CheckEdit chkWay1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private FrmEWMS.UC.TextEdit textEdit2;
        private FrmEWMS.UC.PopupLookUpEdit popupLookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private FrmEWMS.UC.PopupLookUpEdit popupLookUpEdit4;
        private System.Windows.Forms.Button btnMCancle;
        private System.Windows.Forms.Button btnMAll;
        private DevExpress.XtraGrid.Columns.GridColumn gvEDINo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcShortAddress;
    }
}
