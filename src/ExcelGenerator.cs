using System;
using System.Globalization;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;

namespace SMSsender
{
    /// <summary>
    /// Turns a grid into a workbook for the Excel exports of the report and of the current group.
    /// </summary>
    class ExcelGenerator
    {
        /// <summary>
        /// One sheet: a row of the visible columns' headers, then one row per grid row with the
        /// same columns. Numbers are written as numbers, everything else as text. The exports
        /// call it through Invoke, on the grid's own thread.
        /// </summary>
        public static Workbook Generate(DataGridView grid)
        {
            Workbook book = new Workbook();
            Worksheet sheet = book.Worksheets.Add("Sheet1");

            WorksheetRow headerRow = sheet.Table.Rows.Add();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (!column.Visible) continue;
                headerRow.Cells.Add(column.HeaderText, DataType.String);
            }

            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                if (gridRow.IsNewRow) continue;
                WorksheetRow row = sheet.Table.Rows.Add();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible) continue;
                    object value = gridRow.Cells[column.Index].Value;
                    if (value is short || value is int || value is long || value is decimal || value is double || value is float)
                    {
                        row.Cells.Add(Convert.ToString(value, CultureInfo.InvariantCulture), DataType.Number);
                    }
                    else
                    {
                        row.Cells.Add(value == null ? "" : value.ToString(), DataType.String);
                    }
                }
            }
            return book;
        }
    }
}
