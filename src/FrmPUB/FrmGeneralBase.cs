using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>
    /// The base of the list screens: a toolbar (barManager1) over a condition panel (pnlTop) and
    /// a data panel (pnlMaster). The toolbar buttons start hidden, except Refresh; a screen shows
    /// the ones it uses in its InitControl, gives them captions and wires their ItemClick.
    /// Only Refresh is wired here, to BtnRefresh_ItemClick: the screens wire the other buttons
    /// and the audit menu items themselves, so a job runs once per click.
    /// BtnAudit drops down AuditMenu (barMenuAudit, barCancelAudit); the same menu is the
    /// right-click menu of pnlMaster (and the grids in it) while BtnAudit is shown.
    /// </summary>
    public class FrmGeneralBase : FrmBase
    {
        private IContainer components;
        protected BarManager barManager1;
        private Bar barTool;
        private BarDockControl barDockControlTop;
        protected BarLargeButtonItem BtnRefresh;
        protected BarLargeButtonItem BtnAdd;
        protected BarLargeButtonItem BtnEdit;
        protected BarLargeButtonItem BtnDelete;
        protected BarLargeButtonItem BtnAudit;
        protected BarLargeButtonItem BtnPost;
        protected BarLargeButtonItem BtnPrint;
        protected BarLargeButtonItem BtnExcel;
        protected PopupMenu AuditMenu;
        protected BarButtonItem barMenuAudit;
        protected BarButtonItem barCancelAudit;
        /// <summary>The menu for importing from Excel; none of the screens fills it.</summary>
        protected PopupMenu ExcelImportMenu;
        /// <summary>The toolbar images; each screen loads them from its .resx.</summary>
        protected ImageList HKToolImageList;
        protected Panel pnlTop;
        protected Panel pnlMaster;

        /// <summary>The function code of the screen.</summary>
        protected string FormModuleCode = "";

        public FrmGeneralBase()
        {
            InitializeComponent();
            HookRightClick(pnlMaster);
        }

        /// <summary>Sets up the screen's controls; the screens call it from Form_Load.</summary>
        protected virtual void InitControl()
        {
        }

        protected virtual void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        protected virtual void BtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        protected virtual void BtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        protected virtual void BtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        protected virtual void barMenuAudit_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        protected virtual void barCancelAudit_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// The usual look of a list grid: no group panel or column menu, a footer with the row
        /// count (the label in the first column, the count in the second) and the sums of the
        /// Qty columns, and read-only columns (a screen opens the ones the user may edit
        /// afterwards). isEditable decides whether the view may be edited at all.
        /// </summary>
        public static void SetDefaultGridViewOption(GridView gv, bool isEditable, bool allowSort)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowFooter = true;
            gv.OptionsMenu.EnableColumnMenu = false;
            gv.OptionsCustomization.AllowSort = allowSort;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsBehavior.ReadOnly = !isEditable;
            if (gv.Columns.Count >= 2)
            {
                gv.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gv.Columns[0].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
                gv.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gv.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            }
            foreach (GridColumn column in gv.Columns)
            {
                column.OptionsColumn.ReadOnly = true;
                if (column.Name.Contains("Qty"))
                {
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.DisplayFormat = "{0:n0}";
                }
            }
        }

        /// <summary>
        /// Listens to the mouse of the control and of every control put inside it, now or later,
        /// so that a right click anywhere in pnlMaster (a grid included) reaches pnlMaster_MouseUp.
        /// </summary>
        private void HookRightClick(Control control)
        {
            control.MouseUp += new MouseEventHandler(pnlMaster_MouseUp);
            control.ControlAdded += delegate (object sender, ControlEventArgs e) { HookRightClick(e.Control); };
            foreach (Control child in control.Controls)
            {
                HookRightClick(child);
            }
        }

        /// <summary>
        /// A right click in pnlMaster opens AuditMenu at the mouse, while BtnAudit is shown and
        /// enabled.
        /// </summary>
        private void pnlMaster_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && BtnAudit.Visibility == BarItemVisibility.Always && BtnAudit.Enabled)
            {
                AuditMenu.ShowPopup(Control.MousePosition);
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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.barTool = new Bar();
            this.barDockControlTop = new BarDockControl();
            this.BtnRefresh = new BarLargeButtonItem();
            this.BtnAdd = new BarLargeButtonItem();
            this.BtnEdit = new BarLargeButtonItem();
            this.BtnDelete = new BarLargeButtonItem();
            this.BtnAudit = new BarLargeButtonItem();
            this.BtnPost = new BarLargeButtonItem();
            this.BtnPrint = new BarLargeButtonItem();
            this.BtnExcel = new BarLargeButtonItem();
            this.AuditMenu = new PopupMenu(this.components);
            this.barMenuAudit = new BarButtonItem();
            this.barCancelAudit = new BarButtonItem();
            this.ExcelImportMenu = new PopupMenu(this.components);
            this.HKToolImageList = new ImageList(this.components);
            this.pnlTop = new Panel();
            this.pnlMaster = new Panel();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.barTool });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.barManager1.Images = this.HKToolImageList;
            this.barManager1.LargeImages = this.HKToolImageList;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.BtnRefresh,
            this.BtnAdd,
            this.BtnEdit,
            this.BtnDelete,
            this.BtnAudit,
            this.BtnPost,
            this.BtnPrint,
            this.BtnExcel,
            this.barMenuAudit,
            this.barCancelAudit});
            this.barManager1.MaxItemId = 10;
            // 
            // barTool
            // 
            this.barTool.BarName = "barTool";
            this.barTool.DockCol = 0;
            this.barTool.DockRow = 0;
            this.barTool.DockStyle = BarDockStyle.Top;
            this.barTool.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.BtnRefresh),
            new LinkPersistInfo(this.BtnAdd),
            new LinkPersistInfo(this.BtnEdit),
            new LinkPersistInfo(this.BtnDelete),
            new LinkPersistInfo(this.BtnAudit),
            new LinkPersistInfo(this.BtnPost),
            new LinkPersistInfo(this.BtnPrint),
            new LinkPersistInfo(this.BtnExcel)});
            this.barTool.OptionsBar.UseWholeRow = true;
            this.barTool.Text = "工具栏";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Name = "barDockControlTop";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Caption = "刷新";
            this.BtnRefresh.Id = 0;
            this.BtnRefresh.ImageIndex = 7;
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.ItemClick += new ItemClickEventHandler(this.BtnRefresh_ItemClick);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Caption = "新增";
            this.BtnAdd.Id = 1;
            this.BtnAdd.ImageIndex = 10;
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Visibility = BarItemVisibility.Never;
            // 
            // BtnEdit
            // 
            this.BtnEdit.Caption = "修改";
            this.BtnEdit.Id = 2;
            this.BtnEdit.ImageIndex = 11;
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Visibility = BarItemVisibility.Never;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Caption = "删除";
            this.BtnDelete.Id = 3;
            this.BtnDelete.ImageIndex = 13;
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Visibility = BarItemVisibility.Never;
            // 
            // BtnAudit
            // 
            this.BtnAudit.ButtonStyle = BarButtonStyle.DropDown;
            this.BtnAudit.Caption = "审核";
            this.BtnAudit.DropDownControl = this.AuditMenu;
            this.BtnAudit.Id = 4;
            this.BtnAudit.ImageIndex = 16;
            this.BtnAudit.Name = "BtnAudit";
            this.BtnAudit.Visibility = BarItemVisibility.Never;
            // 
            // BtnPost
            // 
            this.BtnPost.Caption = "过帐";
            this.BtnPost.Enabled = false;
            this.BtnPost.Id = 5;
            this.BtnPost.ImageIndex = 14;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.Visibility = BarItemVisibility.Never;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Caption = "打印";
            this.BtnPrint.Id = 6;
            this.BtnPrint.ImageIndex = 8;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Visibility = BarItemVisibility.Never;
            // 
            // BtnExcel
            // 
            this.BtnExcel.Caption = "导出";
            this.BtnExcel.Enabled = false;
            this.BtnExcel.Id = 7;
            this.BtnExcel.ImageIndex = 9;
            this.BtnExcel.Name = "BtnExcel";
            this.BtnExcel.Visibility = BarItemVisibility.Never;
            // 
            // AuditMenu
            // 
            this.AuditMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barMenuAudit),
            new LinkPersistInfo(this.barCancelAudit)});
            this.AuditMenu.Manager = this.barManager1;
            this.AuditMenu.Name = "AuditMenu";
            // 
            // barMenuAudit
            // 
            this.barMenuAudit.Caption = "审核";
            this.barMenuAudit.Id = 8;
            this.barMenuAudit.ImageIndex = 16;
            this.barMenuAudit.Name = "barMenuAudit";
            // 
            // barCancelAudit
            // 
            this.barCancelAudit.Caption = "反审核";
            this.barCancelAudit.Id = 9;
            this.barCancelAudit.ImageIndex = 24;
            this.barCancelAudit.Name = "barCancelAudit";
            // 
            // ExcelImportMenu
            // 
            this.ExcelImportMenu.Manager = this.barManager1;
            this.ExcelImportMenu.Name = "ExcelImportMenu";
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.HKToolImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.HKToolImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 100);
            this.pnlTop.TabIndex = 1;
            // 
            // pnlMaster
            // 
            this.pnlMaster.Dock = DockStyle.Fill;
            this.pnlMaster.Name = "pnlMaster";
            this.pnlMaster.TabIndex = 2;
            // 
            // FrmGeneralBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmGeneralBase";
            this.Text = "FrmGeneralBase";
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.AuditMenu)).EndInit();
            ((ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
