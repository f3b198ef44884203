namespace FrmEWMS.Print
{
    partial class FrmEWMS_PrintParamSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.cmbPickUp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_PickUp = new System.Windows.Forms.Label();
            this.cmbPickDoc3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_PickDoc3 = new System.Windows.Forms.Label();
            this.cmbPickDoc2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_PickDoc2 = new System.Windows.Forms.Label();
            this.cmbPickDoc1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_PickDoc1 = new System.Windows.Forms.Label();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.lbl_BillCheck = new System.Windows.Forms.Label();
            this.gluBillCheck = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_PickMode1 = new System.Windows.Forms.Label();
            this.gluPickMode1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_PickMode2 = new System.Windows.Forms.Label();
            this.gluPickMode2 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBottom = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickDoc3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickDoc2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickDoc1.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluBillCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickMode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickMode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(580, 314);
            this.xtraTabControl1.TabIndex = 278;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.cmbPickUp);
            this.xtraTabPage1.Controls.Add(this.lbl_PickUp);
            this.xtraTabPage1.Controls.Add(this.cmbPickDoc3);
            this.xtraTabPage1.Controls.Add(this.lbl_PickDoc3);
            this.xtraTabPage1.Controls.Add(this.cmbPickDoc2);
            this.xtraTabPage1.Controls.Add(this.lbl_PickDoc2);
            this.xtraTabPage1.Controls.Add(this.cmbPickDoc1);
            this.xtraTabPage1.Controls.Add(this.lbl_PickDoc1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(573, 284);
            this.xtraTabPage1.Text = "默认打印机设置";
            // 
            // cmbPickUp
            // 
            this.cmbPickUp.Location = new System.Drawing.Point(116, 129);
            this.cmbPickUp.Name = "cmbPickUp";
            this.cmbPickUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPickUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPickUp.Size = new System.Drawing.Size(199, 21);
            this.cmbPickUp.TabIndex = 294;
            // 
            // lbl_PickUp
            // 
            this.lbl_PickUp.AutoSize = true;
            this.lbl_PickUp.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PickUp.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickUp.Location = new System.Drawing.Point(15, 134);
            this.lbl_PickUp.Name = "lbl_PickUp";
            this.lbl_PickUp.Size = new System.Drawing.Size(65, 12);
            this.lbl_PickUp.TabIndex = 293;
            this.lbl_PickUp.Text = "复核打印机";
            // 
            // cmbPickDoc3
            // 
            this.cmbPickDoc3.Location = new System.Drawing.Point(116, 93);
            this.cmbPickDoc3.Name = "cmbPickDoc3";
            this.cmbPickDoc3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPickDoc3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPickDoc3.Size = new System.Drawing.Size(199, 21);
            this.cmbPickDoc3.TabIndex = 292;
            // 
            // lbl_PickDoc3
            // 
            this.lbl_PickDoc3.AutoSize = true;
            this.lbl_PickDoc3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PickDoc3.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickDoc3.Location = new System.Drawing.Point(15, 98);
            this.lbl_PickDoc3.Name = "lbl_PickDoc3";
            this.lbl_PickDoc3.Size = new System.Drawing.Size(95, 12);
            this.lbl_PickDoc3.TabIndex = 291;
            this.lbl_PickDoc3.Text = "拣货工单打印机3";
            // 
            // cmbPickDoc2
            // 
            this.cmbPickDoc2.Location = new System.Drawing.Point(116, 55);
            this.cmbPickDoc2.Name = "cmbPickDoc2";
            this.cmbPickDoc2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPickDoc2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPickDoc2.Size = new System.Drawing.Size(199, 21);
            this.cmbPickDoc2.TabIndex = 290;
            // 
            // lbl_PickDoc2
            // 
            this.lbl_PickDoc2.AutoSize = true;
            this.lbl_PickDoc2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PickDoc2.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickDoc2.Location = new System.Drawing.Point(15, 60);
            this.lbl_PickDoc2.Name = "lbl_PickDoc2";
            this.lbl_PickDoc2.Size = new System.Drawing.Size(95, 12);
            this.lbl_PickDoc2.TabIndex = 289;
            this.lbl_PickDoc2.Text = "拣货工单打印机2";
            // 
            // cmbPickDoc1
            // 
            this.cmbPickDoc1.Location = new System.Drawing.Point(116, 17);
            this.cmbPickDoc1.Name = "cmbPickDoc1";
            this.cmbPickDoc1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPickDoc1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPickDoc1.Size = new System.Drawing.Size(199, 21);
            this.cmbPickDoc1.TabIndex = 288;
            // 
            // lbl_PickDoc1
            // 
            this.lbl_PickDoc1.AutoSize = true;
            this.lbl_PickDoc1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PickDoc1.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickDoc1.Location = new System.Drawing.Point(15, 22);
            this.lbl_PickDoc1.Name = "lbl_PickDoc1";
            this.lbl_PickDoc1.Size = new System.Drawing.Size(95, 12);
            this.lbl_PickDoc1.TabIndex = 287;
            this.lbl_PickDoc1.Text = "拣货工单打印机1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.lbl_BillCheck);
            this.xtraTabPage2.Controls.Add(this.gluBillCheck);
            this.xtraTabPage2.Controls.Add(this.lbl_PickMode1);
            this.xtraTabPage2.Controls.Add(this.gluPickMode1);
            this.xtraTabPage2.Controls.Add(this.lbl_PickMode2);
            this.xtraTabPage2.Controls.Add(this.gluPickMode2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(573, 284);
            this.xtraTabPage2.Text = "打印模版设置";
            // 
            // lbl_BillCheck
            // 
            this.lbl_BillCheck.AutoSize = true;
            this.lbl_BillCheck.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BillCheck.ForeColor = System.Drawing.Color.Black;
            this.lbl_BillCheck.Location = new System.Drawing.Point(21, 83);
            this.lbl_BillCheck.Name = "lbl_BillCheck";
            this.lbl_BillCheck.Size = new System.Drawing.Size(77, 12);
            this.lbl_BillCheck.TabIndex = 286;
            this.lbl_BillCheck.Text = "复核打印模板";
            // 
            // gluBillCheck
            // 
            this.gluBillCheck.Location = new System.Drawing.Point(130, 78);
            this.gluBillCheck.Name = "gluBillCheck";
            this.gluBillCheck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluBillCheck.Properties.NullText = "";
            this.gluBillCheck.Properties.View = this.gridView3;
            this.gluBillCheck.Size = new System.Drawing.Size(167, 21);
            this.gluBillCheck.TabIndex = 285;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_PickMode1
            // 
            this.lbl_PickMode1.AutoSize = true;
            this.lbl_PickMode1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PickMode1.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickMode1.Location = new System.Drawing.Point(21, 50);
            this.lbl_PickMode1.Name = "lbl_PickMode1";
            this.lbl_PickMode1.Size = new System.Drawing.Size(101, 12);
            this.lbl_PickMode1.TabIndex = 284;
            this.lbl_PickMode1.Text = "拣货工单打印模板";
            // 
            // gluPickMode1
            // 
            this.gluPickMode1.Location = new System.Drawing.Point(130, 45);
            this.gluPickMode1.Name = "gluPickMode1";
            this.gluPickMode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluPickMode1.Properties.NullText = "";
            this.gluPickMode1.Properties.View = this.gridView1;
            this.gluPickMode1.Size = new System.Drawing.Size(167, 21);
            this.gluPickMode1.TabIndex = 283;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_PickMode2
            // 
            this.lbl_PickMode2.AutoSize = true;
            this.lbl_PickMode2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PickMode2.ForeColor = System.Drawing.Color.Black;
            this.lbl_PickMode2.Location = new System.Drawing.Point(21, 17);
            this.lbl_PickMode2.Name = "lbl_PickMode2";
            this.lbl_PickMode2.Size = new System.Drawing.Size(77, 12);
            this.lbl_PickMode2.TabIndex = 282;
            this.lbl_PickMode2.Text = "出货打印模板";
            // 
            // gluPickMode2
            // 
            this.gluPickMode2.Location = new System.Drawing.Point(130, 12);
            this.gluPickMode2.Name = "gluPickMode2";
            this.gluPickMode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluPickMode2.Properties.NullText = "";
            this.gluPickMode2.Properties.View = this.gridView2;
            this.gluPickMode2.Size = new System.Drawing.Size(167, 21);
            this.gluPickMode2.TabIndex = 204;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 314);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(580, 43);
            this.pnlBottom.TabIndex = 279;
            this.pnlBottom.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.Location = new System.Drawing.Point(471, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消";
            // 
            // btnSave
            // 
            this.btnSave.ImageIndex = 0;
            this.btnSave.Location = new System.Drawing.Point(381, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "保存";
            // 
            // FrmEWMS_PrintParamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 357);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmEWMS_PrintParamSet";
            this.Text = "电商仓储打印设置";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickDoc3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickDoc2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPickDoc1.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluBillCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickMode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPickMode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
