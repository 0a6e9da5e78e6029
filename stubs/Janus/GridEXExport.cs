// Stand-in for the Janus Systems GridEX exporter (Janus.Windows.GridEX.Export): writes a grid as an Excel 2003 XML spreadsheet.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Janus.Windows.GridEX.Export
{
    /// <summary>
    /// Writes the columns and rows the grid shows (captions as the header row, group rows as
    /// bold lines) as SpreadsheetML 2003, which Excel and LibreOffice open under the .xls name.
    /// </summary>
    public class GridEXExporter : Component
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public GridEXExporter()
        {
        }

        public GridEXExporter(IContainer container) : this()
        {
            container?.Add(this);
        }

        public GridEX GridEX { get; set; }

        public void Export(Stream stream)
        {
            var columns = GridEX.ExportColumns();
            var rows = GridEX.ExportRows();
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", Ss);
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                w.WriteStartElement("", "Styles", Ss);
                WriteStyle(w, "Bold", "Font", "Bold", "1");
                WriteStyle(w, "Date", "NumberFormat", "Format", "Short Date");
                WriteStyle(w, "DateTime", "NumberFormat", "Format", "General Date");
                WriteStyle(w, "Number", "NumberFormat", "Format", "#,##0.00");
                w.WriteEndElement();

                string name = new string((GridEX.RootTable?.Caption ?? "Sheet1").Select(c => "[]:*?/\\".IndexOf(c) >= 0 ? ' ' : c).ToArray());
                w.WriteStartElement("", "Worksheet", Ss);
                w.WriteAttributeString("ss", "Name", Ss, name.Length > 31 ? name.Substring(0, 31) : name);
                w.WriteStartElement("", "Table", Ss);
                foreach (GridEXColumn column in columns)
                {
                    w.WriteStartElement("", "Column", Ss);
                    w.WriteAttributeString("ss", "Width", Ss, (column.Width * 0.75).ToString(CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                }
                w.WriteStartElement("", "Row", Ss);
                foreach (GridEXColumn column in columns)
                    WriteCell(w, "String", column.Caption, "Bold");
                w.WriteEndElement();
                foreach (GridEXRow row in rows)
                {
                    w.WriteStartElement("", "Row", Ss);
                    if (row.RowType != RowType.Record)
                        WriteCell(w, "String", row.GroupCaption, "Bold");
                    else
                    {
                        foreach (GridEXColumn column in columns)
                            WriteValue(w, row.Cells[column.Key].Value);
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private static void WriteStyle(XmlWriter w, string id, string element, string attribute, string value)
        {
            w.WriteStartElement("", "Style", Ss);
            w.WriteAttributeString("ss", "ID", Ss, id);
            w.WriteStartElement("", element, Ss);
            w.WriteAttributeString("ss", attribute, Ss, value);
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private static void WriteValue(XmlWriter w, object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    w.WriteElementString("", "Cell", Ss, "");
                    break;
                case DateTime date:
                    WriteCell(w, "DateTime", date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture), date.TimeOfDay == TimeSpan.Zero ? "Date" : "DateTime");
                    break;
                case decimal _:
                case double _:
                case float _:
                    WriteCell(w, "Number", Convert.ToString(value, CultureInfo.InvariantCulture), "Number");
                    break;
                case byte _:
                case short _:
                case int _:
                case long _:
                    WriteCell(w, "Number", Convert.ToString(value, CultureInfo.InvariantCulture), null);
                    break;
                default:
                    WriteCell(w, "String", GridEX.Format(value), null);
                    break;
            }
        }

        private static void WriteCell(XmlWriter w, string type, string text, string style)
        {
            w.WriteStartElement("", "Cell", Ss);
            if (style != null)
                w.WriteAttributeString("ss", "StyleID", Ss, style);
            w.WriteStartElement("", "Data", Ss);
            w.WriteAttributeString("ss", "Type", Ss, type);
            w.WriteString(text ?? "");
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}
