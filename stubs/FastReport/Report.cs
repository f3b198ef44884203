// Stand-in for FastReport's Report (namespace FastReport): a report printer is a renderer and a
// device, which can't be had here. Written from the project's callers: Load(.frx), FindObject,
// RegisterData, PrintSettings, Print() and Show(modal, owner). The report is rendered as plain
// text (template name, printer name, each text object with its [Table.Field] expressions filled
// from the registered rows, barcode text); Print() writes that text to a new file in the spool
// folder of the printer, Path.Combine(SpoolRoot, printer), and Show() opens it in a window.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FastReport
{
    public class Report : System.ComponentModel.Component
    {
        /// <summary>
        /// Folder that holds one spool folder per printer; Program.Main sets it.
        /// </summary>
        public static string SpoolRoot { get; set; }

        static readonly Regex Expression = new Regex(@"\[([^\[\]\.]+)\.([^\[\]]+)\]");

        string templateName = "";
        readonly List<BandBase> bands = new List<BandBase>();
        readonly Dictionary<string, Base> objects = new Dictionary<string, Base>();
        DataSet data = new DataSet();

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        /// <summary>
        /// Reads the bands of the ReportPage elements, with their TextObjects and BarcodeObjects.
        /// A DataBand with a DataSource (a table name) repeats once for each row of that table.
        /// </summary>
        public void Load(string fileName)
        {
            XDocument doc = XDocument.Load(fileName);
            templateName = (string)doc.Root.Attribute("ReportInfo.Name") ?? Path.GetFileNameWithoutExtension(fileName);
            bands.Clear();
            objects.Clear();
            foreach (XElement page in doc.Root.Elements("ReportPage"))
            {
                foreach (XElement band in page.Elements())
                {
                    bands.Add(ReadBand(band));
                }
            }
        }

        BandBase ReadBand(XElement element)
        {
            BandBase band = new BandBase();
            band.Name = (string)element.Attribute("Name");
            band.DataSource = (string)element.Attribute("DataSource");
            Remember(band);
            foreach (XElement child in element.Elements())
            {
                Base item;
                if (child.Name == "TextObject")
                {
                    item = new TextObject();
                }
                else if (child.Name == "BarcodeObject")
                {
                    item = new Barcode.BarcodeObject();
                }
                else
                {
                    continue;
                }
                item.Name = (string)child.Attribute("Name");
                item.Text = (string)child.Attribute("Text") ?? "";
                Remember(item);
                band.Objects.Add(item);
            }
            return band;
        }

        void Remember(Base item)
        {
            if (!string.IsNullOrEmpty(item.Name))
            {
                objects[item.Name] = item;
            }
        }

        /// <summary>
        /// The object of that name in the loaded file, or null.
        /// </summary>
        public Base FindObject(string name)
        {
            Base item;
            return objects.TryGetValue(name, out item) ? item : null;
        }

        public void RegisterData(DataSet dataSet)
        {
            data = dataSet ?? new DataSet();
        }

        /// <summary>
        /// Writes the filled-in report to a new file in the printer's spool folder. With no printer
        /// set, the machine's default printer is used.
        /// </summary>
        public void Print()
        {
            if (string.IsNullOrEmpty(SpoolRoot))
            {
                throw new InvalidOperationException("FastReport.Report.SpoolRoot is not set");
            }
            string printer = PrinterName();
            string folder = Path.Combine(SpoolRoot, printer);
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, Render(printer), new UTF8Encoding(false));
        }

        /// <summary>
        /// Opens the filled-in report in a window, modal (with its owner) when asked.
        /// </summary>
        public void Show(bool modal, IWin32Window owner)
        {
            Form form = new Form();
            form.Text = templateName;
            form.Size = new Size(640, 480);
            TextBox text = new TextBox();
            text.Name = "txtReport";
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.WordWrap = false;
            text.Dock = DockStyle.Fill;
            text.Text = Render(PrinterName()).Replace("\n", Environment.NewLine);
            form.Controls.Add(text);
            if (modal)
            {
                form.ShowDialog(owner);
                form.Dispose();
            }
            else
            {
                form.Show(owner);
            }
        }

        string PrinterName()
        {
            if (!string.IsNullOrEmpty(PrintSettings.Printer))
            {
                return PrintSettings.Printer;
            }
            string printer = new System.Drawing.Printing.PrinterSettings().PrinterName;
            return string.IsNullOrEmpty(printer) ? "Default" : printer;
        }

        string Render(string printer)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Template: ").Append(templateName).Append('\n');
            sb.Append("Printer: ").Append(printer).Append('\n');
            foreach (BandBase band in bands)
            {
                if (string.IsNullOrEmpty(band.DataSource))
                {
                    foreach (Base item in band.Objects)
                    {
                        sb.Append(Fill(item, null)).Append('\n');
                    }
                    continue;
                }
                // A data band gives one line for each row of its table.
                if (!data.Tables.Contains(band.DataSource))
                {
                    continue;
                }
                foreach (DataRow row in data.Tables[band.DataSource].Rows)
                {
                    List<string> line = new List<string>();
                    foreach (Base item in band.Objects)
                    {
                        line.Add(Fill(item, row));
                    }
                    sb.Append(string.Join("  ", line)).Append('\n');
                }
            }
            return sb.ToString();
        }

        string Fill(Base item, DataRow bandRow)
        {
            string text = Expression.Replace(item.Text, m => Value(m.Groups[1].Value, m.Groups[2].Value, bandRow));
            return item is Barcode.BarcodeObject ? item.Name + ": " + text : text;
        }

        /// <summary>
        /// The field of the band's row when it is of that table, else of the table's first row. A
        /// table that was not registered gives empty text; an unknown field of a registered table
        /// is an error.
        /// </summary>
        string Value(string tableName, string field, DataRow bandRow)
        {
            if (!data.Tables.Contains(tableName))
            {
                return "";
            }
            DataTable table = data.Tables[tableName];
            if (!table.Columns.Contains(field))
            {
                throw new Exception("Report " + templateName + ": " + tableName + "." + field + " not found");
            }
            DataRow row = bandRow != null && bandRow.Table == table ? bandRow : null;
            if (row == null)
            {
                if (table.Rows.Count == 0)
                {
                    return "";
                }
                row = table.Rows[0];
            }
            return Convert.ToString(row[field]);
        }
    }

    public class PrintSettings
    {
        public string Printer { get; set; } = "";

        /// <summary>
        /// Every caller prints without the dialog; the stand-in never shows one.
        /// </summary>
        public bool ShowDialog { get; set; } = true;
    }
}
