// Stand-in for CarlosAg.ExcelXmlWriter (not served): the workbook that DataTable2Excel.Operations fills and saves as an Excel 2003 XML Spreadsheet.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public class Workbook
    {
        internal const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";
        internal const string OfficeNamespace = "urn:schemas-microsoft-com:office:office";
        internal const string ExcelNamespace = "urn:schemas-microsoft-com:office:excel";

        public DocumentProperties Properties { get; } = new DocumentProperties();
        public ExcelWorkbook ExcelWorkbook { get; } = new ExcelWorkbook();
        public WorksheetStyleCollection Styles { get; } = new WorksheetStyleCollection();
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void Save(string filename)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (var writer = XmlWriter.Create(filename, settings))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("", "Workbook", SpreadsheetNamespace);
                writer.WriteAttributeString("xmlns", "o", null, OfficeNamespace);
                writer.WriteAttributeString("xmlns", "x", null, ExcelNamespace);
                writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
                Properties.Write(writer);
                ExcelWorkbook.Write(writer);
                Styles.Write(writer);
                foreach (var sheet in Worksheets.Items)
                    sheet.Write(writer);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        internal static void WriteAttribute(XmlWriter writer, string name, string value)
        {
            writer.WriteAttributeString("ss", name, SpreadsheetNamespace, value);
        }
    }

    public class DocumentProperties
    {
        public string Author { get; set; }
        public string Company { get; set; }
        public DateTime Created { get; set; }
        public string Version { get; set; }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "DocumentProperties", Workbook.OfficeNamespace);
            if (Author != null)
                writer.WriteElementString("", "Author", Workbook.OfficeNamespace, Author);
            if (Created != DateTime.MinValue)
                writer.WriteElementString("", "Created", Workbook.OfficeNamespace, Created.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture));
            if (Company != null)
                writer.WriteElementString("", "Company", Workbook.OfficeNamespace, Company);
            if (Version != null)
                writer.WriteElementString("", "Version", Workbook.OfficeNamespace, Version);
            writer.WriteEndElement();
        }
    }

    public class ExcelWorkbook
    {
        public bool HideWorkbookTabs { get; set; }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "ExcelWorkbook", Workbook.ExcelNamespace);
            if (HideWorkbookTabs)
                writer.WriteElementString("", "HideWorkbookTabs", Workbook.ExcelNamespace, "");
            writer.WriteEndElement();
        }
    }

    public class WorksheetCollection
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(name);
            Items.Add(sheet);
            return sheet;
        }
    }

    public class WorksheetStyleCollection
    {
        private readonly List<WorksheetStyle> items = new List<WorksheetStyle>();

        public void Add(WorksheetStyle style)
        {
            items.Add(style);
        }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Styles", Workbook.SpreadsheetNamespace);
            // Borderless styles go first: LibreOffice otherwise carries the borders of an earlier
            // style over to the borderless ones that follow it. Excel reads either order.
            foreach (var style in items.OrderBy(s => s.Borders.Count > 0))
                style.Write(writer);
            writer.WriteEndElement();
        }
    }
}
