// Stands in for the workbook side of the Microsoft Jet 4.0 OLE DB provider (Extended
// Properties=Excel 8.0): an .xls file opened read only, each sheet seen as a table named
// <sheet>$ whose first row holds the column names. The cells are read through ExcelDataReader.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal class OleDbWorkbook
    {
        // The rows of each sheet by its name, every row as its cells.
        private Dictionary<string, List<object[]>> sheets = new Dictionary<string, List<object[]>>();

        internal OleDbWorkbook(string fileName)
        {
            try
            {
                using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
                {
                    do
                    {
                        List<object[]> rows = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] cells = new object[reader.FieldCount];
                            for (int i = 0; i < cells.Length; i++) cells[i] = reader.GetValue(i);
                            rows.Add(cells);
                        }
                        sheets[reader.Name] = rows;
                    } while (reader.NextResult());
                }
            }
            catch (Exception ex)
            {
                throw new OleDbException(ex.Message);
            }
        }

        /// <summary>
        /// One row per sheet, sorted by name as OLE DB sorts its schema rows.
        /// </summary>
        internal DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("Tables");
            schema.Columns.Add("TABLE_NAME", typeof(string));
            List<string> names = new List<string>(sheets.Keys);
            names.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string name in names)
            {
                schema.Rows.Add(name + "$");
            }
            return schema;
        }

        /// <summary>
        /// SELECT COUNT(*) FROM [sheet$]: the number of rows under the header row.
        /// </summary>
        internal object ExecuteScalar(string sql)
        {
            List<object[]> rows = RowsOf(sql);
            return rows.Count < 2 ? 0 : rows.Count - 1;
        }

        /// <summary>
        /// SELECT * FROM [sheet$]: the first row gives the column names (F1, F2, ... where a
        /// header cell is empty or repeats one before it); the cells keep their own types, so
        /// a number is a double and text a string.
        /// </summary>
        internal DbDataReader ExecuteReader(string sql)
        {
            List<object[]> rows = RowsOf(sql);
            DataTable table = new DataTable();
            object[] header = rows.Count > 0 ? rows[0] : new object[] { null };
            for (int i = 0; i < header.Length; i++)
            {
                string name = header[i] == null ? "" : header[i].ToString();
                if (name.Length == 0 || table.Columns.Contains(name)) name = "F" + (i + 1);
                table.Columns.Add(name, typeof(object));
            }
            for (int r = 1; r < rows.Count; r++)
            {
                table.Rows.Add(rows[r]);
            }
            return table.CreateDataReader();
        }

        // Finds the sheet named by the [sheet$] after FROM.
        private List<object[]> RowsOf(string sql)
        {
            int from = sql.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            string name = from < 0 ? "" : sql.Substring(from + 6).Trim().Trim('[', ']');
            if (name.EndsWith("$")) name = name.Substring(0, name.Length - 1);
            List<object[]> rows;
            if (!sheets.TryGetValue(name, out rows))
            {
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + name + "$'.");
            }
            return rows;
        }
    }
}
