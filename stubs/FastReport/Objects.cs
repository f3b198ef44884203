// Stand-in for FastReport's report objects (namespaces FastReport and FastReport.Barcode), written
// from the project's callers: the objects that Report.Load reads from an .frx file and that
// FindObject returns by name; the callers set BarcodeObject.Text.
using System.Collections.Generic;

namespace FastReport
{
    public class Base
    {
        public string Name { get; set; }

        public string Text { get; set; } = "";
    }

    /// <summary>
    /// Text with [Table.Field] expressions.
    /// </summary>
    internal class TextObject : Base
    {
    }

    /// <summary>
    /// A band of a ReportPage; with a DataSource (table name) it repeats for that table's rows.
    /// </summary>
    internal class BandBase : Base
    {
        public string DataSource { get; set; }

        public List<Base> Objects { get; } = new List<Base>();
    }
}

namespace FastReport.Barcode
{
    /// <summary>
    /// A barcode; the stand-in prints its Text (with [Table.Field] filled in, as for text objects).
    /// </summary>
    public class BarcodeObject : Base
    {
    }
}
