namespace FrmEWMS.Out
{
    partial class OutBillCheck
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.chkQ = new DevExpress.XtraEditors.CheckEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblOutBillno = new DevExpress.XtraEditors.LabelControl();
            this.txtOutBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtExpressCode = new FrmEWMS.UC.TextEdit();
            this.txtLogicNmae = new FrmEWMS.UC.TextEdit();
            this.txtCcode = new FrmEWMS.UC.TextEdit();
            this.txtAdress = new FrmEWMS.UC.TextEdit();
            this.txtTel = new FrmEWMS.UC.TextEdit();
            this.txtReceiverName = new FrmEWMS.UC.TextEdit();
            this.txtPayDate = new FrmEWMS.UC.TextEdit();
            this.txtOrderNo = new FrmEWMS.UC.TextEdit();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcChkQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintOutBill = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutBillno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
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
            this.panelControl11.Controls.Add(this.chkQ);
            this.panelControl11.Controls.Add(this.lblQty);
            this.panelControl11.Controls.Add(this.txtQty);
            this.panelControl11.Controls.Add(this.labelControl9);
            this.panelControl11.Controls.Add(this.lblBarCode);
            this.panelControl11.Controls.Add(this.txtBarCode);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Controls.Add(this.lblOutBillno);
            this.panelControl11.Controls.Add(this.txtOutBillno);
            this.panelControl11.Controls.Add(this.lblStatus);
            this.panelControl11.Controls.Add(this.panelControl2);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(1008, 315);
            this.panelControl11.TabIndex = 5;
            // 
            // chkQ
            // 
            this.chkQ.Location = new System.Drawing.Point(254, 103);
            this.chkQ.Name = "chkQ";
            this.chkQ.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.chkQ.Properties.Appearance.Options.UseFont = true;
            this.chkQ.Properties.Caption = "录入数量(F3)";
            this.chkQ.Size = new System.Drawing.Size(133, 30);
            this.chkQ.TabIndex = 81;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Appearance.Options.UseForeColor = true;
            this.lblQty.Location = new System.Drawing.Point(34, 105);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 80;
            this.lblQty.Text = "扫描数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "1";
            this.txtQty.Location = new System.Drawing.Point(158, 102);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.MaxLength = 100;
            this.txtQty.Size = new System.Drawing.Size(96, 32);
            this.txtQty.TabIndex = 79;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(116, 65);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(33, 25);
            this.labelControl9.TabIndex = 54;
            this.labelControl9.Text = "(F2)";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(34, 65);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 53;
            this.lblBarCode.Text = "货品条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(158, 62);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(228, 32);
            this.txtBarCode.TabIndex = 52;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(116, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 51;
            this.labelControl2.Text = "(F1)";
            // 
            // lblOutBillno
            // 
            this.lblOutBillno.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutBillno.Appearance.Options.UseFont = true;
            this.lblOutBillno.Location = new System.Drawing.Point(34, 27);
            this.lblOutBillno.Name = "lblOutBillno";
            this.lblOutBillno.Size = new System.Drawing.Size(76, 25);
            this.lblOutBillno.TabIndex = 50;
            this.lblOutBillno.Text = "出货单号";
            // 
            // txtOutBillno
            // 
            this.txtOutBillno.EditValue = "";
            this.txtOutBillno.Location = new System.Drawing.Point(158, 24);
            this.txtOutBillno.Name = "txtOutBillno";
            this.txtOutBillno.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutBillno.Properties.Appearance.Options.UseFont = true;
            this.txtOutBillno.Size = new System.Drawing.Size(228, 32);
            this.txtOutBillno.TabIndex = 49;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Location = new System.Drawing.Point(543, 20);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(74, 33);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "状态: ";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.txtExpressCode);
            this.panelControl2.Controls.Add(this.txtLogicNmae);
            this.panelControl2.Controls.Add(this.txtCcode);
            this.panelControl2.Controls.Add(this.txtAdress);
            this.panelControl2.Controls.Add(this.txtTel);
            this.panelControl2.Controls.Add(this.txtReceiverName);
            this.panelControl2.Controls.Add(this.txtPayDate);
            this.panelControl2.Controls.Add(this.txtOrderNo);
            this.panelControl2.Location = new System.Drawing.Point(22, 146);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(531, 157);
            this.panelControl2.TabIndex = 18;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 11);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "订单信息:";
            // 
            // txtExpressCode
            // 
            this.txtExpressCode.Location = new System.Drawing.Point(266, 119);
            this.txtExpressCode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtExpressCode.Name = "txtExpressCode";
            this.txtExpressCode.Size = new System.Drawing.Size(230, 25);
            this.txtExpressCode.TabIndex = 17;
            this.txtExpressCode.Title = "运单号";
            this.txtExpressCode.Value = "";
            // 
            // txtLogicNmae
            // 
            this.txtLogicNmae.Location = new System.Drawing.Point(14, 119);
            this.txtLogicNmae.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtLogicNmae.Name = "txtLogicNmae";
            this.txtLogicNmae.Size = new System.Drawing.Size(230, 25);
            this.txtLogicNmae.TabIndex = 17;
            this.txtLogicNmae.Title = "物流公司";
            this.txtLogicNmae.Value = "";
            // 
            // txtCcode
            // 
            this.txtCcode.Location = new System.Drawing.Point(266, 90);
            this.txtCcode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtCcode.Name = "txtCcode";
            this.txtCcode.Size = new System.Drawing.Size(230, 25);
            this.txtCcode.TabIndex = 17;
            this.txtCcode.Title = "邮政编码";
            this.txtCcode.Value = "";
            // 
            // txtAdress
            // 
            this.txtAdress.Location = new System.Drawing.Point(14, 90);
            this.txtAdress.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtAdress.Name = "txtAdress";
            this.txtAdress.Size = new System.Drawing.Size(230, 25);
            this.txtAdress.TabIndex = 17;
            this.txtAdress.Title = "送货地址";
            this.txtAdress.Value = "";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(266, 60);
            this.txtTel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(230, 25);
            this.txtTel.TabIndex = 17;
            this.txtTel.Title = "电话";
            this.txtTel.Value = "";
            // 
            // txtReceiverName
            // 
            this.txtReceiverName.Location = new System.Drawing.Point(14, 60);
            this.txtReceiverName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReceiverName.Name = "txtReceiverName";
            this.txtReceiverName.Size = new System.Drawing.Size(230, 25);
            this.txtReceiverName.TabIndex = 17;
            this.txtReceiverName.Title = "收件人";
            this.txtReceiverName.Value = "";
            // 
            // txtPayDate
            // 
            this.txtPayDate.Location = new System.Drawing.Point(266, 30);
            this.txtPayDate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtPayDate.Name = "txtPayDate";
            this.txtPayDate.Size = new System.Drawing.Size(230, 25);
            this.txtPayDate.TabIndex = 17;
            this.txtPayDate.Title = "付款时间";
            this.txtPayDate.Value = "";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(14, 31);
            this.txtOrderNo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(230, 25);
            this.txtOrderNo.TabIndex = 17;
            this.txtOrderNo.Title = "订单号";
            this.txtOrderNo.Value = "";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.grdDetail.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdDetail.Location = new System.Drawing.Point(0, 315);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(2);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1008, 353);
            this.grdDetail.TabIndex = 6;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcBarCode,
            this.gvcMaterialShortName,
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcChkQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.ViewCaption = "工单明细";
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcBarCode.AppearanceCell.Options.UseFont = true;
            this.gvcBarCode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcBarCode.AppearanceHeader.Options.UseFont = true;
            this.gvcBarCode.Caption = "商品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowEdit = false;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 0;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcMaterialShortName.AppearanceCell.Options.UseFont = true;
            this.gvcMaterialShortName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcMaterialShortName.AppearanceHeader.Options.UseFont = true;
            this.gvcMaterialShortName.Caption = "商品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialShortName.OptionsFilter.AllowFilter = false;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcMaterialCode.AppearanceCell.Options.UseFont = true;
            this.gvcMaterialCode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcMaterialCode.AppearanceHeader.Options.UseFont = true;
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 2;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcSizeName.AppearanceCell.Options.UseFont = true;
            this.gvcSizeName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcSizeName.AppearanceHeader.Options.UseFont = true;
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            // 
            // gvcQty
            // 
            this.gvcQty.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcQty.AppearanceCell.Options.UseFont = true;
            this.gvcQty.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcQty.AppearanceHeader.Options.UseFont = true;
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            // 
            // gvcChkQty
            // 
            this.gvcChkQty.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 14F);
            this.gvcChkQty.AppearanceCell.Options.UseFont = true;
            this.gvcChkQty.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvcChkQty.AppearanceHeader.Options.UseFont = true;
            this.gvcChkQty.Caption = "扫描数量";
            this.gvcChkQty.FieldName = "ChkQty";
            this.gvcChkQty.Name = "gvcChkQty";
            this.gvcChkQty.OptionsColumn.AllowEdit = false;
            this.gvcChkQty.Visible = true;
            this.gvcChkQty.VisibleIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrintOutBill);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.btnClear);
            this.panelControl1.Controls.Add(this.btnFinish);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 668);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1008, 61);
            this.panelControl1.TabIndex = 19;
            // 
            // btnPrintOutBill
            // 
            this.btnPrintOutBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintOutBill.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintOutBill.Appearance.Options.UseFont = true;
            this.btnPrintOutBill.Location = new System.Drawing.Point(171, 12);
            this.btnPrintOutBill.Name = "btnPrintOutBill";
            this.btnPrintOutBill.Size = new System.Drawing.Size(188, 37);
            this.btnPrintOutBill.TabIndex = 22;
            this.btnPrintOutBill.Text = "补打出货单(F8)";
            this.btnPrintOutBill.Click += new System.EventHandler(this.btnPrintOutBill_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Location = new System.Drawing.Point(808, 12);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(188, 37);
            this.btnPrint.TabIndex = 21;
            this.btnPrint.Text = "补打电子面单(F11)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Location = new System.Drawing.Point(609, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(168, 37);
            this.btnClear.TabIndex = 20;
            this.btnClear.Text = "清空页面数据(F10)";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFinish.Appearance.Options.UseFont = true;
            this.btnFinish.Location = new System.Drawing.Point(391, 12);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(188, 37);
            this.btnFinish.TabIndex = 19;
            this.btnFinish.Text = "复核完成(F9)";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // OutBillCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl11);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OutBillCheck";
            this.Text = "电商出货单复核";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutBillno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcChkQty;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private FrmEWMS.UC.TextEdit txtExpressCode;
        private FrmEWMS.UC.TextEdit txtLogicNmae;
        private FrmEWMS.UC.TextEdit txtCcode;
        private FrmEWMS.UC.TextEdit txtAdress;
        private FrmEWMS.UC.TextEdit txtTel;
        private FrmEWMS.UC.TextEdit txtReceiverName;
        private FrmEWMS.UC.TextEdit txtPayDate;
        private FrmEWMS.UC.TextEdit txtOrderNo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblOutBillno;
        private DevExpress.XtraEditors.TextEdit txtOutBillno;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.CheckEdit chkQ;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrintOutBill;
    }
}
