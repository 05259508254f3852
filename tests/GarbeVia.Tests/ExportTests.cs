/*
 * Tests the order service's exports by writing each file into the folder from Profile.Use and
 * reading it back: PDFs through the pdftotext tool, spreadsheets as SpreadsheetML XML or as HTML
 * table markup. Every order comes from OrderInput.New, and the checks expect two wanted items on
 * it: 1.1 at 120 × 10 CZK and 3.1 at 11 × 50 CZK, 1750 CZK in all. Captions are looked up in the
 * business layer's Literals resources, so the checks follow whatever text those resources hold.
 * ProductRows turns either spreadsheet form into a map from catalogue number to count, unit price
 * and row total, which the XLS theory compares across six export types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using Xunit;
using AppContext = GarbeVia.BusinessLayer.AppContext;

namespace GarbeVia.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// SpreadsheetML namespace; every Row, Cell, Column and attribute lookup needs it, or
        /// Elements and Attribute find nothing.
        /// </summary>
        private static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        /// <summary>
        /// The resources are read from the assembly that holds Order, and GetString uses the
        /// current UI culture, so captions match what the exports print.
        /// </summary>
        private static readonly ResourceManager Literals = new ResourceManager("GarbeVia.BusinessLayer.Themes.Literals", typeof(Order).Assembly);

        /// <summary>
        /// xUnit builds a new instance for each test, so Profile.Use runs once per test.
        /// </summary>
        private readonly string folder = Profile.Use();
        private readonly IOrderService orders = ServicesRepository.Current.GetService<IOrderService>();

        public ExportTests()
        {
            // The program's start reads the settings first, which prepares the profile folder for the database.
            _ = Settings.DefaultSettings;
        }

        private static string PdfText(string path)
        {
            // pdftotext must be on the PATH. -layout keeps a table row's cells on one line, which
            // the (?m)^ patterns rely on, and "-" sends the text to standard output.
            var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
            // The output is read to the end before WaitForExit, because a full pipe buffer would
            // block the child and the wait would never return.
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InvestorPdfListsTheOrderAndItsWantedItems(bool extended)
        {
            Order order = OrderInput.New();
            order.FirstCategoryProductsDiscount = 5;
            string path = Path.Combine(folder, order.OrderNumber + (extended ? "-extended.pdf" : ".pdf"));

            if (extended)
                orders.ExportInvestorPdfExtended(order, path);
            else
                orders.ExportInvestorPdf(order, path);

            string text = PdfText(path);
            Assert.Contains(order.OrderNumber, text);
            Assert.Contains("Jan Novák", text);
            // Prices print with comma decimals and CZK: 120 × 10,00 gives 1200,00, and 11 × 50,00
            // gives 550,00.
            Assert.Matches(@"(?m)^\s*1\.1\s.*\s120,00\s+10,00 CZK\s+1200,00 CZK", text);
            Assert.Matches(@"(?m)^\s*3\.1\s.*\s11,00\s+50,00 CZK\s+550,00 CZK", text);
            // Regex.Escape keeps any punctuation in the caption literal. 1200 + 550 gives the
            // expected 1750.
            Assert.Matches(@"(?m)^\s*" + Regex.Escape(Literals.GetString("Total")) + @"\s+1750,00 CZK", text);
            Assert.Equal(extended, text.Contains(Literals.GetString("ExtendedPdfTotalSavings")));
            if (extended)
            {
                // 1.1 is of the first category: 5 % off 120 × 10 CZK; 3.1 keeps its price, so the order saves 60 CZK.
                Assert.Matches(@"(?m)^\s*1\.1\s.*\s120\s+5\s+10,00\s+1200,00\s+1140,00\s*$", text);
                Assert.Matches(Regex.Escape(Literals.GetString("ExtendedPdfTotalSavings")) + @"\s+60,00 CZK", text);
            }
        }

        [Fact]
        public void InvestorPdfPrintsGutterAndEdgeLengthsUnderTheirOwnCaptions()
        {
            Order order = OrderInput.New();
            string path = Path.Combine(folder, order.OrderNumber + "-roof.pdf");

            orders.ExportInvestorPdf(order, path);

            string text = PdfText(path);
            // Lengths are printed with a dot decimal and " m", unlike the comma used for prices.
            Assert.Matches(@"(?m)^\s*" + Regex.Escape(Literals.GetString("Gutters")) + @"\s+32\.00 m", text);
            Assert.Matches(@"(?m)^\s*" + Regex.Escape(Literals.GetString("Edges")) + @"\s+20\.78 m", text);
        }

        /// <summary>Catalogue number → (count, unit price, row total) of the product rows; a formula-only total is NaN.</summary>
        private static Dictionary<string, double[]> ProductRows(string content)
        {
            // Each row becomes a list of (column, text) pairs, so rows with merged or skipped
            // cells still line up by column number.
            var rows = new List<List<KeyValuePair<int, string>>>();
            if (content.StartsWith("<?xml"))
            {
                foreach (XElement row in XDocument.Parse(content).Descendants(Ss + "Row"))
                {
                    var cells = new List<KeyValuePair<int, string>>();
                    int column = 0;
                    foreach (XElement cell in row.Elements(Ss + "Cell"))
                    {
                        // ss:Index jumps to a given column, or else the next column is taken.
                        // MergeAcross then moves the counter past the merged cells: Index 3 with
                        // MergeAcross 2 spans columns 3 to 5, so a following cell without Index
                        // lands on 6.
                        column = (int?)cell.Attribute(Ss + "Index") ?? column + 1;
                        cells.Add(new KeyValuePair<int, string>(column, cell.Value));
                        column += (int?)cell.Attribute(Ss + "MergeAcross") ?? 0;
                    }
                    rows.Add(cells);
                }
            }
            else
            {
                foreach (Match row in Regex.Matches(content, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline))
                {
                    var cells = new List<KeyValuePair<int, string>>();
                    // HTML columns start at 1, like the first SpreadsheetML cell, and colspan
                    // moves the counter the same way, so both forms give the same column numbers.
                    int column = 1;
                    foreach (Match cell in Regex.Matches(row.Groups[1].Value, @"<td([^>]*)>(.*?)</td>", RegexOptions.Singleline))
                    {
                        // The cell text is taken raw, with no entity decoding; only the numeric
                        // columns are parsed later.
                        cells.Add(new KeyValuePair<int, string>(column, cell.Groups[2].Value));
                        Match span = Regex.Match(cell.Groups[1].Value, @"colspan=(\d+)");
                        column += span.Success ? int.Parse(span.Groups[1].Value) : 1;
                    }
                    rows.Add(cells);
                }
            }
            // Gives null when no cell sits at that column.
            Func<List<KeyValuePair<int, string>>, int, string> at = (cells, column) => cells.Where(c => c.Key == column).Select(c => c.Value).FirstOrDefault();
            // A product row has a catalogue number such as "1.1" in column 2 and a filled column
            // 12. Columns 12, 13 and 16 are parsed with the invariant culture. A repeated
            // catalogue number makes ToDictionary throw.
            return rows.Where(cells => Regex.IsMatch(at(cells, 2) ?? "", @"^\d+\.\d+$") && !string.IsNullOrEmpty(at(cells, 12)))
                       .ToDictionary(cells => at(cells, 2), cells => new[] { 12, 13, 16 }.Select(column => at(cells, column)).Select(value => string.IsNullOrEmpty(value) ? double.NaN : double.Parse(value, CultureInfo.InvariantCulture)).ToArray());
        }

        [Theory]
        [InlineData(ExportTypes.InvestorXls, "1750,00")]
        [InlineData(ExportTypes.InvestorXls2000, "1750,00")]
        [InlineData(ExportTypes.RooferXls, "1750")]
        [InlineData(ExportTypes.RooferXls2000, "1750")]
        [InlineData(ExportTypes.ProjectantXls, "1750")]
        [InlineData(ExportTypes.ProjectantXls2000, "1750")]
        public void XlsExportHasARowPerWantedProductAndNoTokenLeft(ExportTypes type, string total)
        {
            Order order = OrderInput.New();
            order.Investor.Name = "Novák & syn";
            string path = Path.Combine(folder, order.OrderNumber + "-" + type + ".xls");
            bool xls2000 = type.ToString().EndsWith("2000");

            // The enum name picks the export: its prefix chooses the method, and a "2000" ending
            // sets the flag.
            if (type.ToString().StartsWith("Investor"))
                orders.ExportInvestorXls(order, path, xls2000);
            else if (type.ToString().StartsWith("Roofer"))
                orders.ExportRooferXls(order, path, xls2000);
            else
                orders.ExportProjectantXls(order, path, xls2000);

            string content = File.ReadAllText(path);
            // A leftover {Name} token would mean a template placeholder was not replaced.
            Assert.DoesNotMatch(@"\{[A-Za-z][A-Za-z0-9_]*\}", content);
            Assert.Contains(">" + order.OrderNumber + "<", content);
            // The ampersand in the investor name must come out escaped.
            Assert.Contains("Novák &amp; syn", content);
            // Investor sheets print the total with two decimals, and the other sheets print it
            // without decimals.
            Assert.Contains(">" + total + "<", content);
            Dictionary<string, double[]> rows = ProductRows(content);
            Assert.Equal(new[] { 120.0, 10 }, rows["1.1"].Take(2));
            Assert.Equal(new[] { 11.0, 50 }, rows["3.1"].Take(2));
            // The Excel 2000 roofer and projectant sheets leave the row total to a formula.
            bool formulaTotals = xls2000 && !type.ToString().StartsWith("Investor");
            Assert.Equal(formulaTotals ? new[] { double.NaN, double.NaN } : new[] { 1200.0, 550 }, new[] { rows["1.1"][2], rows["3.1"][2] });
            if (type.ToString().StartsWith("Projectant"))
                Assert.Contains(">87.50 CZK<", content);
            // Only roofer and projectant sheets are checked to hold exactly these two product
            // rows, in this order.
            if (!type.ToString().StartsWith("Investor"))
                Assert.Equal(new[] { "1.1", "3.1" }, rows.Keys);
        }

        [Theory]
        [InlineData(ExportTypes.InvestorPdf, null, ".pdf")]
        [InlineData(ExportTypes.RooferXls2000, "Pokrývač", " - Pokrývač.xls")]
        public void GetExportNamesTheFileAfterTheOrder(ExportTypes type, string suffix, string ending)
        {
            Order order = OrderInput.New();

            // A null suffix adds nothing to the name, and a given suffix is appended after " - ".
            KeyValuePair<string, byte[]> export = orders.GetExport(order, type, suffix);

            Assert.Equal(order.OrderNumber + ending, export.Key);
            string start = Encoding.UTF8.GetString(export.Value, 0, 6);
            // The Excel 2000 roofer export is HTML markup, so its file starts with an html tag.
            Assert.Equal(ending.EndsWith(".pdf") ? "%PDF-1" : "<html ", start);
        }

        [Fact]
        public void OrderListIsWrittenAsASpreadsheet()
        {
            var table = new DataTable();
            foreach (string column in new[] { "Číslo", "Investor", "Plocha" })
                table.Columns.Add(column, typeof(string));
            table.Rows.Add("201305001", "Jan Novák", "84.85");
            string orderList = Path.Combine(folder, "orders.xls");

            orders.ExportOrderListXls(table, orderList);

            XElement sheet = XDocument.Load(orderList).Root.Element(Ss + "Worksheet").Element(Ss + "Table");
            // Checks the widths of the first three columns only.
            Assert.Equal(new[] { "65", "75", "90" }, sheet.Elements(Ss + "Column").Take(3).Select(c => (string)c.Attribute(Ss + "Width")));
            // The header row comes first, then one row for each DataTable row, with cell text in
            // column order.
            Assert.Equal(new[] { "Číslo|Investor|Plocha", "201305001|Jan Novák|84.85" }, sheet.Elements(Ss + "Row").Select(r => string.Join("|", r.Elements(Ss + "Cell").Select(c => c.Value))));
        }

        [Fact]
        public void ProjectantListHasARowPerProjectantWithEscapedCells()
        {
            // First throws unless at least one region is stored; the region with the lowest
            // BetaIdNumber is used.
            var regionId = AppContext.Current.DataContext.BetaRegions.OrderBy(r => r.BetaIdNumber).First().BetaRegionId;
            var projectants = new[] { "Novák & syn s.r.o.", "Projekce <Brno>" }.Select((company, i) =>
            {
                Projectant projectant = ServicesRepository.Current.GetService<IProjectantService>().Create();
                // Gives the ICOs "10000000" and "10000001".
                projectant.ICO = "1000000" + i;
                projectant.CompanyName = company;
                projectant.City = "Brno";
                projectant.PostalCode = "602 00";
                projectant.BetaRegionId = regionId;
                orders.AddOrEditProjectant(projectant);
                return projectant;
            }).ToList();
            string path = Path.Combine(folder, "projectants.xls");

            ServicesRepository.Current.GetService<IProjectantService>().ExportXlsProjectantList(projectants, path);

            string content = File.ReadAllText(path);
            Assert.Contains("Novák &amp; syn s.r.o.", content);
            Assert.Contains("Projekce &lt;Brno&gt;", content);
            // XDocument decodes entities, so parsed cells hold the plain names. Positions count
            // Cell elements in order and ignore ss:Index, so the checks expect every cell to be
            // written.
            string[][] rows = XDocument.Parse(content).Descendants(Ss + "Row").Select(r => r.Elements(Ss + "Cell").Select(c => c.Value).ToArray()).ToArray();
            // One header row plus one row for each projectant.
            Assert.Equal(3, rows.Length);
            Assert.Equal(new[] { Literals.GetString("ProjectantCity"), Literals.GetString("ProjectantPostNumber") }, rows[0].Skip(4).Take(2));
            // Empty cells are turned into null, so the two blank columns compare equal to null.
            Assert.Equal(new[] { "10000000", "Novák & syn s.r.o.", null, null, "Brno", "602 00" }, rows[1].Take(6).Select(v => v == "" ? null : v));
            Assert.StartsWith("1 - ", rows[2][9]);
        }
    }
}
