// Stands in for the CarlosAg.ExcelXmlWriter library: a worksheet's table of rows of cells,
// each cell a text with the SpreadsheetML type Excel reads it as.
using System.Collections.Generic;

namespace CarlosAg.ExcelXmlWriter
{
    public class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name;
        public WorksheetTable Table = new WorksheetTable();
    }

    public class WorksheetTable
    {
        public WorksheetRowCollection Rows = new WorksheetRowCollection();
    }

    public class WorksheetRowCollection : List<WorksheetRow>
    {
        public WorksheetRow Add()
        {
            WorksheetRow row = new WorksheetRow();
            Add(row);
            return row;
        }
    }

    public class WorksheetRow
    {
        public WorksheetCellCollection Cells = new WorksheetCellCollection();
    }

    public class WorksheetCellCollection : List<WorksheetCell>
    {
        public WorksheetCell Add(string text, DataType type)
        {
            WorksheetCell cell = new WorksheetCell(text, type);
            Add(cell);
            return cell;
        }
    }

    public class WorksheetCell
    {
        public WorksheetCell(string text, DataType type)
        {
            Data = text;
            DataType = type;
        }

        public string Data;
        public DataType DataType;
    }

    /// <summary>
    /// The names are SpreadsheetML's values of ss:Type.
    /// </summary>
    public enum DataType
    {
        String,
        Number
    }
}
