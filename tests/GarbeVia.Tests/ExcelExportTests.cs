using System;
using System.Data;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DataTable2Excel.Operations;
using Xunit;

namespace GarbeVia.Tests
{
    /// <summary>
    /// Each test gets a fresh instance, so each export goes to its own temporary .xls. Dispose
    /// restores the thread culture and deletes that file.
    /// </summary>
    public class ExcelExportTests : IDisposable
    {
        private static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the caller's culture
        /// from before it is switched to invariant. Dispose puts it back.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        // Mono's double.TryParse accepts "" under cs-CZ (which other tests set); .NET does not.
        public ExcelExportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            File.Delete(file);
        }

        private XDocument Export(WorkbookProperties properties, params object[][] rows)
        {
            var table = new DataTable();
            // "2024" is a header that looks like a number. It shows whether header cells go
            // through the same number recognition as data cells.
            foreach (var name in new[] { "Číslo", "2024", "Text" })
                table.Columns.Add(name, typeof(string));
            foreach (var row in rows)
                table.Rows.Add(row);
            Operations.ExportDataTable(table, file, properties);
            return XDocument.Load(file);
        }

        private static string[] Cells(XElement row)
        {
            // Each cell is flattened to "StyleID|Type|text" so a whole row compares in one
            // assertion. A cell without a Data element would throw here.
            return row.Elements(Ss + "Cell").Select(c => (string)c.Attribute(Ss + "StyleID") + "|" + (string)c.Element(Ss + "Data").Attribute(Ss + "Type") + "|" + c.Value).ToArray();
        }

        [Fact]
        public void ExportDataTable_WritesSpreadsheetWithTypedStyledCells()
        {
            var properties = new WorkbookProperties();
            properties.Style.ColumnWidths = new[] { 65, 75 };

            // Only plain unsigned digit strings become numbers, including values past the Int32
            // range: "12" and "99999999999" do, while "-5" and "1.5" stay text. DBNull gives an
            // empty String cell.
            var doc = Export(properties, new object[] { "12", "-5", "a <&> b" }, new object[] { "1.5", DBNull.Value, "99999999999" });

            var table = doc.Root.Element(Ss + "Worksheet").Element(Ss + "Table");
            // Only the widths that were given produce Column elements, so two widths give two
            // columns.
            Assert.Equal(new[] { "65", "75" }, table.Elements(Ss + "Column").Select(c => (string)c.Attribute(Ss + "Width")));
            var rows = table.Elements(Ss + "Row").ToArray();
            Assert.Equal(new[] { "defaultHeaderStyle|String|Číslo", "defaultHeaderCellNumberStyle|Number|2024", "defaultHeaderStyle|String|Text" }, Cells(rows[0]));
            Assert.Equal(new[] { "defaultDataCellNumberStyle|Number|12", "defaultDataCellStyle|String|-5", "defaultDataCellStyle|String|a <&> b" }, Cells(rows[1]));
            Assert.Equal(new[] { "defaultDataCellStyle|String|1.5", "defaultDataCellStyle|String|", "defaultDataCellNumberStyle|Number|99999999999" }, Cells(rows[2]));

            var styles = doc.Root.Element(Ss + "Styles").Elements(Ss + "Style").ToDictionary(s => (string)s.Attribute(Ss + "ID"));
            // Header and data each get a text style and a number style, making four in all.
            Assert.Equal(4, styles.Count);
            Assert.Equal("1", (string)styles["defaultHeaderStyle"].Element(Ss + "Font").Attribute(Ss + "Bold"));
            Assert.Equal("Top", (string)styles["defaultHeaderCellNumberStyle"].Descendants(Ss + "Border").Single().Attribute(Ss + "Position"));
            Assert.Equal("Left", (string)styles["defaultDataCellNumberStyle"].Element(Ss + "Alignment").Attribute(Ss + "Horizontal"));
        }

        [Theory]
        [InlineData(false, "7", "defaultDataCellStyle|String|7")]
        [InlineData(true, "٣", "defaultDataCellStyle|String|٣")]
        public void ExportDataTable_KeepsTextWhenNotAPlainNumber(bool recognize, string value, string expected)
        {
            var properties = new WorkbookProperties { RecognizeNumberFromString = recognize };

            var doc = Export(properties, new object[] { value, value, value });

            var rows = doc.Root.Descendants(Ss + "Row").ToArray();
            Assert.Equal(expected, Cells(rows[1])[0]);
            // The header "2024" follows the same flag as the data cells.
            Assert.Equal(recognize ? "defaultHeaderCellNumberStyle|Number|2024" : "defaultHeaderStyle|String|2024", Cells(rows[0])[1]);
        }

        [Fact]
        public void ExportDataTable_WrapsCellFailureInRowAndCellErrors()
        {
            var properties = new WorkbookProperties();
            // Without a data cell style, writing the first data cell fails.
            properties.Style.DataCellStyle = null;

            var ex = Assert.Throws<Exception>(() => Export(properties, new object[] { "x", "y", "z" }));

            Assert.NotEmpty(ex.Message);
            // The failure is wrapped twice, once for the row and once for the cell, and each
            // wrapper has its own message. Assert.Throws needs the outer type to be exactly
            // Exception.
            Assert.NotEqual(ex.Message, ex.InnerException.Message);
            Assert.IsType<NullReferenceException>(ex.InnerException.InnerException);
        }
    }
}
