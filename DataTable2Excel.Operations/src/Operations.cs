/*
 * Exports a DataTable to an Excel XML workbook file through CarlosAg.ExcelXmlWriter.
 * ExportDataTable copies WorkbookProperties metadata onto a new Workbook, registers the four
 * WorksheetStyle objects of the chosen Style, writes one header row of column names, then one row
 * per DataRow, and saves. Every cell goes through GetResolvedCell, which picks a header or data
 * style and, when RecognizeNumberFromString is set, switches to the matching number style for
 * digit-only values. Cells refer to styles only by ID, so they point at the four styles registered
 * at the start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CarlosAg.ExcelXmlWriter;
using System.Drawing;

namespace DataTable2Excel.Operations
{
    public class Operations
    {
        /// <summary>
        /// A null workbookProperties, Style or dataTable makes this throw before anything is saved.
        /// </summary>
        public static void ExportDataTable(DataTable dataTable, string excelFilePath, WorkbookProperties workbookProperties)
        {
            Workbook workbook = new Workbook();

            workbook = JoinPropertiesWithWorkbook(workbook, workbookProperties);
            workbook = JoinStyleWithWorkbook(workbook, workbookProperties.Style);   

            Worksheet sheet = workbook.Worksheets.Add(workbookProperties.WorksheetName);
            WorksheetRow headerRow = sheet.Table.Rows.Add();

            for (int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
            {
                // Columns are added in index order, so width i lines up with column i; with 2
                // widths and 4 columns, columns 2 and 3 get no width entry.
                if (workbookProperties.Style.ColumnWidths.Length > columnIndex)
                    sheet.Table.Columns.Add(workbookProperties.Style.ColumnWidths[columnIndex]);

                // A column named "123" is detected as a number and gets HeaderCellNumberStyle
                // instead of HeaderCellStyle.
                headerRow.Cells.Add(GetResolvedCell(workbookProperties, dataTable.Columns[columnIndex].ColumnName, true));
            }


            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Data rows follow the header in DataTable order, each built from its values as
                // strings with data styles.
                sheet.Table.Rows.Add(GetResolvedRow(workbookProperties, dataRow, false));
            }

            workbook.Save(excelFilePath);
        }

        /// <summary>
        /// Returns the same instance it was given; any failure is rethrown with
        /// Locals.ErrorJoiningProperties, with the original as inner exception.
        /// </summary>
        private static Workbook JoinPropertiesWithWorkbook(Workbook workbook, WorkbookProperties workbookProperties)
        {
            try
            {
                workbook.Properties.Author = workbookProperties.Author;
                workbook.Properties.Company = workbookProperties.Company;
                workbook.Properties.Created = workbookProperties.Created;
                workbook.ExcelWorkbook.HideWorkbookTabs = workbookProperties.HideWorkbookTabs;                
                workbook.Properties.Version = workbookProperties.Version;
            }
            catch (Exception exc)
            {
                throw new Exception(Locals.ErrorJoiningProperties, exc);
            }

            return workbook;
        }

        /// <summary>
        /// Registers the four styles so that every ID GetResolvedCell gives a cell names a style
        /// present in this workbook.
        /// </summary>
        private static Workbook JoinStyleWithWorkbook(Workbook workbook, Style workbookStyle)
        {
            workbook.Styles.Add(workbookStyle.HeaderCellStyle);
            workbook.Styles.Add(workbookStyle.DataCellStyle);
            workbook.Styles.Add(workbookStyle.DataCellNumberStyle);
            workbook.Styles.Add(workbookStyle.HeaderCellNumberStyle);

            return workbook;
        }


        /// <summary>
        /// ExportDataTable always passes false here, so these cells get data styles.
        /// </summary>
        private static WorksheetRow GetResolvedRow(WorkbookProperties worksheetProperties, DataRow dataRow, bool headerRow)
        {
            WorksheetRow resolvedRow = new WorksheetRow();

            try
            {
                for (int cellIndex = 0; cellIndex < dataRow.ItemArray.Length; cellIndex++)
                {
                    // A DBNull value becomes an empty string, which GetCellDataType classifies as
                    // String.
                    string cellValue = dataRow[cellIndex].ToString();
                    resolvedRow.Cells.Add(GetResolvedCell(worksheetProperties, cellValue, headerRow));
                }
            }
            catch (Exception exc)
            {
                throw new Exception(Locals.ErrorResolvingRow, exc);
            }

            return resolvedRow;
        }

        private static WorksheetCell GetResolvedCell(WorkbookProperties worksheetProperties, string cellValue, bool headerRow)
        {
            WorksheetCell resolvedCell = new WorksheetCell();

            try
            {
                DataType cellDataType = DataType.String;
                // This is the style used whenever number detection is off or the value is not a
                // number.
                WorksheetStyle cellStyle = headerRow ? worksheetProperties.Style.HeaderCellStyle : worksheetProperties.Style.DataCellStyle;

                if (worksheetProperties.RecognizeNumberFromString == true)
                {
                    cellDataType = GetCellDataType(cellValue);

                    if (cellDataType == DataType.Number)
                    {
                        // Number cells keep the header/data split: a data value "42" gets
                        // DataCellNumberStyle.
                        cellStyle = headerRow ? worksheetProperties.Style.HeaderCellNumberStyle : worksheetProperties.Style.DataCellNumberStyle;
                    }
                }

                // The value stays as text; only the data type and style ID mark it as a number.
                resolvedCell = new WorksheetCell(cellValue, cellDataType, cellStyle.ID);
            }
            catch (Exception exc)
            {
                throw new Exception(Locals.ErrorResolvingCell, exc);
            }

            return resolvedCell;
        }


        /// <summary>
        /// Returns Number only for strings made entirely of numeric characters that also parse as
        /// int or double.
        /// </summary>
        private static DataType GetCellDataType(string cellValue)
        {
            try
            {
                // "-5" and "3.5" return String here because '-' and '.' are not numeric; an empty
                // string passes the loop and fails both parses below.
                foreach (var character in cellValue)
                    if (!Char.IsNumber(character))
                        return DataType.String;

                int valueAsInteger = 0;
                double valueAsDouble = 0;

                bool isInteger = int.TryParse(cellValue, out valueAsInteger);
                // "12345678901" overflows int, so only the double parse succeeds and it still
                // counts as Number; a character such as '½' passes Char.IsNumber but fails both
                // parses.
                bool isDouble = double.TryParse(cellValue, out valueAsDouble);

                if (isInteger)
                    return DataType.Number;

                if (isDouble)
                    return DataType.Number;
            }
            catch (Exception exc)
            {
                throw new Exception(Locals.ErrorDeterminingCellValueType, exc);
            }

            // Reached when neither parse succeeds.
            return DataType.String;
        }
    }

    public class WorkbookProperties
    {
        public string WorksheetName { get; set; }
        public bool RecognizeNumberFromString { get; set; }
        public Style Style { get; set; }
        public string Author { get; set; }
        public string Company { get; set; }
        public DateTime Created { get; set; }
        public string Version { get; set; }
        public bool HideWorkbookTabs { get; set; }


        /// <summary>
        /// Author, Company and Version start null, and Created keeps default(DateTime) unless set.
        /// </summary>
        public WorkbookProperties()
        {
            this.WorksheetName = Defaults.WorksheetName;
            this.RecognizeNumberFromString = true;
            // DefaultStyle builds a new Style on each read, so changing one instance's style does
            // not affect another's.
            this.Style = Styles.DefaultStyle;
            this.HideWorkbookTabs = true;
        }
    }

    public class Style
    {
        public WorksheetStyle HeaderCellStyle { get; set; }
        public WorksheetStyle DataCellStyle { get; set; }
        public WorksheetStyle DataCellNumberStyle { get; set; }
        public WorksheetStyle HeaderCellNumberStyle { get; set; }
        /// <summary>
        /// The getter returns a copy, so editing the returned array does not change the stored
        /// widths; each read allocates a new array.
        /// </summary>
        public int[] ColumnWidths
        {
            get
            {
                if (columnWidths == null)
                    columnWidths = new List<int>();

                return columnWidths.ToArray();
            }
            set
            {
                // Passing null throws ArgumentNullException from ToList.
                columnWidths  = value.ToList();
            }
        }
        private List<int> columnWidths { get; set; }
    }

    public static class Defaults
    {
        /// <summary>
        /// The four style names are distinct because cells find their style by this ID.
        /// </summary>
        public static readonly string WorksheetName = "Default";
        public static readonly string DefaultWorksheetHeaderStyle = "defaultHeaderStyle";
        public static readonly string DefaultWorksheetDataCellStyle = "defaultDataCellStyle";
        public static readonly string DefaultWorksheetDataCellNumberStyle = "defaultDataCellNumberStyle";
        public static readonly string DefaultWorksheetHeaderCellNumberStyle = "defaultHeaderCellNumberStyle";
    }

    public static class Styles
    {
        /// <summary>
        /// Each read returns a freshly built Style rather than a shared one.
        /// </summary>
        public static Style DefaultStyle
        {
            get
            {
                return GetDefaultStyle();
            }
        }

        private static Style GetDefaultStyle()
        {
            var style = new Style();
            style.HeaderCellStyle = new WorksheetStyle(Defaults.DefaultWorksheetHeaderStyle);
            // A single black continuous top border of weight 1 marks the header row.
            var borders = style.HeaderCellStyle.Borders.Add();
            borders.Color = Color.Black.Name;
            borders.LineStyle = LineStyleOption.Continuous;
            borders.Position = StylePosition.Top;
            borders.Weight = 1;
            style.HeaderCellStyle.Font.Bold = true;
            style.HeaderCellStyle.Font.Italic = true;

            style.DataCellStyle = new WorksheetStyle(Defaults.DefaultWorksheetDataCellStyle);
            style.DataCellNumberStyle = new WorksheetStyle(Defaults.DefaultWorksheetDataCellNumberStyle);
            style.DataCellNumberStyle.Alignment.Horizontal = StyleHorizontalAlignment.Left;

            style.HeaderCellNumberStyle = new WorksheetStyle(Defaults.DefaultWorksheetHeaderCellNumberStyle);
            style.HeaderCellNumberStyle.Alignment.Horizontal = StyleHorizontalAlignment.Left;
            style.HeaderCellNumberStyle.Font.Italic = true;
            style.HeaderCellNumberStyle.Font.Bold = true;
            // The same border definition from the header style is added, so numeric headers also
            // get the top border.
            style.HeaderCellNumberStyle.Borders.Add(borders);
            return style;
        }
    }
}
