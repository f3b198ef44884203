// Stand-in for DevExpress (namespace DevExpress.XtraPrinting): the export options the project's
// screens pass to GridView.ExportToXlsx, and the writer of the .xlsx file (DocumentFormat.OpenXml).
using System;
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public enum XlsxExportMode { SingleFile, SingleFilePageByPage }

    public class XlsxExportOptions
    {
        public XlsxExportOptions()
        {
        }

        public XlsxExportOptions(TextExportMode textExportMode, bool showGridLines)
        {
            TextExportMode = textExportMode;
            ShowGridLines = showGridLines;
        }

        public TextExportMode TextExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public XlsxExportMode ExportMode { get; set; }
        public string SheetName { get; set; } = "";
    }

    // Writes one sheet: a header row of texts, then rows of texts (string) and numbers (decimal).
    internal static class XlsxWriter
    {
        public static void Write(string path, string sheetName, string[] header, List<object[]> rows)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook();
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData();
                ws.Worksheet = new Worksheet(data);
                Sheets sheets = wb.Workbook.AppendChild(new Sheets());
                string name = sheetName.Length > 31 ? sheetName.Substring(0, 31) : sheetName;
                sheets.Append(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1U, Name = name });
                uint n = 1;
                data.Append(MakeRow(n++, header));
                foreach (object[] r in rows)
                {
                    data.Append(MakeRow(n++, r));
                }
                wb.Workbook.Save();
            }
        }

        private static Row MakeRow(uint index, object[] values)
        {
            Row row = new Row { RowIndex = index };
            for (int i = 0; i < values.Length; i++)
            {
                string reference = ColumnName(i) + index.ToString(CultureInfo.InvariantCulture);
                Cell cell;
                if (values[i] is decimal)
                {
                    cell = new Cell { CellReference = reference, DataType = CellValues.Number,
                        CellValue = new CellValue(((decimal)values[i]).ToString(CultureInfo.InvariantCulture)) };
                }
                else
                {
                    cell = new Cell { CellReference = reference, DataType = CellValues.InlineString,
                        InlineString = new InlineString(new Text(Convert.ToString(values[i]) ?? "") { Space = SpaceProcessingModeValues.Preserve }) };
                }
                row.Append(cell);
            }
            return row;
        }

        private static string ColumnName(int index)
        {
            string s = "";
            index++;
            while (index > 0)
            {
                int m = (index - 1) % 26;
                s = (char)('A' + m) + s;
                index = (index - 1) / 26;
            }
            return s;
        }
    }
}
