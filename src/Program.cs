/*
 * Starts the desktop tool: App.config settings go into SysParam, the database is built from SQL
 * scripts when its file is absent or empty, and a window opens with one button per screen.
 * LoadSettings must run before EnsureDatabase, because the database file path is derived from
 * WriteFilePath.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FacPUB;

namespace FrmEWMS
{
    /// <summary>
    /// The start: settings into SysParam (in place of the larger program's sign-in), the database
    /// made on first start, and a main window with one entry per screen.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            LoadSettings();
            EnsureDatabase();
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Fills SysParam from App.config. Relative paths are taken from the program's folder.
        /// </summary>
        public static void LoadSettings()
        {
            // Absent keys read as null; Path.Combine below throws on null, so WriteFilePath and
            // DatabaseFile must be set.
            var s = ConfigurationManager.AppSettings;
            SysParam.Company = s["Company"];
            SysParam.UserID = s["UserID"];
            SysParam.UserCode = s["UserCode"];
            SysParam.PersonnelID = s["PersonnelID"];
            SysParam.WmsPersonnelCode = s["PersonnelCode"];
            SysParam.WmsPersonnelName = s["PersonnelName"];
            SysParam.WmsStockID = s["StockID"];
            SysParam.WmsStockCode = s["StockCode"];
            SysParam.WmsStockName = s["StockName"];
            SysParam.LanguageCode = s["LanguageCode"];
            SysParam.CarrierUrl = s["CarrierUrl"];
            // Path.Combine keeps an absolute setting as given and puts a relative one under the
            // program folder; DatabaseFile is in turn combined with WriteFilePath.
            SysParam.WriteFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, s["WriteFilePath"]);
            SysParam.DatabaseFile = Path.Combine(SysParam.WriteFilePath, s["DatabaseFile"]);
            // Report spool files go to a Spool folder under WriteFilePath.
            FastReport.Report.SpoolRoot = Path.Combine(SysParam.WriteFilePath, "Spool");
        }

        /// <summary>
        /// Runs Database/*.sql, in name order, on a new or empty database file.
        /// </summary>
        public static void EnsureDatabase()
        {
            // An existing non-empty file counts as set up, so the scripts never run against a
            // database in use.
            if (File.Exists(SysParam.DatabaseFile) && new FileInfo(SysParam.DatabaseFile).Length > 0) return;
            // The folder must exist before the scripts can create the file.
            Directory.CreateDirectory(Path.GetDirectoryName(SysParam.DatabaseFile));
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database");
            // Ordinal ordering makes the run order follow file names byte by byte, whatever the
            // culture, so prefixes such as 01_ and 02_ decide it; each file is sent whole as one
            // batch.
            foreach (string file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
            {
                Wordbook.ExecutSql(File.ReadAllText(file));
            }
        }
    }

    /// <summary>
    /// The main window: one entry per screen, each opening the real form.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "电商出库";
            ClientSize = new System.Drawing.Size(260, 330);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            Controls.Add(panel);
            Add(panel, "订单管理", () => new Out.OrderBillManage());
            Add(panel, "制作拣货工单", () => new Out.PickBillCreate());
            Add(panel, "拣货工单管理", () => new Out.PickBillManage());
            Add(panel, "出货单管理", () => new Out.OutBillNoManage());
            Add(panel, "出库复核", () => new Out.OutBillCheck());
            Add(panel, "出库复核(拣货工单)", () => new Out.OutBillCheck2());
            Add(panel, "打印参数设置", () => new Print.FrmEWMS_PrintParamSet());
            Add(panel, "储位库存查询", () => new StorerAdjust.FrmEWMS_LookUpStorerQty());
        }

        /// <summary>
        /// Each click builds a new form with Show(this), owned by the main window; a failure in the
        /// constructor or in Show goes to a message box instead of ending the program.
        /// </summary>
        private void Add(FlowLayoutPanel panel, string caption, Func<Form> create)
        {
            var button = new Button { Text = caption, Width = 220, Height = 30 };
            button.Click += (sender, e) =>
            {
                try
                {
                    create().Show(this);
                }
                catch (Exception ex)
                {
                    CommonCls.HKMessageBox.Show(ex.Message);
                }
            };
            panel.Controls.Add(button);
        }
    }
}
