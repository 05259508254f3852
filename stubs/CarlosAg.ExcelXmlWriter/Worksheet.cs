// Stand-in for CarlosAg.ExcelXmlWriter (not served): worksheet, table, rows, columns and cells of an Excel 2003 XML Spreadsheet.
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public enum DataType { NotSet, String, Number, Boolean, DateTime, Error }

    public class Worksheet
    {
        private readonly string name;

        internal Worksheet(string name)
        {
            this.name = name;
        }

        public WorksheetTable Table { get; } = new WorksheetTable();

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Worksheet", Workbook.SpreadsheetNamespace);
            Workbook.WriteAttribute(writer, "Name", name);
            Table.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class WorksheetTable
    {
        public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
        public WorksheetColumnCollection Columns { get; } = new WorksheetColumnCollection();

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Table", Workbook.SpreadsheetNamespace);
            // Columns are positional and must all come before the first row.
            foreach (var width in Columns.Widths)
            {
                writer.WriteStartElement("", "Column", Workbook.SpreadsheetNamespace);
                Workbook.WriteAttribute(writer, "Width", width.ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            foreach (var row in Rows.Items)
                row.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class WorksheetColumnCollection
    {
        internal readonly List<int> Widths = new List<int>();

        public void Add(int width)
        {
            Widths.Add(width);
        }
    }

    public class WorksheetRowCollection
    {
        internal readonly List<WorksheetRow> Items = new List<WorksheetRow>();

        public WorksheetRow Add()
        {
            var row = new WorksheetRow();
            Items.Add(row);
            return row;
        }

        public void Add(WorksheetRow row)
        {
            Items.Add(row);
        }
    }

    public class WorksheetRow
    {
        public WorksheetCellCollection Cells { get; } = new WorksheetCellCollection();

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Row", Workbook.SpreadsheetNamespace);
            foreach (var cell in Cells.Items)
                cell.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class WorksheetCellCollection
    {
        internal readonly List<WorksheetCell> Items = new List<WorksheetCell>();

        public void Add(WorksheetCell cell)
        {
            Items.Add(cell);
        }
    }

    public class WorksheetCell
    {
        private readonly string text;
        private readonly DataType type;
        private readonly string styleID;

        public WorksheetCell()
        {
        }

        public WorksheetCell(string text, DataType type, string styleID)
        {
            this.text = text;
            this.type = type;
            this.styleID = styleID;
        }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Cell", Workbook.SpreadsheetNamespace);
            if (styleID != null)
                Workbook.WriteAttribute(writer, "StyleID", styleID);
            if (type != DataType.NotSet)
            {
                writer.WriteStartElement("", "Data", Workbook.SpreadsheetNamespace);
                Workbook.WriteAttribute(writer, "Type", type.ToString());
                writer.WriteString(text ?? "");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
