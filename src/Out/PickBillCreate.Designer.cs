namespace FrmEWMS.Out
{
    partial class PickBillCreate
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.chkIsGetWayCodeAuto = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintOutBill = new DevExpress.XtraEditors.CheckEdit();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveModel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateBill = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.P6 = new DevExpress.XtraEditors.PanelControl();
            this.txtSKUCode = new FrmEWMS.UC.TextEdit();
            this.txtBillNo = new FrmEWMS.UC.TextEdit();
            this.pluMaterialID = new FrmEWMS.UC.PopupLookUpEdit();
            this.IsChkAll = new DevExpress.XtraEditors.CheckEdit();
            this.pluLogisticsID = new FrmEWMS.UC.PopupLookUpEdit();
            this.dtePayEnd = new DevExpress.XtraEditors.DateEdit();
            this.pluShopID = new FrmEWMS.UC.PopupLookUpEdit();
            this.dtePayStr = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.P4 = new DevExpress.XtraEditors.PanelControl();
            this.txtMulBillQty = new FrmEWMS.UC.TextEdit();
            this.P3 = new DevExpress.XtraEditors.PanelControl();
            this.txtSingleBillQty = new FrmEWMS.UC.TextEdit();
            this.P2 = new DevExpress.XtraEditors.PanelControl();
            this.pluHotSubareaID = new FrmEWMS.UC.PopupLookUpEdit();
            this.txtHotStorer = new FrmEWMS.UC.TextEdit();
            this.txtHotSKUCode = new FrmEWMS.UC.TextEdit();
            this.txtHotSKUQty = new FrmEWMS.UC.TextEdit();
            this.P1 = new DevExpress.XtraEditors.PanelControl();
            this.pluTempID = new FrmEWMS.UC.PopupLookUpEdit();
            this.chkSingle = new DevExpress.XtraEditors.CheckEdit();
            this.chkHot = new DevExpress.XtraEditors.CheckEdit();
            this.chkMul = new DevExpress.XtraEditors.CheckEdit();
            this.P5 = new DevExpress.XtraEditors.PanelControl();
            this.txtStorer = new FrmEWMS.UC.TextEdit();
            this.pluSubareaID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluStockID = new FrmEWMS.UC.PopupLookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTitle = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgBP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBP = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDanPin = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDanPin = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemark = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgShop = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciShop = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDuoJian = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDuoPin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciWMSStock = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.grdMul = new DevExpress.XtraGrid.GridControl();
            this.gvMul = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcChk3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gvcMPickBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMBillQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdSingle = new DevExpress.XtraGrid.GridControl();
            this.gvSingle = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcChk2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gvcSPickBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSBillQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdHot = new DevExpress.XtraGrid.GridControl();
            this.gvHot = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcChk1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gvcPickBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.txtWave = new FrmEWMS.UC.TextEdit();
            this.btnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnter = new DevExpress.XtraEditors.SimpleButton();
            this.txtOK = new FrmEWMS.UC.TextEdit();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcDPickBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOrderBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.grdNoOrder = new DevExpress.XtraGrid.GridControl();
            this.gvNoOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grvOrderBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvQtys = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsGetWayCodeAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOutBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P6)).BeginInit();
            this.P6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IsChkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P4)).BeginInit();
            this.P4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P3)).BeginInit();
            this.P3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P2)).BeginInit();
            this.P2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P1)).BeginInit();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMul.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P5)).BeginInit();
            this.P5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDanPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDanPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgShop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDuoJian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDuoPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWMSStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNoOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNoOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.panelControl10);
            this.lcMain.Controls.Add(this.panelControl9);
            this.lcMain.Controls.Add(this.P6);
            this.lcMain.Controls.Add(this.P4);
            this.lcMain.Controls.Add(this.P3);
            this.lcMain.Controls.Add(this.P2);
            this.lcMain.Controls.Add(this.P1);
            this.lcMain.Controls.Add(this.P5);
            this.lcMain.Controls.Add(this.labelControl3);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lcMain.Name = "lcMain";
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(1206, 926);
            this.lcMain.TabIndex = 0;
            this.lcMain.Text = "layoutControl1";
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.chkIsGetWayCodeAuto);
            this.panelControl10.Controls.Add(this.chkPrintOutBill);
            this.panelControl10.Controls.Add(this.lblMsg);
            this.panelControl10.Controls.Add(this.btnSaveModel);
            this.panelControl10.Controls.Add(this.btnCreateBill);
            this.panelControl10.Location = new System.Drawing.Point(19, 682);
            this.panelControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(912, 50);
            this.panelControl10.TabIndex = 221;
            // 
            // chkIsGetWayCodeAuto
            // 
            this.chkIsGetWayCodeAuto.EditValue = true;
            this.chkIsGetWayCodeAuto.Location = new System.Drawing.Point(165, 15);
            this.chkIsGetWayCodeAuto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkIsGetWayCodeAuto.Name = "chkIsGetWayCodeAuto";
            this.chkIsGetWayCodeAuto.Properties.Caption = "是否自动获取快递单号";
            this.chkIsGetWayCodeAuto.Size = new System.Drawing.Size(195, 23);
            this.chkIsGetWayCodeAuto.TabIndex = 9;
            // 
            // chkPrintOutBill
            // 
            this.chkPrintOutBill.EditValue = true;
            this.chkPrintOutBill.Location = new System.Drawing.Point(366, 15);
            this.chkPrintOutBill.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkPrintOutBill.Name = "chkPrintOutBill";
            this.chkPrintOutBill.Properties.Caption = "单件/爆款是否打印出货单";
            this.chkPrintOutBill.Size = new System.Drawing.Size(218, 23);
            this.chkPrintOutBill.TabIndex = 7;
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(18, 17);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 18);
            this.lblMsg.TabIndex = 2;
            // 
            // btnSaveModel
            // 
            this.btnSaveModel.Location = new System.Drawing.Point(590, 14);
            this.btnSaveModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveModel.Name = "btnSaveModel";
            this.btnSaveModel.Size = new System.Drawing.Size(113, 25);
            this.btnSaveModel.TabIndex = 1;
            this.btnSaveModel.Text = "保存条件模版";
            this.btnSaveModel.Click += new System.EventHandler(this.btnSaveModel_Click);
            // 
            // btnCreateBill
            // 
            this.btnCreateBill.Location = new System.Drawing.Point(744, 14);
            this.btnCreateBill.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCreateBill.Name = "btnCreateBill";
            this.btnCreateBill.Size = new System.Drawing.Size(104, 25);
            this.btnCreateBill.TabIndex = 0;
            this.btnCreateBill.Text = "制作拣货工单";
            this.btnCreateBill.Click += new System.EventHandler(this.btnCreateBill_Click);
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.labelControl4);
            this.panelControl9.Location = new System.Drawing.Point(19, 732);
            this.panelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(912, 175);
            this.panelControl9.TabIndex = 220;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(2, 2);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(908, 171);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "爆款工单\r\n 只包含同一种SKU的订单，订单的商品数量可以是一件或多件。只有同一个SKU的商品数量达到设定的数量才会形成爆款拣货工单。\r\n单件工单\r\n 订单商品数量只有一件的订单，设定的订单数是指每张拣货工单包含的订单数量。\r\n多件订单" +
    "\r\n 订单商品数量大于一件的订单，设定的订单数是指每张拣货工单包含的订单数量。";
            // 
            // P6
            // 
            this.P6.Controls.Add(this.txtSKUCode);
            this.P6.Controls.Add(this.txtBillNo);
            this.P6.Controls.Add(this.pluMaterialID);
            this.P6.Controls.Add(this.IsChkAll);
            this.P6.Controls.Add(this.pluLogisticsID);
            this.P6.Controls.Add(this.dtePayEnd);
            this.P6.Controls.Add(this.pluShopID);
            this.P6.Controls.Add(this.dtePayStr);
            this.P6.Controls.Add(this.labelControl2);
            this.P6.Location = new System.Drawing.Point(20, 501);
            this.P6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(910, 180);
            this.P6.TabIndex = 218;
            // 
            // txtSKUCode
            // 
            this.txtSKUCode.Location = new System.Drawing.Point(12, 132);
            this.txtSKUCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSKUCode.Name = "txtSKUCode";
            this.txtSKUCode.Size = new System.Drawing.Size(307, 31);
            this.txtSKUCode.TabIndex = 6;
            this.txtSKUCode.Title = "指定SKU";
            this.txtSKUCode.Value = "";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(12, 95);
            this.txtBillNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(307, 31);
            this.txtBillNo.TabIndex = 6;
            this.txtBillNo.Title = "指定单号";
            this.txtBillNo.Value = "";
            // 
            // pluMaterialID
            // 
            this.pluMaterialID.Location = new System.Drawing.Point(388, 132);
            this.pluMaterialID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluMaterialID.Name = "pluMaterialID";
            this.pluMaterialID.Size = new System.Drawing.Size(307, 31);
            this.pluMaterialID.TabIndex = 3;
            this.pluMaterialID.Title = "货品条件";
            // 
            // IsChkAll
            // 
            this.IsChkAll.EditValue = true;
            this.IsChkAll.Location = new System.Drawing.Point(420, 18);
            this.IsChkAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.IsChkAll.Name = "IsChkAll";
            this.IsChkAll.Properties.Caption = "全部";
            this.IsChkAll.Size = new System.Drawing.Size(83, 23);
            this.IsChkAll.TabIndex = 6;
            // 
            // pluLogisticsID
            // 
            this.pluLogisticsID.Location = new System.Drawing.Point(388, 55);
            this.pluLogisticsID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluLogisticsID.Name = "pluLogisticsID";
            this.pluLogisticsID.Size = new System.Drawing.Size(307, 31);
            this.pluLogisticsID.TabIndex = 3;
            this.pluLogisticsID.Title = "物流公司";
            // 
            // dtePayEnd
            // 
            this.dtePayEnd.EditValue = new System.DateTime(2017, 11, 7, 9, 28, 44, 0);
            this.dtePayEnd.Location = new System.Drawing.Point(267, 18);
            this.dtePayEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtePayEnd.Name = "dtePayEnd";
            this.dtePayEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dtePayEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayEnd.Size = new System.Drawing.Size(147, 25);
            this.dtePayEnd.TabIndex = 3;
            // 
            // pluShopID
            // 
            this.pluShopID.Location = new System.Drawing.Point(12, 58);
            this.pluShopID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluShopID.Name = "pluShopID";
            this.pluShopID.Size = new System.Drawing.Size(307, 31);
            this.pluShopID.TabIndex = 2;
            this.pluShopID.Title = "店仓";
            // 
            // dtePayStr
            // 
            this.dtePayStr.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayStr.Location = new System.Drawing.Point(120, 18);
            this.dtePayStr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtePayStr.Name = "dtePayStr";
            this.dtePayStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayStr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayStr.Size = new System.Drawing.Size(147, 25);
            this.dtePayStr.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(52, 20);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 18);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "付款时间";
            // 
            // P4
            // 
            this.P4.Controls.Add(this.txtMulBillQty);
            this.P4.Location = new System.Drawing.Point(20, 295);
            this.P4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(910, 52);
            this.P4.TabIndex = 217;
            // 
            // txtMulBillQty
            // 
            this.txtMulBillQty.Location = new System.Drawing.Point(12, 9);
            this.txtMulBillQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMulBillQty.Name = "txtMulBillQty";
            this.txtMulBillQty.Size = new System.Drawing.Size(307, 31);
            this.txtMulBillQty.TabIndex = 5;
            this.txtMulBillQty.Title = "订单数";
            this.txtMulBillQty.Value = "30";
            // 
            // P3
            // 
            this.P3.Controls.Add(this.txtSingleBillQty);
            this.P3.Location = new System.Drawing.Point(20, 216);
            this.P3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(910, 52);
            this.P3.TabIndex = 216;
            // 
            // txtSingleBillQty
            // 
            this.txtSingleBillQty.Location = new System.Drawing.Point(12, 9);
            this.txtSingleBillQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSingleBillQty.Name = "txtSingleBillQty";
            this.txtSingleBillQty.Size = new System.Drawing.Size(307, 31);
            this.txtSingleBillQty.TabIndex = 4;
            this.txtSingleBillQty.Title = "订单数";
            this.txtSingleBillQty.Value = "50";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pluHotSubareaID);
            this.P2.Controls.Add(this.txtHotStorer);
            this.P2.Controls.Add(this.txtHotSKUCode);
            this.P2.Controls.Add(this.txtHotSKUQty);
            this.P2.Location = new System.Drawing.Point(20, 99);
            this.P2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(910, 90);
            this.P2.TabIndex = 215;
            // 
            // pluHotSubareaID
            // 
            this.pluHotSubareaID.Location = new System.Drawing.Point(388, 9);
            this.pluHotSubareaID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluHotSubareaID.Name = "pluHotSubareaID";
            this.pluHotSubareaID.Size = new System.Drawing.Size(307, 31);
            this.pluHotSubareaID.TabIndex = 8;
            this.pluHotSubareaID.Title = "指定拣货分区";
            // 
            // txtHotStorer
            // 
            this.txtHotStorer.Location = new System.Drawing.Point(388, 46);
            this.txtHotStorer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtHotStorer.Name = "txtHotStorer";
            this.txtHotStorer.Size = new System.Drawing.Size(307, 31);
            this.txtHotStorer.TabIndex = 5;
            this.txtHotStorer.Title = "指定拣货储位";
            this.txtHotStorer.Value = "";
            // 
            // txtHotSKUCode
            // 
            this.txtHotSKUCode.Location = new System.Drawing.Point(12, 46);
            this.txtHotSKUCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtHotSKUCode.Name = "txtHotSKUCode";
            this.txtHotSKUCode.Size = new System.Drawing.Size(307, 31);
            this.txtHotSKUCode.TabIndex = 5;
            this.txtHotSKUCode.Title = "指定SKU";
            this.txtHotSKUCode.Value = "";
            // 
            // txtHotSKUQty
            // 
            this.txtHotSKUQty.Location = new System.Drawing.Point(12, 9);
            this.txtHotSKUQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtHotSKUQty.Name = "txtHotSKUQty";
            this.txtHotSKUQty.Size = new System.Drawing.Size(307, 31);
            this.txtHotSKUQty.TabIndex = 4;
            this.txtHotSKUQty.Title = "SKU数量 >=";
            this.txtHotSKUQty.Value = "20";
            // 
            // P1
            // 
            this.P1.Controls.Add(this.pluTempID);
            this.P1.Controls.Add(this.chkSingle);
            this.P1.Controls.Add(this.chkHot);
            this.P1.Controls.Add(this.chkMul);
            this.P1.Location = new System.Drawing.Point(20, 20);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(910, 52);
            this.P1.TabIndex = 214;
            // 
            // pluTempID
            // 
            this.pluTempID.Location = new System.Drawing.Point(592, 8);
            this.pluTempID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluTempID.Name = "pluTempID";
            this.pluTempID.Size = new System.Drawing.Size(307, 31);
            this.pluTempID.TabIndex = 14;
            this.pluTempID.Title = "条件模版";
            // 
            // chkSingle
            // 
            this.chkSingle.EditValue = true;
            this.chkSingle.Location = new System.Drawing.Point(111, 11);
            this.chkSingle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSingle.Name = "chkSingle";
            this.chkSingle.Properties.Caption = "单件工单";
            this.chkSingle.Size = new System.Drawing.Size(91, 23);
            this.chkSingle.TabIndex = 8;
            this.chkSingle.CheckedChanged += new System.EventHandler(this.chkSingle_CheckedChanged);
            // 
            // chkHot
            // 
            this.chkHot.EditValue = true;
            this.chkHot.Location = new System.Drawing.Point(15, 11);
            this.chkHot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkHot.Name = "chkHot";
            this.chkHot.Properties.Caption = "爆款工单";
            this.chkHot.Size = new System.Drawing.Size(91, 23);
            this.chkHot.TabIndex = 5;
            this.chkHot.CheckedChanged += new System.EventHandler(this.chkHot_CheckedChanged);
            // 
            // chkMul
            // 
            this.chkMul.EditValue = true;
            this.chkMul.Location = new System.Drawing.Point(207, 11);
            this.chkMul.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkMul.Name = "chkMul";
            this.chkMul.Properties.Caption = "多件工单";
            this.chkMul.Size = new System.Drawing.Size(91, 23);
            this.chkMul.TabIndex = 6;
            this.chkMul.CheckedChanged += new System.EventHandler(this.chkMul_CheckedChanged);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.txtStorer);
            this.P5.Controls.Add(this.pluSubareaID);
            this.P5.Controls.Add(this.pluStockID);
            this.P5.Location = new System.Drawing.Point(20, 374);
            this.P5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(910, 100);
            this.P5.TabIndex = 213;
            // 
            // txtStorer
            // 
            this.txtStorer.Location = new System.Drawing.Point(388, 56);
            this.txtStorer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtStorer.Name = "txtStorer";
            this.txtStorer.Size = new System.Drawing.Size(307, 31);
            this.txtStorer.TabIndex = 9;
            this.txtStorer.Title = "指定拣货储位";
            this.txtStorer.Value = "";
            // 
            // pluSubareaID
            // 
            this.pluSubareaID.Location = new System.Drawing.Point(12, 56);
            this.pluSubareaID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluSubareaID.Name = "pluSubareaID";
            this.pluSubareaID.Size = new System.Drawing.Size(307, 31);
            this.pluSubareaID.TabIndex = 7;
            this.pluSubareaID.Title = "指定拣货分区";
            // 
            // pluStockID
            // 
            this.pluStockID.Location = new System.Drawing.Point(12, 19);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.Size = new System.Drawing.Size(307, 31);
            this.pluStockID.TabIndex = 8;
            this.pluStockID.Title = "仓储仓库";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(931, 19);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(256, 18);
            this.labelControl3.StyleController = this.lcMain;
            this.labelControl3.TabIndex = 9;
            // 
            // lcgMain
            // 
            this.lcgMain.CustomizationFormText = "layoutControlGroup1";
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRight,
            this.lcgTitle,
            this.lcgBP,
            this.lcgDanPin,
            this.lciRemark,
            this.lciButton,
            this.lcgShop,
            this.lcgDuoJian,
            this.layoutControlGroup1});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Size = new System.Drawing.Size(1206, 926);
            this.lcgMain.Spacing = new DevExpress.XtraLayout.Utils.Padding(9, 9, 9, 9);
            this.lcgMain.Text = "Root";
            this.lcgMain.TextVisible = false;
            // 
            // lciRight
            // 
            this.lciRight.Control = this.labelControl3;
            this.lciRight.CustomizationFormText = "layoutControlItem8";
            this.lciRight.Location = new System.Drawing.Point(912, 0);
            this.lciRight.Name = "lciRight";
            this.lciRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciRight.Size = new System.Drawing.Size(256, 888);
            this.lciRight.Text = "lciRight";
            this.lciRight.TextSize = new System.Drawing.Size(0, 0);
            this.lciRight.TextToControlDistance = 0;
            this.lciRight.TextVisible = false;
            // 
            // lcgTitle
            // 
            this.lcgTitle.AllowCustomizeChildren = false;
            this.lcgTitle.CustomizationFormText = "条件";
            this.lcgTitle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTitle});
            this.lcgTitle.Location = new System.Drawing.Point(0, 0);
            this.lcgTitle.Name = "lcgTitle";
            this.lcgTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgTitle.Size = new System.Drawing.Size(912, 54);
            this.lcgTitle.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgTitle.Text = "条件";
            this.lcgTitle.TextVisible = false;
            // 
            // lciTitle
            // 
            this.lciTitle.Control = this.P1;
            this.lciTitle.CustomizationFormText = "layoutControlItem26";
            this.lciTitle.Location = new System.Drawing.Point(0, 0);
            this.lciTitle.MaxSize = new System.Drawing.Size(910, 52);
            this.lciTitle.MinSize = new System.Drawing.Size(910, 52);
            this.lciTitle.Name = "lciTitle";
            this.lciTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciTitle.Size = new System.Drawing.Size(910, 52);
            this.lciTitle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciTitle.Text = "lciTitle";
            this.lciTitle.TextSize = new System.Drawing.Size(0, 0);
            this.lciTitle.TextToControlDistance = 0;
            this.lciTitle.TextVisible = false;
            // 
            // lcgBP
            // 
            this.lcgBP.CustomizationFormText = "爆品工单配置";
            this.lcgBP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBP});
            this.lcgBP.Location = new System.Drawing.Point(0, 54);
            this.lcgBP.Name = "lcgBP";
            this.lcgBP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgBP.Size = new System.Drawing.Size(912, 117);
            this.lcgBP.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgBP.Text = "爆款工单配置";
            // 
            // lciBP
            // 
            this.lciBP.Control = this.P2;
            this.lciBP.CustomizationFormText = "layoutControlItem5";
            this.lciBP.Location = new System.Drawing.Point(0, 0);
            this.lciBP.MaxSize = new System.Drawing.Size(0, 90);
            this.lciBP.MinSize = new System.Drawing.Size(900, 90);
            this.lciBP.Name = "lciBP";
            this.lciBP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciBP.Size = new System.Drawing.Size(910, 90);
            this.lciBP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBP.Text = "lciBP";
            this.lciBP.TextSize = new System.Drawing.Size(0, 0);
            this.lciBP.TextToControlDistance = 0;
            this.lciBP.TextVisible = false;
            // 
            // lcgDanPin
            // 
            this.lcgDanPin.CustomizationFormText = "layoutControlGroup5";
            this.lcgDanPin.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDanPin});
            this.lcgDanPin.Location = new System.Drawing.Point(0, 171);
            this.lcgDanPin.Name = "lcgDanPin";
            this.lcgDanPin.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDanPin.Size = new System.Drawing.Size(912, 79);
            this.lcgDanPin.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDanPin.Text = "单件工单配置";
            // 
            // lciDanPin
            // 
            this.lciDanPin.Control = this.P3;
            this.lciDanPin.CustomizationFormText = "layoutControlItem6";
            this.lciDanPin.Location = new System.Drawing.Point(0, 0);
            this.lciDanPin.MaxSize = new System.Drawing.Size(0, 52);
            this.lciDanPin.MinSize = new System.Drawing.Size(104, 52);
            this.lciDanPin.Name = "lciDanPin";
            this.lciDanPin.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciDanPin.Size = new System.Drawing.Size(910, 52);
            this.lciDanPin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDanPin.Text = "lciDanPin";
            this.lciDanPin.TextSize = new System.Drawing.Size(0, 0);
            this.lciDanPin.TextToControlDistance = 0;
            this.lciDanPin.TextVisible = false;
            // 
            // lciRemark
            // 
            this.lciRemark.Control = this.panelControl9;
            this.lciRemark.CustomizationFormText = "lciBottom";
            this.lciRemark.Location = new System.Drawing.Point(0, 713);
            this.lciRemark.Name = "lciRemark";
            this.lciRemark.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciRemark.Size = new System.Drawing.Size(912, 175);
            this.lciRemark.Text = "lciRemark";
            this.lciRemark.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemark.TextToControlDistance = 0;
            this.lciRemark.TextVisible = false;
            // 
            // lciButton
            // 
            this.lciButton.Control = this.panelControl10;
            this.lciButton.CustomizationFormText = "layoutControlItem1";
            this.lciButton.Location = new System.Drawing.Point(0, 663);
            this.lciButton.MaxSize = new System.Drawing.Size(0, 50);
            this.lciButton.MinSize = new System.Drawing.Size(231, 50);
            this.lciButton.Name = "lciButton";
            this.lciButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciButton.Size = new System.Drawing.Size(912, 50);
            this.lciButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciButton.Text = "lciButton";
            this.lciButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciButton.TextToControlDistance = 0;
            this.lciButton.TextVisible = false;
            // 
            // lcgShop
            // 
            this.lcgShop.CustomizationFormText = "取单条件";
            this.lcgShop.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciShop});
            this.lcgShop.Location = new System.Drawing.Point(0, 456);
            this.lcgShop.Name = "lcgShop";
            this.lcgShop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgShop.Size = new System.Drawing.Size(912, 207);
            this.lcgShop.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgShop.Text = "取单条件";
            // 
            // lciShop
            // 
            this.lciShop.Control = this.P6;
            this.lciShop.CustomizationFormText = "layoutControlItem2";
            this.lciShop.Location = new System.Drawing.Point(0, 0);
            this.lciShop.MaxSize = new System.Drawing.Size(0, 180);
            this.lciShop.MinSize = new System.Drawing.Size(104, 180);
            this.lciShop.Name = "lciShop";
            this.lciShop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciShop.Size = new System.Drawing.Size(910, 180);
            this.lciShop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciShop.Text = "lciShop";
            this.lciShop.TextSize = new System.Drawing.Size(0, 0);
            this.lciShop.TextToControlDistance = 0;
            this.lciShop.TextVisible = false;
            // 
            // lcgDuoJian
            // 
            this.lcgDuoJian.CustomizationFormText = "多件工单";
            this.lcgDuoJian.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDuoPin});
            this.lcgDuoJian.Location = new System.Drawing.Point(0, 250);
            this.lcgDuoJian.Name = "lcgDuoJian";
            this.lcgDuoJian.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDuoJian.Size = new System.Drawing.Size(912, 79);
            this.lcgDuoJian.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDuoJian.Text = "多件工单配置";
            // 
            // lciDuoPin
            // 
            this.lciDuoPin.Control = this.P4;
            this.lciDuoPin.CustomizationFormText = "layoutControlItem9";
            this.lciDuoPin.Location = new System.Drawing.Point(0, 0);
            this.lciDuoPin.MaxSize = new System.Drawing.Size(0, 52);
            this.lciDuoPin.MinSize = new System.Drawing.Size(104, 52);
            this.lciDuoPin.Name = "lciDuoPin";
            this.lciDuoPin.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciDuoPin.Size = new System.Drawing.Size(910, 52);
            this.lciDuoPin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDuoPin.Text = "lciDuoPin";
            this.lciDuoPin.TextSize = new System.Drawing.Size(0, 0);
            this.lciDuoPin.TextToControlDistance = 0;
            this.lciDuoPin.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "储位条件";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciWMSStock});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 329);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(912, 127);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "储位条件";
            // 
            // lciWMSStock
            // 
            this.lciWMSStock.Control = this.P5;
            this.lciWMSStock.CustomizationFormText = "layoutControlItem4";
            this.lciWMSStock.Location = new System.Drawing.Point(0, 0);
            this.lciWMSStock.MaxSize = new System.Drawing.Size(0, 100);
            this.lciWMSStock.MinSize = new System.Drawing.Size(104, 100);
            this.lciWMSStock.Name = "lciWMSStock";
            this.lciWMSStock.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciWMSStock.Size = new System.Drawing.Size(910, 100);
            this.lciWMSStock.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciWMSStock.Text = "lciWMSStock";
            this.lciWMSStock.TextSize = new System.Drawing.Size(0, 0);
            this.lciWMSStock.TextToControlDistance = 0;
            this.lciWMSStock.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "商品属性";
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 201);
            this.layoutControlGroup4.Name = "layoutControlGroup1";
            this.layoutControlGroup4.Size = new System.Drawing.Size(878, 129);
            this.layoutControlGroup4.Text = "商品属性";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1213, 960);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.lcMain);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1206, 926);
            this.xtraTabPage1.Text = "制作拣货工单";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1206, 926);
            this.xtraTabPage2.Text = "工单制作结果";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1170, 926);
            this.splitContainerControl1.SplitterPosition = 521;
            this.splitContainerControl1.TabIndex = 5;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.grdMul);
            this.panelControl3.Controls.Add(this.grdSingle);
            this.panelControl3.Controls.Add(this.grdHot);
            this.panelControl3.Controls.Add(this.panelControl11);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1170, 521);
            this.panelControl3.TabIndex = 5;
            // 
            // grdMul
            // 
            this.grdMul.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdMul.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdMul.Location = new System.Drawing.Point(780, 63);
            this.grdMul.MainView = this.gvMul;
            this.grdMul.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdMul.Name = "grdMul";
            this.grdMul.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3});
            this.grdMul.Size = new System.Drawing.Size(389, 456);
            this.grdMul.TabIndex = 2;
            this.grdMul.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMul});
            // 
            // gvMul
            // 
            this.gvMul.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcChk3,
            this.gvcMPickBillNo,
            this.gvcMBillQty,
            this.gvcMQty});
            this.gvMul.GridControl = this.grdMul;
            this.gvMul.Name = "gvMul";
            this.gvMul.OptionsView.ShowGroupPanel = false;
            this.gvMul.OptionsView.ShowViewCaption = true;
            this.gvMul.ViewCaption = "多件工单";
            // 
            // gvcChk3
            // 
            this.gvcChk3.Caption = "选择";
            this.gvcChk3.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gvcChk3.FieldName = "Flag";
            this.gvcChk3.Name = "gvcChk3";
            this.gvcChk3.Visible = true;
            this.gvcChk3.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.ValueChecked = "1";
            this.repositoryItemCheckEdit3.ValueUnchecked = "0";
            // 
            // gvcMPickBillNo
            // 
            this.gvcMPickBillNo.Caption = "工单号";
            this.gvcMPickBillNo.FieldName = "PickBillNo";
            this.gvcMPickBillNo.Name = "gvcMPickBillNo";
            this.gvcMPickBillNo.OptionsColumn.AllowEdit = false;
            this.gvcMPickBillNo.Visible = true;
            this.gvcMPickBillNo.VisibleIndex = 1;
            // 
            // gvcMBillQty
            // 
            this.gvcMBillQty.Caption = "订单数";
            this.gvcMBillQty.FieldName = "BillQty";
            this.gvcMBillQty.Name = "gvcMBillQty";
            this.gvcMBillQty.OptionsColumn.AllowEdit = false;
            this.gvcMBillQty.Visible = true;
            this.gvcMBillQty.VisibleIndex = 2;
            // 
            // gvcMQty
            // 
            this.gvcMQty.Caption = "货品数量";
            this.gvcMQty.FieldName = "Qty";
            this.gvcMQty.Name = "gvcMQty";
            this.gvcMQty.OptionsColumn.AllowEdit = false;
            this.gvcMQty.Visible = true;
            this.gvcMQty.VisibleIndex = 3;
            // 
            // grdSingle
            // 
            this.grdSingle.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdSingle.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdSingle.Location = new System.Drawing.Point(391, 63);
            this.grdSingle.MainView = this.gvSingle;
            this.grdSingle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdSingle.Name = "grdSingle";
            this.grdSingle.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.grdSingle.Size = new System.Drawing.Size(389, 456);
            this.grdSingle.TabIndex = 1;
            this.grdSingle.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSingle});
            // 
            // gvSingle
            // 
            this.gvSingle.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcChk2,
            this.gvcSPickBillNo,
            this.gvcSBillQty,
            this.gvcSQty});
            this.gvSingle.GridControl = this.grdSingle;
            this.gvSingle.Name = "gvSingle";
            this.gvSingle.OptionsView.ShowGroupPanel = false;
            this.gvSingle.OptionsView.ShowViewCaption = true;
            this.gvSingle.ViewCaption = "单件工单";
            // 
            // gvcChk2
            // 
            this.gvcChk2.Caption = "选择";
            this.gvcChk2.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gvcChk2.FieldName = "Flag";
            this.gvcChk2.Name = "gvcChk2";
            this.gvcChk2.Visible = true;
            this.gvcChk2.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.ValueChecked = "1";
            this.repositoryItemCheckEdit2.ValueUnchecked = "0";
            // 
            // gvcSPickBillNo
            // 
            this.gvcSPickBillNo.Caption = "工单号";
            this.gvcSPickBillNo.FieldName = "PickBillNo";
            this.gvcSPickBillNo.Name = "gvcSPickBillNo";
            this.gvcSPickBillNo.OptionsColumn.AllowEdit = false;
            this.gvcSPickBillNo.Visible = true;
            this.gvcSPickBillNo.VisibleIndex = 1;
            // 
            // gvcSBillQty
            // 
            this.gvcSBillQty.Caption = "订单数";
            this.gvcSBillQty.FieldName = "BillQty";
            this.gvcSBillQty.Name = "gvcSBillQty";
            this.gvcSBillQty.OptionsColumn.AllowEdit = false;
            this.gvcSBillQty.Visible = true;
            this.gvcSBillQty.VisibleIndex = 2;
            // 
            // gvcSQty
            // 
            this.gvcSQty.Caption = "货品数量";
            this.gvcSQty.FieldName = "Qty";
            this.gvcSQty.Name = "gvcSQty";
            this.gvcSQty.OptionsColumn.AllowEdit = false;
            this.gvcSQty.Visible = true;
            this.gvcSQty.VisibleIndex = 3;
            // 
            // grdHot
            // 
            this.grdHot.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdHot.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdHot.Location = new System.Drawing.Point(2, 63);
            this.grdHot.MainView = this.gvHot;
            this.grdHot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdHot.Name = "grdHot";
            this.grdHot.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdHot.Size = new System.Drawing.Size(389, 456);
            this.grdHot.TabIndex = 0;
            this.grdHot.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHot});
            // 
            // gvHot
            // 
            this.gvHot.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcChk1,
            this.gvcPickBillNo,
            this.gvcBarCode,
            this.gvcBillQty,
            this.gvcQty});
            this.gvHot.GridControl = this.grdHot;
            this.gvHot.Name = "gvHot";
            this.gvHot.OptionsView.ShowGroupPanel = false;
            this.gvHot.OptionsView.ShowViewCaption = true;
            this.gvHot.ViewCaption = "爆款工单";
            // 
            // gvcChk1
            // 
            this.gvcChk1.Caption = "选择";
            this.gvcChk1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gvcChk1.FieldName = "Flag";
            this.gvcChk1.Name = "gvcChk1";
            this.gvcChk1.Visible = true;
            this.gvcChk1.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // gvcPickBillNo
            // 
            this.gvcPickBillNo.Caption = "工单号";
            this.gvcPickBillNo.FieldName = "PickBillNo";
            this.gvcPickBillNo.Name = "gvcPickBillNo";
            this.gvcPickBillNo.OptionsColumn.AllowEdit = false;
            this.gvcPickBillNo.Visible = true;
            this.gvcPickBillNo.VisibleIndex = 1;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowEdit = false;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 2;
            // 
            // gvcBillQty
            // 
            this.gvcBillQty.Caption = "订单数";
            this.gvcBillQty.FieldName = "BillQty";
            this.gvcBillQty.Name = "gvcBillQty";
            this.gvcBillQty.OptionsColumn.AllowEdit = false;
            this.gvcBillQty.Visible = true;
            this.gvcBillQty.VisibleIndex = 3;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "货品数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.txtWave);
            this.panelControl11.Controls.Add(this.btnCancle);
            this.panelControl11.Controls.Add(this.btnPreview);
            this.panelControl11.Controls.Add(this.btnPrint);
            this.panelControl11.Controls.Add(this.btnEnter);
            this.panelControl11.Controls.Add(this.txtOK);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(2, 2);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(1166, 61);
            this.panelControl11.TabIndex = 4;
            // 
            // txtWave
            // 
            this.txtWave.Location = new System.Drawing.Point(8, 15);
            this.txtWave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtWave.Name = "txtWave";
            this.txtWave.Size = new System.Drawing.Size(307, 31);
            this.txtWave.TabIndex = 8;
            this.txtWave.Title = "波次号";
            this.txtWave.Value = "";
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new System.Drawing.Point(1005, 18);
            this.btnCancle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 25);
            this.btnCancle.TabIndex = 7;
            this.btnCancle.Text = "取消";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(745, 18);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 25);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.Text = "预览";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(875, 18);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 25);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "打印";
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(608, 18);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(100, 25);
            this.btnEnter.TabIndex = 7;
            this.btnEnter.Text = "确认";
            // 
            // txtOK
            // 
            this.txtOK.Location = new System.Drawing.Point(275, 15);
            this.txtOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOK.Name = "txtOK";
            this.txtOK.Size = new System.Drawing.Size(307, 31);
            this.txtOK.TabIndex = 6;
            this.txtOK.Title = "波次状态";
            this.txtOK.Value = "未确认";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1170, 399);
            this.grdDetail.TabIndex = 4;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcDPickBillNo,
            this.gvcOrderBillNo,
            this.gvcSowingNo,
            this.gvcMaterialCode,
            this.gvcMaterialName,
            this.gvcSizeName,
            this.gvcDqty,
            this.gvcStorerCode});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsView.ShowViewCaption = true;
            this.gvDetail.ViewCaption = "工单明细";
            // 
            // gvcDPickBillNo
            // 
            this.gvcDPickBillNo.Caption = "工单号";
            this.gvcDPickBillNo.FieldName = "PickBillNo";
            this.gvcDPickBillNo.Name = "gvcDPickBillNo";
            this.gvcDPickBillNo.Visible = true;
            this.gvcDPickBillNo.VisibleIndex = 0;
            // 
            // gvcOrderBillNo
            // 
            this.gvcOrderBillNo.Caption = "订单号";
            this.gvcOrderBillNo.FieldName = "OrderBillNo";
            this.gvcOrderBillNo.Name = "gvcOrderBillNo";
            this.gvcOrderBillNo.Visible = true;
            this.gvcOrderBillNo.VisibleIndex = 1;
            // 
            // gvcSowingNo
            // 
            this.gvcSowingNo.Caption = "播种号";
            this.gvcSowingNo.FieldName = "SowingNo";
            this.gvcSowingNo.Name = "gvcSowingNo";
            this.gvcSowingNo.Visible = true;
            this.gvcSowingNo.VisibleIndex = 2;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 3;
            // 
            // gvcMaterialName
            // 
            this.gvcMaterialName.Caption = "货号名称";
            this.gvcMaterialName.FieldName = "MaterialName";
            this.gvcMaterialName.Name = "gvcMaterialName";
            this.gvcMaterialName.Visible = true;
            this.gvcMaterialName.VisibleIndex = 4;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 5;
            // 
            // gvcDqty
            // 
            this.gvcDqty.Caption = "数量";
            this.gvcDqty.FieldName = "Qty";
            this.gvcDqty.Name = "gvcDqty";
            this.gvcDqty.Visible = true;
            this.gvcDqty.VisibleIndex = 6;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "拣货储位";
            this.gvcStorerCode.FieldName = "PickStorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 7;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.panelControl8);
            this.xtraTabPage3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1206, 926);
            this.xtraTabPage3.Text = "库存差异明细";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.grdNoOrder);
            this.panelControl8.Controls.Add(this.panelControl12);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(1170, 926);
            this.panelControl8.TabIndex = 5;
            // 
            // grdNoOrder
            // 
            this.grdNoOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNoOrder.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdNoOrder.Location = new System.Drawing.Point(2, 63);
            this.grdNoOrder.MainView = this.gvNoOrder;
            this.grdNoOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdNoOrder.Name = "grdNoOrder";
            this.grdNoOrder.Size = new System.Drawing.Size(1166, 861);
            this.grdNoOrder.TabIndex = 3;
            this.grdNoOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNoOrder});
            // 
            // gvNoOrder
            // 
            this.gvNoOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grvOrderBillNo,
            this.grvMaterialCode,
            this.grvSizeName,
            this.grvQtys});
            this.gvNoOrder.GridControl = this.grdNoOrder;
            this.gvNoOrder.Name = "gvNoOrder";
            this.gvNoOrder.OptionsView.ShowGroupPanel = false;
            this.gvNoOrder.OptionsView.ShowViewCaption = true;
            this.gvNoOrder.ViewCaption = "工单明细";
            // 
            // grvOrderBillNo
            // 
            this.grvOrderBillNo.Caption = "订单号";
            this.grvOrderBillNo.FieldName = "OrderBillNo";
            this.grvOrderBillNo.Name = "grvOrderBillNo";
            this.grvOrderBillNo.Visible = true;
            this.grvOrderBillNo.VisibleIndex = 0;
            // 
            // grvMaterialCode
            // 
            this.grvMaterialCode.Caption = "货号";
            this.grvMaterialCode.FieldName = "MaterialCode";
            this.grvMaterialCode.Name = "grvMaterialCode";
            this.grvMaterialCode.Visible = true;
            this.grvMaterialCode.VisibleIndex = 1;
            // 
            // grvSizeName
            // 
            this.grvSizeName.Caption = "尺码";
            this.grvSizeName.FieldName = "SizeName";
            this.grvSizeName.Name = "grvSizeName";
            this.grvSizeName.Visible = true;
            this.grvSizeName.VisibleIndex = 2;
            // 
            // grvQtys
            // 
            this.grvQtys.Caption = "数量";
            this.grvQtys.FieldName = "Qty";
            this.grvQtys.Name = "grvQtys";
            this.grvQtys.Visible = true;
            this.grvQtys.VisibleIndex = 3;
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.btnExcel);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl12.Location = new System.Drawing.Point(2, 2);
            this.panelControl12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(1166, 61);
            this.panelControl12.TabIndex = 4;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(1005, 20);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(100, 25);
            this.btnExcel.TabIndex = 7;
            this.btnExcel.Text = "导出";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // PickBillCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 960);
            this.Controls.Add(this.xtraTabControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "PickBillCreate";
            this.Text = "制作拣货工单";
            this.Load += new System.EventHandler(this.PickBillCreate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsGetWayCodeAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOutBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P6)).EndInit();
            this.P6.ResumeLayout(false);
            this.P6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IsChkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P4)).EndInit();
            this.P4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P3)).EndInit();
            this.P3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P2)).EndInit();
            this.P2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P1)).EndInit();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMul.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P5)).EndInit();
            this.P5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDanPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDanPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgShop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDuoJian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDuoPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWMSStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNoOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNoOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            this.panelControl12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem lciRight;
        private DevExpress.XtraEditors.PanelControl P4;
        private DevExpress.XtraEditors.PanelControl P3;
        private DevExpress.XtraEditors.PanelControl P2;
        private DevExpress.XtraEditors.PanelControl P1;
        private DevExpress.XtraEditors.PanelControl P5;
        private DevExpress.XtraLayout.LayoutControlItem lciBP;
        private DevExpress.XtraLayout.LayoutControlItem lciDanPin;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciWMSStock;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.CheckEdit chkSingle;
        private DevExpress.XtraEditors.CheckEdit chkHot;
        private DevExpress.XtraEditors.CheckEdit chkMul;
        private DevExpress.XtraLayout.LayoutControlGroup lcgBP;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDanPin;
        private UC.TextEdit txtHotSKUCode;
        private UC.TextEdit txtMulBillQty;
        private UC.TextEdit txtSingleBillQty;
        private UC.PopupLookUpEdit pluLogisticsID;
        private DevExpress.XtraEditors.PanelControl P6;
        private UC.PopupLookUpEdit pluShopID;
        private DevExpress.XtraEditors.CheckEdit IsChkAll;
        private DevExpress.XtraEditors.DateEdit dtePayEnd;
        private DevExpress.XtraEditors.DateEdit dtePayStr;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnCreateBill;
        private DevExpress.XtraLayout.LayoutControlItem lciRemark;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private UC.TextEdit txtHotStorer;
        private DevExpress.XtraLayout.LayoutControlItem lciButton;
        private UC.PopupLookUpEdit pluTempID;
        private DevExpress.XtraLayout.LayoutControlGroup lcgShop;
        private DevExpress.XtraLayout.LayoutControlItem lciShop;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDuoJian;
        private DevExpress.XtraLayout.LayoutControlItem lciDuoPin;
        private UC.TextEdit txtSKUCode;
        private DevExpress.XtraEditors.SimpleButton btnSaveModel;
        private UC.TextEdit txtBillNo;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciTitle;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private UC.PopupLookUpEdit pluMaterialID;
        private UC.TextEdit txtStorer;
        private UC.PopupLookUpEdit pluSubareaID;
        private UC.PopupLookUpEdit pluStockID;
        private UC.PopupLookUpEdit pluHotSubareaID;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.SimpleButton btnExcel;
        private DevExpress.XtraGrid.GridControl grdNoOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNoOrder;
        private DevExpress.XtraGrid.Columns.GridColumn grvOrderBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn grvMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn grvSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn grvQtys;

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl grdMul;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMul;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChk3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMPickBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMBillQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMQty;
        private DevExpress.XtraGrid.GridControl grdSingle;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSingle;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChk2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSPickBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSBillQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSQty;
        private DevExpress.XtraGrid.GridControl grdHot;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHot;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChk1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private UC.TextEdit txtWave;
        private DevExpress.XtraEditors.SimpleButton btnCancle;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnEnter;
        private UC.TextEdit txtOK;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDPickBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOrderBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDqty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private UC.TextEdit txtHotSKUQty;
        private DevExpress.XtraEditors.LabelControl lblMsg;
        private DevExpress.XtraEditors.CheckEdit chkPrintOutBill;
        private DevExpress.XtraEditors.CheckEdit chkIsGetWayCodeAuto;




        public System.Data.DataTable dtPickTaskPara = null;
        string stockid = FacPUB.SysParam.WmsStockID;
        string WaveBillNo = "";
        int IsPrint = 0;  //拣货单打印机参数
        string PrintModel = ""; //打印模板名称
        string PrintName = "";  //打印模板文件名
        string PrintName2 = "";  //出货单打印模板文件名
        System.Data.DataSet dsResult = new System.Data.DataSet();
        bool Cflag = false;
        #region 定义数据表
        System.Data.DataTable dtdetail = new System.Data.DataTable();  //打印
        System.Data.DataTable dtout = new System.Data.DataTable();   //打印
        System.Data.DataTable dtMaster = new System.Data.DataTable();  //打印
        System.Data.DataTable MagSetTable = new System.Data.DataTable("MagSetTable");
        #endregion



    }
}
