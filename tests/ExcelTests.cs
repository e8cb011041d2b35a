/*
 * Drives the main windows' import, export and print handlers by reflection through Harness, on a
 * fresh database for each test. Modal dialogs that a handler opens are answered by the queued
 * Harness.Dialogs handlers, in the order the dialogs open. The import test builds a two-sheet
 * workbook with NPOI and checks which rows reach PHONES_DATA. The export tests read the saved file
 * back as SpreadsheetML. The print test takes the DGVPrinter out of the preview dialog's PrintPage
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// Import from a workbook into a group, the two Excel exports and the printed report, each
    /// through the windows' own handlers.
    /// </summary>
    public class ExcelTests
    {
        /// <summary>
        /// Runs in each window; Imported is the confirmation that window shows for two stored rows.
        /// </summary>
        [Theory]
        [InlineData(typeof(EnglishForm), "2 Record(s) imported")]
        [InlineData(typeof(ArabicForm), "تم إستيراد 2 سجل")]
        public void ImportLoadsTheSheetWithTheRightHeadersIntoTheGroup(Type Window, string Imported)
        {
            Harness.LoadDatabase();
            string Book = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xls");
            HSSFWorkbook Wb = new HSSFWorkbook();
            // A sheet whose headers are not the expected ones, which is expected to load no
            // numbers at all.
            ISheet Other = Wb.CreateSheet("Other");
            AddRow(Other, 0, "Name", "Phone");
            AddRow(Other, 1, "Ali", 96599000001d);
            ISheet Clients = Wb.CreateSheet("Clients");
            // Rows under the expected headers: a numeric phone, a phone stored as text, a repeat
            // of the first number, and a padded name with an eight-digit number.
            AddRow(Clients, 0, "Customer_Name", "Mob_No");
            AddRow(Clients, 1, "Ali", 96599000001d);
            AddRow(Clients, 2, "Text number", "96599000002");
            AddRow(Clients, 3, "Same number", 96599000001d);
            AddRow(Clients, 4, " Mona ", 55123456d);
            // The file must be complete before the dialog opens it.
            using (FileStream S = File.Create(Book)) Wb.Write(S);

            // Passing true lets Activator use a non-public constructor; group 1 is selected before
            // importing.
            Form F = OpenWithGroup((Form)Activator.CreateInstance(Window, true));
            List<string> Sheets = new List<string>();
            // Starts at -1 so that a step never reached cannot pass for the expected 0.
            int LoadedFromOther = -1;
            // The import dialog is worked from its own message loop: import with nothing loaded
            // (refused), open the file, select the sheet with other headers, then the right one,
            // and import.
            Action<Form> Steps = delegate (Form D)
            {
                // Importing before any sheet is loaded gives the first message asserted below.
                Harness.Click(D, "btnImport_Click");
                // The file dialog this opens is taken by the second queued handler, which types
                // Book.
                Harness.Click(D, "btnOpen_Click");
                ListView List = Harness.Get<ListView>(D, "lstSheets");
                // Collects the sheet names in list order, which is expected to be Clients before
                // Other, not creation order.
                foreach (ListViewItem I in List.Items) Sheets.Add(I.Text);
                // Items[1] is "[Other$]"; the handler is called directly with the event args a
                // real selection would carry.
                Harness.Call(D, "lstSheets_ItemSelectionChanged", List, new ListViewItemSelectionChangedEventArgs(List.Items[1], 1, true));
                LoadedFromOther = ((E_ImportForm)D).helperDataSet.PhonesInCurrentGroup.Count;
                Harness.Call(D, "lstSheets_ItemSelectionChanged", List, new ListViewItemSelectionChangedEventArgs(List.Items[0], 0, true));
                Harness.Click(D, "btnImport_Click");
            };
            // BeginInvoke defers the steps until the import dialog's own modal loop runs, so the
            // message boxes and the nested file dialog they open are answered by the timer instead
            // of blocking.
            Harness.Dialogs(
                D => D.BeginInvoke((MethodInvoker)delegate
                {
                    // If a step throws or the import sets no DialogResult, the dialog is closed
                    // anyway so btnImport_Click can return.
                    try { Steps(D); }
                    finally { if (D.DialogResult == DialogResult.None) D.Close(); }
                }),
                D => Harness.FileDialog(D, Book));
            // Blocks until the import dialog closes.
            Harness.Click(F, "btnImport_Click");

            Assert.Equal(new[] { "[Clients$]", "[Other$]" }, Sheets);
            Assert.Equal(0, LoadedFromOther);
            Assert.Equal(new[] { "No valid numbers found please select excel sheet first", Imported }, Harness.Messages);
            Assert.Equal("Ali", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Group_Id = 1 AND Phone = '96599000001'"));
            // The name is stored trimmed and 55123456 is stored as 96555123456.
            Assert.Equal("Mona", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Group_Id = 1 AND Phone = '96555123456'"));
            // Only two rows: the text-number row and the repeated number are not stored.
            Assert.Equal(2L, Convert.ToInt64(Harness.Sql("SELECT COUNT(*) FROM PHONES_DATA")));
            // The window's own list of the group's phones is refreshed after the import.
            Assert.Equal(2, Harness.Get<HelperDataSet>(F, "helperDataSet").PhonesInCurrentGroup.Count);
            F.Dispose();
        }

        /// <summary>
        /// To is the report's header for column 8; GroupHeaders holds the group export's headers,
        /// separated by '|'.
        /// </summary>
        [Theory]
        [InlineData(typeof(ArabicForm), "إلى", "الاسم|رقم الجوال|تحديد")]
        [InlineData(typeof(EnglishForm), "To", "Name|Phone|ok")]
        public void ExportWritesTheReportAndTheGroupAsSpreadsheets(Type Window, string To, string GroupHeaders)
        {
            Harness.LoadDatabase();
            Harness.Sql("INSERT INTO PHONES_DATA (Group_Id, Phone, Name) VALUES (1, '96599000001', 'Ali')");
            Harness.Sql("INSERT INTO PHONES_DATA (Group_Id, Phone, Name) VALUES (1, '96566000002', 'Mona')");
            // Three messages, to 96599000001 through 96599000003.
            AddSentMessages(3);
            Form F = OpenWithGroup((Form)Activator.CreateInstance(Window, true));
            // Fills the report grid that the first export writes.
            Harness.Click(F, "btnLast10Message_Click");

            // The report's 12 columns under their headers, the newest message first.
            List<string[]> Report = Export(F, "btnExportAsExcel_Click");
            // One header row plus the three messages.
            Assert.Equal(4, Report.Count);
            Assert.Equal(12, Report[0].Length);
            Assert.Equal(To, Report[0][8]);
            // Row 1 holds message 3 and row 3 holds message 1, so the newest comes first.
            Assert.Equal(new[] { "96599000003", "1" }, new[] { Report[1][8], Report[1][9] });
            Assert.Equal(new[] { "96599000001", "1" }, new[] { Report[3][8], Report[3][9] });

            // The group's visible columns: name, phone, selected.
            List<string[]> Group = Export(F, "btnGroupExportAsExcel_Click");
            Assert.Equal(GroupHeaders.Split('|'), Group[0]);
            // Mona, inserted second, is expected first.
            Assert.Equal(new[] { "Mona", "96566000002", "True" }, Group[1]);
            Assert.Equal(new[] { "Ali", "96599000001", "True" }, Group[2]);
            F.Dispose();
        }

        /// <summary>
        /// What the window hands the printer: the report shown, under its title and the subtitle
        /// of that report type; nothing before a report is shown.
        /// </summary>
        [Fact]
        public void PrintHandsThePrinterTheReportShown()
        {
            Harness.LoadDatabase();
            // Twelve messages, so the last-10 report shows fewer than all of them.
            AddSentMessages(12);
            EnglishForm F = new EnglishForm();
            F.Show();
            List<DGVPrinter> Printers = new List<DGVPrinter>();
            List<DataGridViewRowCollection> Rows = new List<DataGridViewRowCollection>();
            // Reads the private PrintPage event field of the preview's document; its Target is the
            // DGVPrinter that prints, and that printer's grid field gives the rows it prints.
            Action<Form> Preview = D =>
            {
                Delegate PrintPage = (Delegate)typeof(PrintDocument).GetField("PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(((PrintPreviewDialog)D).Document);
                Printers.Add((DGVPrinter)PrintPage.Target);
                Rows.Add(Harness.Get<DataGridView>(PrintPage.Target, "grid").Rows);
                D.Close();
            };
            // One handler for each expected preview; a third preview would be cancelled and its
            // type name added to Messages.
            Harness.Dialogs(Preview, Preview);
            Harness.Click(F, "btnPrint_Click");
            // Printing before any report is shown opens no preview.
            Assert.Empty(Printers);

            Harness.Click(F, "btnLast10Message_Click");
            Harness.Click(F, "btnPrint_Click");
            Assert.Equal("SMS Business Messaging Report", Printers[0].Title);
            Assert.StartsWith("Report For The Last 10 Messages Sent", Printers[0].SubTitle);
            Assert.Equal(10, Rows[0].Count);
            // Message 12 went to 965990000012, so the newest is first.
            Assert.Equal("965990000012", Rows[0][0].Cells[8].Value);

            // From yesterday, which takes in all twelve messages sent now.
            Harness.Get<DateTimePicker>(F, "dtpFromDate").Value = DateTime.Today.AddDays(-1);
            Harness.Click(F, "btnGetSentMessages_Click");
            // The button is disabled while the query runs.
            Assert.True(Harness.WaitFor(() => Harness.Get<Button>(F, "btnGetSentMessages").Enabled));
            Harness.Click(F, "btnPrint_Click");
            Assert.StartsWith("Sent Messages From " + DateTime.Today.AddDays(-1).ToShortDateString(), Printers[1].SubTitle);
            Assert.Equal(12, Rows[1].Count);
            // No message box or unanswered dialog appeared during the whole test.
            Assert.Empty(Harness.Messages);
            F.Dispose();
        }

        /// <summary>
        /// Adds group 1 both to the database and to Super's in-memory GROUPS_DATA; AcceptChanges
        /// leaves the row Unchanged. It then shows the window and runs AfterSelect on the first
        /// node, as selecting it would.
        /// </summary>
        private static Form OpenWithGroup(Form F)
        {
            Harness.Sql("INSERT INTO GROUPS_DATA (Group_Id, User_Code, Group_Name) VALUES (1, 1, 'Clients')");
            PhonesDataSet.GROUPS_DATARow G = Super.phonesDataSet.GROUPS_DATA.NewGROUPS_DATARow();
            G.Group_Id = 1;
            G.User_Code = 1;
            G.Group_Name = "Clients";
            Super.phonesDataSet.GROUPS_DATA.AddGROUPS_DATARow(G);
            Super.phonesDataSet.GROUPS_DATA.AcceptChanges();
            F.Show();
            TreeView Tree = Harness.Get<TreeView>(F, "GroupsTreeView");
            Tree.SelectedNode = Tree.Nodes[0];
            Harness.Call(F, "GroupsTreeView_AfterSelect", Tree, new TreeViewEventArgs(Tree.Nodes[0]));
            return F;
        }

        /// <summary>
        /// Message i gets Msg_Id "1000"+i and Msg_To "9659900000"+i, so i = 12 gives 965990000012;
        /// all are dated now.
        /// </summary>
        private static void AddSentMessages(int Count)
        {
            for (int i = 1; i <= Count; i++)
            {
                Harness.Sql("INSERT INTO SENT_MESSAGES (Msg_Id, User_Code, Msg_Type, Msg_Unicode, Msg_Date, Msg_Body, Msg_From, Msg_To, Msg_Parts, Msg_Cost) VALUES (?, 1, 1, 0, ?, 'Hello', 'Shop', ?, 1, 1)",
                    "1000" + i, DateTime.Now, "9659900000" + i);
            }
        }

        /// <summary>
        /// A double phone becomes a numeric cell and anything else is cast to string for a text
        /// cell.
        /// </summary>
        private static void AddRow(ISheet Sheet, int Index, string Name, object Phone)
        {
            IRow R = Sheet.CreateRow(Index);
            R.CreateCell(0).SetCellValue(Name);
            if (Phone is double) R.CreateCell(1).SetCellValue((double)Phone);
            else R.CreateCell(1).SetCellValue((string)Phone);
        }

        /// <summary>
        /// Clicks an export button, saves under a new name in the save dialog, waits for the
        /// closing message and reads the file back: each row's cell texts.
        /// </summary>
        private static List<string[]> Export(Form F, string Handler)
        {
            // A new name each call, so the save dialog never meets an existing file.
            string File = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".xls");
            Harness.Messages.Clear();
            Harness.Dialogs(D => Harness.FileDialog(D, File));
            Harness.Click(F, Handler);
            // The export finishes when its message box, ending with the saved path, appears.
            Assert.True(Harness.WaitFor(() => Harness.Messages.Count > 0));
            Assert.EndsWith(File, Harness.Messages[0]);

            // The file is read as XML in the SpreadsheetML namespace, not as a binary workbook.
            XmlDocument Doc = new XmlDocument();
            Doc.Load(File);
            XmlNamespaceManager Ns = new XmlNamespaceManager(Doc.NameTable);
            Ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            List<string[]> Rows = new List<string[]>();
            foreach (XmlNode Row in Doc.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", Ns))
            {
                List<string> Cells = new List<string>();
                // Cells without a Data element are skipped, so a row's array can be shorter than
                // its columns.
                foreach (XmlNode Data in Row.SelectNodes("ss:Cell/ss:Data", Ns)) Cells.Add(Data.InnerText);
                Rows.Add(Cells.ToArray());
            }
            return Rows;
        }
    }
}
