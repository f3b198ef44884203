namespace FrmEWMS.Out
{
    partial class OutBillNoManage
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutBillNoManage));
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.dteCheckEnd = new DevExpress.XtraEditors.DateEdit();
            this.dteCheckStr = new DevExpress.XtraEditors.DateEdit();
            this.dtePickEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtePickStr = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pluCPersonnelID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluPPersonnelID = new FrmEWMS.UC.PopupLookUpEdit();
            this.txtWaybillCode = new FrmEWMS.UC.TextEdit();
            this.txtBillNo = new FrmEWMS.UC.TextEdit();
            this.dtePayEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtePayStr = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderOutNo = new FrmEWMS.UC.TextEdit();
            this.txtWaveNo = new FrmEWMS.UC.TextEdit();
            this.pluPicker = new FrmEWMS.UC.PopupLookUpEdit();
            this.piuMaterialID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluLogisticsID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluShopID = new FrmEWMS.UC.PopupLookUpEdit();
            this.pluStockID = new FrmEWMS.UC.PopupLookUpEdit();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grdPickDetail = new DevExpress.XtraGrid.GridControl();
            this.gvPickDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcPickFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCheckTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcChkPersonnelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcChkUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMCancle = new System.Windows.Forms.Button();
            this.btnMAll = new System.Windows.Forms.Button();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcOrderBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStoterCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barPrintOut = new DevExpress.XtraBars.BarButtonItem();
            this.PrintMenu = new DevExpress.XtraBars.PopupMenu();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckStr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickStr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).BeginInit();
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
            this.pnlMaster.Controls.Add(this.splitContainer2);
            this.pnlMaster.Location = new System.Drawing.Point(0, 161);
            this.pnlMaster.Size = new System.Drawing.Size(984, 540);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.panelControl11);
            this.pnlTop.Size = new System.Drawing.Size(984, 99);
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.dteCheckEnd);
            this.panelControl11.Controls.Add(this.dteCheckStr);
            this.panelControl11.Controls.Add(this.dtePickEnd);
            this.panelControl11.Controls.Add(this.dtePickStr);
            this.panelControl11.Controls.Add(this.labelControl3);
            this.panelControl11.Controls.Add(this.labelControl1);
            this.panelControl11.Controls.Add(this.pluCPersonnelID);
            this.panelControl11.Controls.Add(this.pluPPersonnelID);
            this.panelControl11.Controls.Add(this.txtWaybillCode);
            this.panelControl11.Controls.Add(this.txtBillNo);
            this.panelControl11.Controls.Add(this.dtePayEnd);
            this.panelControl11.Controls.Add(this.dtePayStr);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Controls.Add(this.txtOrderOutNo);
            this.panelControl11.Controls.Add(this.txtWaveNo);
            this.panelControl11.Controls.Add(this.pluPicker);
            this.panelControl11.Controls.Add(this.piuMaterialID);
            this.panelControl11.Controls.Add(this.pluLogisticsID);
            this.panelControl11.Controls.Add(this.pluShopID);
            this.panelControl11.Controls.Add(this.pluStockID);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(984, 99);
            this.panelControl11.TabIndex = 6;
            // 
            // dteCheckEnd
            // 
            this.dteCheckEnd.EditValue = null;
            this.dteCheckEnd.Location = new System.Drawing.Point(837, 69);
            this.dteCheckEnd.Name = "dteCheckEnd";
            this.dteCheckEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckEnd.Size = new System.Drawing.Size(90, 21);
            this.dteCheckEnd.TabIndex = 220;
            // 
            // dteCheckStr
            // 
            this.dteCheckStr.EditValue = null;
            this.dteCheckStr.Location = new System.Drawing.Point(741, 69);
            this.dteCheckStr.Name = "dteCheckStr";
            this.dteCheckStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckStr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckStr.Size = new System.Drawing.Size(90, 21);
            this.dteCheckStr.TabIndex = 219;
            // 
            // dtePickEnd
            // 
            this.dtePickEnd.EditValue = null;
            this.dtePickEnd.Location = new System.Drawing.Point(509, 69);
            this.dtePickEnd.Name = "dtePickEnd";
            this.dtePickEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePickEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePickEnd.Size = new System.Drawing.Size(90, 21);
            this.dtePickEnd.TabIndex = 218;
            // 
            // dtePickStr
            // 
            this.dtePickStr.EditValue = null;
            this.dtePickStr.Location = new System.Drawing.Point(413, 69);
            this.dtePickStr.Name = "dtePickStr";
            this.dtePickStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePickStr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePickStr.Size = new System.Drawing.Size(90, 21);
            this.dtePickStr.TabIndex = 217;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(671, 72);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "复核时间";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(345, 72);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 34;
            this.labelControl1.Text = "拣货时间";
            // 
            // pluCPersonnelID
            // 
            this.pluCPersonnelID.Location = new System.Drawing.Point(702, 39);
            this.pluCPersonnelID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluCPersonnelID.Name = "pluCPersonnelID";
            this.pluCPersonnelID.Size = new System.Drawing.Size(230, 25);
            this.pluCPersonnelID.TabIndex = 33;
            this.pluCPersonnelID.Title = "复核职员";
            // 
            // pluPPersonnelID
            // 
            this.pluPPersonnelID.Location = new System.Drawing.Point(702, 10);
            this.pluPPersonnelID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluPPersonnelID.Name = "pluPPersonnelID";
            this.pluPPersonnelID.Size = new System.Drawing.Size(230, 25);
            this.pluPPersonnelID.TabIndex = 32;
            this.pluPPersonnelID.Title = "拣货职员";
            // 
            // txtWaybillCode
            // 
            this.txtWaybillCode.Location = new System.Drawing.Point(234, 39);
            this.txtWaybillCode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtWaybillCode.Name = "txtWaybillCode";
            this.txtWaybillCode.Size = new System.Drawing.Size(230, 25);
            this.txtWaybillCode.TabIndex = 31;
            this.txtWaybillCode.Title = "运单号";
            this.txtWaybillCode.Value = "";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(468, 10);
            this.txtBillNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(230, 25);
            this.txtBillNo.TabIndex = 30;
            this.txtBillNo.Title = "订单单号";
            this.txtBillNo.Value = "";
            // 
            // dtePayEnd
            // 
            this.dtePayEnd.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayEnd.Location = new System.Drawing.Point(188, 69);
            this.dtePayEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dtePayEnd.Name = "dtePayEnd";
            this.dtePayEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dtePayEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayEnd.Size = new System.Drawing.Size(101, 21);
            this.dtePayEnd.TabIndex = 29;
            // 
            // dtePayStr
            // 
            this.dtePayStr.EditValue = new System.DateTime(2017, 9, 9, 18, 41, 11, 0);
            this.dtePayStr.Location = new System.Drawing.Point(82, 69);
            this.dtePayStr.Margin = new System.Windows.Forms.Padding(2);
            this.dtePayStr.Name = "dtePayStr";
            this.dtePayStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePayStr.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dtePayStr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePayStr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePayStr.Size = new System.Drawing.Size(102, 21);
            this.dtePayStr.TabIndex = 28;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 72);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 27;
            this.labelControl2.Text = "制作时间";
            // 
            // txtOrderOutNo
            // 
            this.txtOrderOutNo.Location = new System.Drawing.Point(0, 39);
            this.txtOrderOutNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtOrderOutNo.Name = "txtOrderOutNo";
            this.txtOrderOutNo.Size = new System.Drawing.Size(230, 25);
            this.txtOrderOutNo.TabIndex = 23;
            this.txtOrderOutNo.Title = "出货单号";
            this.txtOrderOutNo.Value = "";
            // 
            // txtWaveNo
            // 
            this.txtWaveNo.Location = new System.Drawing.Point(468, 39);
            this.txtWaveNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtWaveNo.Name = "txtWaveNo";
            this.txtWaveNo.Size = new System.Drawing.Size(230, 25);
            this.txtWaveNo.TabIndex = 22;
            this.txtWaveNo.Title = "拣货工单号";
            this.txtWaveNo.Value = "";
            // 
            // pluPicker
            // 
            this.pluPicker.Location = new System.Drawing.Point(25, 161);
            this.pluPicker.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluPicker.Name = "pluPicker";
            this.pluPicker.Size = new System.Drawing.Size(230, 25);
            this.pluPicker.TabIndex = 17;
            this.pluPicker.Title = "拣货人";
            this.pluPicker.Visible = false;
            // 
            // piuMaterialID
            // 
            this.piuMaterialID.Location = new System.Drawing.Point(531, 159);
            this.piuMaterialID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.piuMaterialID.Name = "piuMaterialID";
            this.piuMaterialID.Size = new System.Drawing.Size(230, 25);
            this.piuMaterialID.TabIndex = 15;
            this.piuMaterialID.Title = "货号";
            this.piuMaterialID.Visible = false;
            // 
            // pluLogisticsID
            // 
            this.pluLogisticsID.Location = new System.Drawing.Point(234, 10);
            this.pluLogisticsID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluLogisticsID.Name = "pluLogisticsID";
            this.pluLogisticsID.Size = new System.Drawing.Size(230, 25);
            this.pluLogisticsID.TabIndex = 14;
            this.pluLogisticsID.Title = "物流公司";
            // 
            // pluShopID
            // 
            this.pluShopID.Location = new System.Drawing.Point(297, 159);
            this.pluShopID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluShopID.Name = "pluShopID";
            this.pluShopID.Size = new System.Drawing.Size(230, 25);
            this.pluShopID.TabIndex = 13;
            this.pluShopID.Title = "店仓";
            this.pluShopID.Visible = false;
            // 
            // pluStockID
            // 
            this.pluStockID.Location = new System.Drawing.Point(0, 10);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.Size = new System.Drawing.Size(230, 25);
            this.pluStockID.TabIndex = 8;
            this.pluStockID.Title = "仓库";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.grdPickDetail);
            this.splitContainer2.Panel1.Controls.Add(this.panelControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.grdDetail);
            this.splitContainer2.Size = new System.Drawing.Size(984, 540);
            this.splitContainer2.SplitterDistance = 380;
            this.splitContainer2.TabIndex = 11;
            // 
            // grdPickDetail
            // 
            this.grdPickDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPickDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.grdPickDetail.Location = new System.Drawing.Point(0, 37);
            this.grdPickDetail.MainView = this.gvPickDetail;
            this.grdPickDetail.Margin = new System.Windows.Forms.Padding(2);
            this.grdPickDetail.Name = "grdPickDetail";
            this.grdPickDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdPickDetail.Size = new System.Drawing.Size(984, 343);
            this.grdPickDetail.TabIndex = 16;
            this.grdPickDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickDetail});
            // 
            // gvPickDetail
            // 
            this.gvPickDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcPickFlag,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn9,
            this.gvcSowingNo,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gvcPickTime,
            this.gridColumn1,
            this.gridColumn2,
            this.gvcCheckTime,
            this.gvcChkPersonnelName,
            this.gvcChkUserName,
            this.gvcStockID});
            this.gvPickDetail.GridControl = this.grdPickDetail;
            this.gvPickDetail.Name = "gvPickDetail";
            this.gvPickDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvPickDetail.OptionsView.ShowGroupPanel = false;
            this.gvPickDetail.ViewCaption = "工单明细";
            // 
            // gvcPickFlag
            // 
            this.gvcPickFlag.Caption = "选择";
            this.gvcPickFlag.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gvcPickFlag.FieldName = "Flag";
            this.gvcPickFlag.Name = "gvcPickFlag";
            this.gvcPickFlag.Visible = true;
            this.gvcPickFlag.VisibleIndex = 0;
            this.gvcPickFlag.Width = 62;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "订单号";
            this.gridColumn3.FieldName = "OrderBillNo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 67;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "出货单号";
            this.gridColumn4.FieldName = "OrderOutNo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 79;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "运单号";
            this.gridColumn5.FieldName = "WaybillCode";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 62;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "拣货工单号";
            this.gridColumn9.FieldName = "PickBillNo";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            // 
            // gvcSowingNo
            // 
            this.gvcSowingNo.Caption = "播种号";
            this.gvcSowingNo.FieldName = "SowingNo";
            this.gvcSowingNo.Name = "gvcSowingNo";
            this.gvcSowingNo.Visible = true;
            this.gvcSowingNo.VisibleIndex = 5;
            this.gvcSowingNo.Width = 62;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "物流公司代码";
            this.gridColumn6.FieldName = "LogisticsCode";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "物流公司";
            this.gridColumn7.FieldName = "LogisticsName";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 62;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "店铺";
            this.gridColumn8.FieldName = "ShopNick";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 62;
            // 
            // gvcPickTime
            // 
            this.gvcPickTime.Caption = "拣货时间";
            this.gvcPickTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gvcPickTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcPickTime.FieldName = "PickTime";
            this.gvcPickTime.Name = "gvcPickTime";
            this.gvcPickTime.Visible = true;
            this.gvcPickTime.VisibleIndex = 9;
            this.gvcPickTime.Width = 58;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "拣货职员";
            this.gridColumn1.FieldName = "PickPersonnelName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 10;
            this.gridColumn1.Width = 58;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "拣货人";
            this.gridColumn2.FieldName = "PickUserName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 11;
            this.gridColumn2.Width = 58;
            // 
            // gvcCheckTime
            // 
            this.gvcCheckTime.Caption = "复核时间";
            this.gvcCheckTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gvcCheckTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcCheckTime.FieldName = "CheckTime";
            this.gvcCheckTime.Name = "gvcCheckTime";
            this.gvcCheckTime.OptionsColumn.AllowEdit = false;
            this.gvcCheckTime.Visible = true;
            this.gvcCheckTime.VisibleIndex = 12;
            this.gvcCheckTime.Width = 58;
            // 
            // gvcChkPersonnelName
            // 
            this.gvcChkPersonnelName.Caption = "复核职员";
            this.gvcChkPersonnelName.FieldName = "CheckPersonnelName";
            this.gvcChkPersonnelName.Name = "gvcChkPersonnelName";
            this.gvcChkPersonnelName.Visible = true;
            this.gvcChkPersonnelName.VisibleIndex = 13;
            this.gvcChkPersonnelName.Width = 58;
            // 
            // gvcChkUserName
            // 
            this.gvcChkUserName.Caption = "复核人";
            this.gvcChkUserName.FieldName = "CheckUserName";
            this.gvcChkUserName.Name = "gvcChkUserName";
            this.gvcChkUserName.Visible = true;
            this.gvcChkUserName.VisibleIndex = 14;
            this.gvcChkUserName.Width = 69;
            // 
            // gvcStockID
            // 
            this.gvcStockID.Caption = "StockID";
            this.gvcStockID.FieldName = "StockID";
            this.gvcStockID.Name = "gvcStockID";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(984, 37);
            this.panelControl1.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMCancle);
            this.panel1.Controls.Add(this.btnMAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 35);
            this.panel1.TabIndex = 17;
            // 
            // btnMCancle
            // 
            this.btnMCancle.Location = new System.Drawing.Point(93, 7);
            this.btnMCancle.Name = "btnMCancle";
            this.btnMCancle.Size = new System.Drawing.Size(75, 23);
            this.btnMCancle.TabIndex = 11;
            this.btnMCancle.Text = "全消";
            this.btnMCancle.UseVisualStyleBackColor = true;
            this.btnMCancle.Click += new System.EventHandler(this.btnMCancle_Click);
            // 
            // btnMAll
            // 
            this.btnMAll.Location = new System.Drawing.Point(12, 7);
            this.btnMAll.Name = "btnMAll";
            this.btnMAll.Size = new System.Drawing.Size(75, 23);
            this.btnMAll.TabIndex = 10;
            this.btnMAll.Text = "全选";
            this.btnMAll.UseVisualStyleBackColor = true;
            this.btnMAll.Click += new System.EventHandler(this.btnMAll_Click);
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
            this.grdDetail.Size = new System.Drawing.Size(984, 156);
            this.grdDetail.TabIndex = 9;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcOrderBillNo,
            this.gvcMaterialCode,
            this.gvcMaterialName,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcStoterCode,
            this.gvcStockID1});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.ViewCaption = "工单明细";
            // 
            // gvcOrderBillNo
            // 
            this.gvcOrderBillNo.Caption = "订单号";
            this.gvcOrderBillNo.FieldName = "OrderBillNo";
            this.gvcOrderBillNo.Name = "gvcOrderBillNo";
            this.gvcOrderBillNo.Visible = true;
            this.gvcOrderBillNo.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcMaterialName
            // 
            this.gvcMaterialName.Caption = "货号名称";
            this.gvcMaterialName.FieldName = "MaterialName";
            this.gvcMaterialName.Name = "gvcMaterialName";
            this.gvcMaterialName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialName.Visible = true;
            this.gvcMaterialName.VisibleIndex = 2;
            this.gvcMaterialName.Width = 80;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            this.gvcSizeName.Width = 80;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 80;
            // 
            // gvcStoterCode
            // 
            this.gvcStoterCode.Caption = "拣货储位";
            this.gvcStoterCode.FieldName = "PickStorerCode";
            this.gvcStoterCode.Name = "gvcStoterCode";
            this.gvcStoterCode.OptionsColumn.AllowEdit = false;
            this.gvcStoterCode.Visible = true;
            this.gvcStoterCode.VisibleIndex = 5;
            this.gvcStoterCode.Width = 88;
            // 
            // gvcStockID1
            // 
            this.gvcStockID1.Caption = "StockID";
            this.gvcStockID1.FieldName = "StockID";
            this.gvcStockID1.Name = "gvcStockID1";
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
            // PrintMenu
            // 
            this.PrintMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintCheck)});
            this.PrintMenu.Manager = this.barManager1;
            this.PrintMenu.Name = "PrintMenu";
            // 
            // barPrintOut
            // 
            this.barPrintOut.Caption = "打印出货单";
            this.barPrintOut.Id = 44;
            this.barPrintOut.Name = "barPrintOut";
            // 
            // barPrintCheck
            // 
            this.barPrintCheck.Caption = "打印电子面单";
            this.barPrintCheck.Id = 45;
            this.barPrintCheck.Name = "barPrintCheck";
            // 
            // OutBillNoManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 701);
            this.Name = "OutBillNoManage";
            this.Text = "电商仓储出货单管理";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckStr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickStr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePickStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePayStr.Properties)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPickDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.DateEdit dtePayEnd;
        private DevExpress.XtraEditors.DateEdit dtePayStr;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private UC.TextEdit txtOrderOutNo;
        private UC.TextEdit txtWaveNo;
        private UC.PopupLookUpEdit pluPicker;
        private UC.PopupLookUpEdit piuMaterialID;
        private UC.PopupLookUpEdit pluLogisticsID;
        private UC.PopupLookUpEdit pluShopID;
        private UC.PopupLookUpEdit pluStockID;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnMCancle;
        private System.Windows.Forms.Button btnMAll;
        private DevExpress.XtraGrid.GridControl grdPickDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCheckTime;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChkPersonnelName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChkUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockID;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOrderBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStoterCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockID1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private UC.TextEdit txtBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private UC.PopupLookUpEdit pluCPersonnelID;
        private UC.PopupLookUpEdit pluPPersonnelID;
        private UC.TextEdit txtWaybillCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.DateEdit dteCheckEnd;
        private DevExpress.XtraEditors.DateEdit dteCheckStr;
        private DevExpress.XtraEditors.DateEdit dtePickEnd;
        private DevExpress.XtraEditors.DateEdit dtePickStr;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraBars.BarButtonItem barPrintOut;
        private DevExpress.XtraBars.PopupMenu PrintMenu;
        private DevExpress.XtraBars.BarButtonItem barPrintCheck;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
    }
}
