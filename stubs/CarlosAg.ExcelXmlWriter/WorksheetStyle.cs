// Stand-in for CarlosAg.ExcelXmlWriter (not served): cell styles (borders, font, alignment) of an Excel 2003 XML Spreadsheet.
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public enum LineStyleOption { NotSet, None, Continuous, Dash, Dot, DashDot, DashDotDot, SlantDashDot, Double }

    public enum StylePosition { NotSet, Left, Top, Right, Bottom, DiagonalLeft, DiagonalRight }

    public enum StyleHorizontalAlignment { Automatic, Left, Center, Right, Fill, Justify, CenterAcrossSelection, Distributed, JustifyDistributed }

    public class WorksheetStyle
    {
        public WorksheetStyle(string id)
        {
            ID = id;
        }

        public string ID { get; }
        public WorksheetStyleBorderCollection Borders { get; } = new WorksheetStyleBorderCollection();
        public WorksheetStyleFont Font { get; } = new WorksheetStyleFont();
        public WorksheetStyleAlignment Alignment { get; } = new WorksheetStyleAlignment();

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Style", Workbook.SpreadsheetNamespace);
            Workbook.WriteAttribute(writer, "ID", ID);
            if (Alignment.Horizontal != StyleHorizontalAlignment.Automatic)
            {
                writer.WriteStartElement("", "Alignment", Workbook.SpreadsheetNamespace);
                Workbook.WriteAttribute(writer, "Horizontal", Alignment.Horizontal.ToString());
                writer.WriteEndElement();
            }
            if (Borders.Count > 0)
            {
                writer.WriteStartElement("", "Borders", Workbook.SpreadsheetNamespace);
                foreach (var border in Borders.Items)
                    border.Write(writer);
                writer.WriteEndElement();
            }
            if (Font.Bold || Font.Italic)
            {
                writer.WriteStartElement("", "Font", Workbook.SpreadsheetNamespace);
                if (Font.Bold)
                    Workbook.WriteAttribute(writer, "Bold", "1");
                if (Font.Italic)
                    Workbook.WriteAttribute(writer, "Italic", "1");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    public class WorksheetStyleBorderCollection
    {
        internal readonly List<WorksheetStyleBorder> Items = new List<WorksheetStyleBorder>();

        internal int Count
        {
            get { return Items.Count; }
        }

        public WorksheetStyleBorder Add()
        {
            var border = new WorksheetStyleBorder();
            Items.Add(border);
            return border;
        }

        public void Add(WorksheetStyleBorder border)
        {
            Items.Add(border);
        }
    }

    public class WorksheetStyleBorder
    {
        public string Color { get; set; }
        public LineStyleOption LineStyle { get; set; }
        public StylePosition Position { get; set; }
        public int Weight { get; set; }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("", "Border", Workbook.SpreadsheetNamespace);
            if (Position != StylePosition.NotSet)
                Workbook.WriteAttribute(writer, "Position", Position.ToString());
            if (LineStyle != LineStyleOption.NotSet)
                Workbook.WriteAttribute(writer, "LineStyle", LineStyle.ToString());
            Workbook.WriteAttribute(writer, "Weight", Weight.ToString(CultureInfo.InvariantCulture));
            if (Color != null)
                Workbook.WriteAttribute(writer, "Color", ToRgb(Color));
            writer.WriteEndElement();
        }

        // The format wants #rrggbb; a colour name such as "Black" is turned into that form.
        private static string ToRgb(string color)
        {
            var known = System.Drawing.Color.FromName(color);
            return known.IsKnownColor ? string.Format("#{0:x2}{1:x2}{2:x2}", known.R, known.G, known.B) : color;
        }
    }

    public class WorksheetStyleFont
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
    }

    public class WorksheetStyleAlignment
    {
        public StyleHorizontalAlignment Horizontal { get; set; }
    }
}
