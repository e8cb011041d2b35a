// Stands in for the CarlosAg.ExcelXmlWriter library (not served by NuGet): a workbook of
// worksheets that Save writes as an Excel 2003 XML spreadsheet (SpreadsheetML), which Excel
// opens as it opens an .xls file. Only the members that ExcelGenerator uses.
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public class Workbook
    {
        private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

        public WorksheetCollection Worksheets = new WorksheetCollection();

        public void Save(string filename)
        {
            XmlTextWriter writer = new XmlTextWriter(filename, new UTF8Encoding(false));
            try
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", SpreadsheetNamespace);
                writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
                foreach (Worksheet sheet in Worksheets)
                {
                    writer.WriteStartElement("Worksheet");
                    writer.WriteAttributeString("Name", SpreadsheetNamespace, sheet.Name);
                    writer.WriteStartElement("Table");
                    foreach (WorksheetRow row in sheet.Table.Rows)
                    {
                        writer.WriteStartElement("Row");
                        foreach (WorksheetCell cell in row.Cells)
                        {
                            writer.WriteStartElement("Cell");
                            writer.WriteStartElement("Data");
                            writer.WriteAttributeString("Type", SpreadsheetNamespace, cell.DataType.ToString());
                            writer.WriteString(cell.Data);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            finally
            {
                writer.Close();
            }
        }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet(name);
            Add(sheet);
            return sheet;
        }
    }
}
