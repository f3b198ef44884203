/*
 * Lays out a base scanning form with a caption bar, a scrollable main panel, a bottom button bar
 * and a status strip, and hosts static helpers for number conversion, SQL quoting and grid setup.
 * The constructor wires the OK, Exit and member-select buttons, key handling and resizing, and
 * derived forms supply behaviour by overriding virtual hooks such as BtnOK_Click, ClearAllData and
 * BtnSelPersGroup_Click. Keys pass through two layers: ProcessCmdKey turns Up and Down into Tab
 * navigation while IsSendWmsTabKey is set, and Form_KeyDown clears the message label, exits on Esc
 * and calls ClearAllData on Alt+C. SetStatusText fills the status line and resizes its strip on
 * load and on every resize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FrmPUB;
using DevExpress.XtraGrid.Views.Base;
using System.Media;
using FrmEWMS.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;


namespace FrmEWMS.EWMS_Base
{
    public class FrmEWMS_ScanBase : FrmPUB.FrmBase
    {
        public PanelControl pnlTop;
        public LabelControl lblCaption;
        public XtraScrollableControl pnlMaster;
        public XtraScrollableControl pnlStatus;
        public Label lblStatus;
        public SimpleButton BtnOK;
        public PanelControl pnlBottom;
        public SimpleButton BtnExit;
        public LabelControl lblMessageBox;
        public SimpleButton BtnSelPersGroup;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the form.
        /// </summary>
        protected ContextMenuStrip GridMenu;

        /// <summary>
        /// 系统参数：帮助菜单提示
        /// </summary>
        public string IsShowWmsDialog = "0";

        public string InitFormType = "0";

        /// <summary>
        /// Starts false, so Up and Down go to the focused control until grdDetail_Leave sets it.
        /// </summary>
        protected bool IsSendWmsTabKey = false; //是否给窗体发送Shift+Tab

        protected bool IsInputQty = true; //是否启用输入数量功能

        private System.ComponentModel.IContainer components = null;

        public FrmEWMS_ScanBase()
        {
            // Must run before the subscriptions below, because the buttons are created there.
            InitializeComponent();
            ////基类的用这个事件
            BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.Resize += new System.EventHandler(this.FrmWMS_ScanBase_Resize);
            BtnSelPersGroup.Click += new EventHandler(BtnSelPersGroup_Click);
            // The (&E) suffix makes Alt+E its mnemonic; the button stays hidden, as set in
            // InitializeComponent, until something shows it.
            BtnSelPersGroup.Text = FrmEWMS_GetRes.GetInfo("WMS_SelPersGroup1") + "(&E)";
        }

        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);

            // With the designed caption at X 12 and width 42, the message label lands at X 74 (12
            // + 42 + 20) on the caption's row. Clearing the text hides the designer placeholder.
            lblMessageBox.Location = new Point(lblCaption.Location.X + lblCaption.Size.Width + 20, lblCaption.Location.Y);
            lblMessageBox.Text = "";
        }
        
        private void FrmWMS_ScanBase_Resize(object sender, EventArgs e)
        {
            // Recomputing on every resize keeps the status strip height matched to the new width.
            SetStatusText();
        }

        protected virtual void InitControl()
        {
        }

        protected virtual void InitLanguage()
        {
            BtnExit.Text = GetInfo("btnExit") + "(ESC)";
            BtnOK.Text = GetInfo("btnOK") + "(F12)";
        }

        protected virtual void SetStatusText()
        {
            // The format string receives the stock ID and the personnel ID, and the appended Alt+C
            // hint refers to the clear-all shortcut handled in Form_KeyDown.
            lblStatus.Text = string.Format(FrmEWMS_GetRes.GetInfo("StatusListCaption"),
                           FacPUB.SysParam.WmsStockID, FacPUB.SysParam.PersonnelID)
                           + " | Alt + C :" + FrmEWMS_GetRes.GetInfo("WMS_MaterialRec17");
            #region 修改提示
            // A hidden auto-sized label with the same font and text measures how wide the status
            // line naturally is. It is removed and disposed once the comparison is done.
            Label lb = new Label();
            lb.Font = lblStatus.Font;
            lb.Text = lblStatus.Text;
            lb.Visible = false;
            pnlBottom.Controls.Add(lb);

            lb.AutoSize = true;
            // Text wider than the bottom panel minus 30 gets a 40-high strip and a 35-high label,
            // leaving room for a second line; otherwise the sizes are 23 and 17. At the designed
            // width of 984 the threshold is 954 pixels.
            if (lb.Size.Width > pnlBottom.Size.Width - 30)
            {
                pnlStatus.Size = new Size(pnlBottom.Size.Width - 30, 40);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 35);
            }
            else
            {
                pnlStatus.Size = new Size(pnlBottom.Size.Width - 30, 23);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 17);
            }
            pnlBottom.Controls.Remove(lb);
            lb.Dispose();
            lb = null;
            #endregion
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, so this caption replaces any text set during the base load
            // work.
            BtnExit.Text = FrmEWMS_GetRes.GetInfo("btnExit") + "(Esc)";
            SetStatusText();
        }

        /// <summary>
        /// 清除全部数据
        /// </summary>
        protected virtual void ClearAllData()
        {
        }

        protected virtual void BtnOK_Click(object sender, EventArgs e)
        {
        }

        protected virtual void BtnExit_Click(object sender, System.EventArgs e)
        {
            // Also reached from Esc with null arguments, so overrides must not rely on sender or
            // e.
            this.Close();
        }

        /// <summary>
        /// 组员选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 显示成功消息
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowOK(string msg)
        {
        }

        /// <summary>
        /// 显示失败消息
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowError(string msg)
        {
            
        }

        /// <summary>
        /// 显示询问对话框
        /// </summary>
        /// <param name="msg"></param>
        public static bool ShowComfirm(string msg)
        {
            return true;
        }

        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. Handled
            // is never set, so the control still receives them. F1 does nothing and F2 to F12 only
            // clear the message label.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    lblMessageBox.Text = ""; 
                    break;
                case Keys.F3:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F4:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F5:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F6:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F7:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F8:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F9:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F10:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F11:
                    lblMessageBox.Text = "";
                    break;
                case Keys.F12:
                    lblMessageBox.Text = "";
                    break;
                case Keys.Escape: //ESC - 退出
                    lblMessageBox.Text = "";
                    // The call is virtual, so a derived override of BtnExit_Click runs instead of
                    // a plain Close.
                    BtnExit_Click(null, null);                    
                    break;
            }

            //alt+c清除全部数据
            if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.C)
            {
                lblMessageBox.Text = "";
                this.ClearAllData();
            }  
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifiers, so Shift+Up or Ctrl+Down match no case and go to the
            // base unchanged.
            switch (keyData)
            {
                case Keys.Up:
                    if (IsSendWmsTabKey)
                    {
                        // Sends Shift+Tab to move focus back one control. Returning true stops the
                        // Up key from also reaching that control.
                        SendKeys.Send("+{Tab}");
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
                case Keys.Down:
                    if (IsSendWmsTabKey)
                    {
                        SendKeys.Send("{Tab}");
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Nothing in this class subscribes these two handlers. Once wired to a grid, leaving it
        /// makes Up and Down move between fields, and entering it hands them back.
        /// </summary>
        protected void grdDetail_Leave(object sender, System.EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        protected void grdDetail_Enter(object sender, System.EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        /// <summary>
        /// 获取EWMS_Base中的信息
        /// </summary>
        /// <returns></returns>
        public static string GetInfo(string str)
        {
            // A missing or blank resource yields the key itself, so GetInfo("btnExit") shows
            // btnExit rather than an empty caption.
            string rtnStr = FrmEWMS_GetRes.GetInfo(str);
            if (string.IsNullOrWhiteSpace(rtnStr))
                return str;
            else
                return rtnStr;
        }

        /// <summary>
        /// 字符串空判断
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isNull(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 数据表空判断
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool isNull(System.Data.DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0)
                return true;
            return false;
        }

        public static bool isNull(System.Data.DataSet ds)
        {
            // As with isNull for tables, only the first table decides.
            if (ds == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
                return true;
            return false;
        }

        /// <summary>
        /// 转为整数字符串（四舍五入）
        /// </summary>
        /// <param name="str"></param>
        /// <returns>没有的话返回原来的值</returns>
        public static string ToIntStr(string str)
        {
            try
            {
                // "-1.6" gives "-2". Unparsable text such as "abc" comes back unchanged, and null
                // throws at Trim and is returned as null.
                double a = double.Parse(str.Trim());
                return a.ToString("#0");
            }
            catch
            {
                return str;
            }
        }

        /// <summary>
        /// 转为整数（四舍五入）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ToInt(string str)
        {
            try
            {
                // Rounds half away from zero, as ToIntStr does: "3.7" gives 4 and "2.5" gives 3.
                // Null gives 0 with no exception; unparsable input gives 0.
                return (int)Math.Round(Convert.ToDouble(str), MidpointRounding.AwayFromZero);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转为Double
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static double ToDouble(string str)
        {
            try
            {
                return Convert.ToDouble(str);
            }
            catch
            {
                return 0.0;
            }
        }

        public static void PlayBeep()
        {
        }

        /// <summary>
        /// 转义单引号，并用单引号括起来，可以直接放到sql里，null不加单引号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SPF(string str)
        {
            if (str != null)
            {
                string szTemp = str.Replace("'", "''");
                return "'" + szTemp + "'";
            }
            return "null";
        }

        /// <summary>
        /// 转义单引号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SF(string str)
        {
            if (str != null)
            {
                string szTemp = str.Replace("'", "''");
                return szTemp;
            }
            return "";
        }

        /// <summary>
        /// 标准Grid设置方法
        /// </summary>
        /// <param name="gvDetail"></param>
        public static void SetDefaultGridViewOption(GridView gvDetail)
        {
            // Sorting, filtering, grouping, the column menu and editing are all switched off, so
            // the grid is display-only; Enter moves to the next column.
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;
            gvDetail.OptionsBehavior.ReadOnly = true;

            // Summaries are added only when there are more than two columns, so call this after
            // the columns exist. Column 0 gets a Custom summary, whose value DevExpress takes from
            // the CustomSummaryCalculate event, with its text from the RowCount resource. Column 1
            // counts rows, shown as 1,234 style.
            if (gvDetail.Columns.Count > 2)
            {
                gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
                gvDetail.Columns[1].SummaryItem.SummaryType = SummaryItemType.Count;
                gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked panels are laid out starting from the last one added. pnlStatus takes the bottom
        /// 23 (Y 689), pnlTop takes the top 45, pnlBottom takes the 45 above the status strip (Y
        /// 644), and pnlMaster fills the remaining 599 of the 712-high client area. KeyPreview is
        /// set here, and Form_KeyDown depends on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlStatus = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblStatus = new System.Windows.Forms.Label();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.BtnSelPersGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessageBox = new DevExpress.XtraEditors.LabelControl();
            this.GridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(42, 28);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "名称";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaster.Location = new System.Drawing.Point(0, 45);
            this.pnlMaster.Name = "pnlMaster";
            this.pnlMaster.Size = new System.Drawing.Size(984, 599);
            this.pnlMaster.TabIndex = 11;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 689);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(984, 23);
            this.pnlStatus.TabIndex = 10;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.Transparent;
            this.lblStatus.Location = new System.Drawing.Point(3, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(270, 17);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "仓库名称：中心仓 | 工号：A0001 | 名称：张三";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(780, 9);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(93, 30);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "确定(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnExit);
            this.pnlBottom.Controls.Add(this.BtnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 644);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(984, 45);
            this.pnlBottom.TabIndex = 8;
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(879, 9);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(93, 30);
            this.BtnExit.TabIndex = 1;
            this.BtnExit.Text = "退出(Esc)";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.BtnSelPersGroup);
            this.pnlTop.Controls.Add(this.lblMessageBox);
            this.pnlTop.Controls.Add(this.lblCaption);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(984, 45);
            this.pnlTop.TabIndex = 9;
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(869, 7);
            this.BtnSelPersGroup.Name = "BtnSelPersGroup";
            this.BtnSelPersGroup.Size = new System.Drawing.Size(110, 30);
            this.BtnSelPersGroup.TabIndex = 2;
            this.BtnSelPersGroup.Text = "组员选择(&E)";
            this.BtnSelPersGroup.Visible = false;
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(101, 10);
            this.lblMessageBox.Name = "lblMessageBox";
            this.lblMessageBox.Size = new System.Drawing.Size(44, 25);
            this.lblMessageBox.TabIndex = 1;
            this.lblMessageBox.Text = "提示";
            // 
            // GridMenu
            // 
            this.GridMenu.Name = "GridMenu";
            this.GridMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // FrmEWMS_ScanBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 712);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlStatus);
            this.KeyPreview = true;
            this.Name = "FrmEWMS_ScanBase";
            this.ShowInTaskbar = false;
            this.Text = "FrmWMS_ScanBase";
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
       
    }
}
