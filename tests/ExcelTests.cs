using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// through the forms' own handlers.
    /// </summary>
    public class ExcelTests
    {
        [Fact]
        public void ImportLoadsTheSheetWithTheRightHeadersIntoTheGroup()
        {
            Harness.LoadDatabase();
            string Book = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xls");
            HSSFWorkbook Wb = new HSSFWorkbook();
            ISheet Other = Wb.CreateSheet("Other");
            AddRow(Other, 0, "Name", "Phone");
            AddRow(Other, 1, "Ali", 96599000001d);
            ISheet Clients = Wb.CreateSheet("Clients");
            AddRow(Clients, 0, "Customer_Name", "Mob_No");
            AddRow(Clients, 1, "Ali", 96599000001d);
            AddRow(Clients, 2, "Text number", "96599000002");
            AddRow(Clients, 3, "Same number", 96599000001d);
            AddRow(Clients, 4, " Mona ", 55123456d);
            using (FileStream S = File.Create(Book)) Wb.Write(S);

            EnglishForm F = (EnglishForm)OpenWithGroup(new EnglishForm());
            List<string> Sheets = new List<string>();
            int LoadedFromOther = -1;
            // The import dialog is worked from its own message loop: open the file, select the
            // sheet with other headers, then the right one, and import.
            Action<Form> Steps = delegate (Form D)
            {
                Harness.Click(D, "btnOpen_Click");
                ListView List = Harness.Get<ListView>(D, "lstSheets");
                foreach (ListViewItem I in List.Items) Sheets.Add(I.Text);
                Harness.Call(D, "lstSheets_ItemSelectionChanged", List, new ListViewItemSelectionChangedEventArgs(List.Items[1], 1, true));
                LoadedFromOther = ((E_ImportForm)D).helperDataSet.PhonesInCurrentGroup.Count;
                Harness.Call(D, "lstSheets_ItemSelectionChanged", List, new ListViewItemSelectionChangedEventArgs(List.Items[0], 0, true));
                Harness.Click(D, "btnImport_Click");
            };
            Harness.Dialogs(
                D => D.BeginInvoke((MethodInvoker)delegate
                {
                    try { Steps(D); }
                    finally { if (D.DialogResult == DialogResult.None) D.Close(); }
                }),
                D => FileDialog(D, Book));
            Harness.Click(F, "btnImport_Click");

            Assert.Equal(new[] { "[Clients$]", "[Other$]" }, Sheets);
            Assert.Equal(0, LoadedFromOther);
            Assert.Equal(new[] { "2 Record(s) imported" }, Harness.Messages);
            Assert.Equal("Ali", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Group_Id = 1 AND Phone = '96599000001'"));
            Assert.Equal("Mona", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Group_Id = 1 AND Phone = '96555123456'"));
            Assert.Equal(2L, Convert.ToInt64(Harness.Sql("SELECT COUNT(*) FROM PHONES_DATA")));
            Assert.Equal(2, Harness.Get<HelperDataSet>(F, "helperDataSet").PhonesInCurrentGroup.Count);
            F.Dispose();
        }

        [Fact]
        public void ExportWritesTheReportAndTheGroupAsSpreadsheets()
        {
            Harness.LoadDatabase();
            Harness.Sql("INSERT INTO PHONES_DATA (Group_Id, Phone, Name) VALUES (1, '96599000001', 'Ali')");
            Harness.Sql("INSERT INTO PHONES_DATA (Group_Id, Phone, Name) VALUES (1, '96566000002', 'Mona')");
            AddSentMessages(3);
            ArabicForm F = (ArabicForm)OpenWithGroup(new ArabicForm());
            Harness.Click(F, "btnLast10Message_Click");

            // The report's 12 columns under their headers, the newest message first.
            List<string[]> Report = Export(F, "btnExportAsExcel_Click");
            Assert.Equal(4, Report.Count);
            Assert.Equal(12, Report[0].Length);
            Assert.Equal("إلى", Report[0][8]);
            Assert.Equal(new[] { "96599000003", "1" }, new[] { Report[1][8], Report[1][9] });
            Assert.Equal(new[] { "96599000001", "1" }, new[] { Report[3][8], Report[3][9] });

            // The group's visible columns: name, phone, selected.
            List<string[]> Group = Export(F, "btnGroupExportAsExcel_Click");
            Assert.Equal(new[] { "الاسم", "رقم الجوال", "تحديد" }, Group[0]);
            Assert.Equal(new[] { "Mona", "96566000002", "True" }, Group[1]);
            Assert.Equal(new[] { "Ali", "96599000001", "True" }, Group[2]);
            F.Dispose();
        }

        [Fact]
        public void PrintLaysTheReportOutWithTitleRowsAndPageNumber()
        {
            Harness.LoadDatabase();
            AddSentMessages(12);
            EnglishForm F = new EnglishForm();
            F.Show();
            Harness.Click(F, "btnLast10Message_Click");
            PreviewPageInfo[] Pages = null;
            Harness.Dialogs(D =>
            {
                PrintDocument Doc = ((PrintPreviewDialog)D).Document;
                PreviewPrintController C = new PreviewPrintController();
                Doc.PrintController = C;
                Doc.Print();
                Pages = C.GetPreviewPageInfo();
                D.Close();
            });
            Harness.Click(F, "btnPrint_Click");

            Assert.Empty(Harness.Messages);
            Assert.Single(Pages);
            Bitmap Page = new Bitmap(Pages[0].Image);
            // Inside the margins of 100 (hundredths of an inch): the title on the first line, the
            // footer and under it the page number on the last two, and between them the grid: a
            // line above the header, one under it and one under each of the 10 rows.
            Assert.True(Ink(Page, 100, 130) > 0);
            Assert.True(Ink(Page, Page.Height - 124, Page.Height - 112) > 0);
            Assert.True(Ink(Page, Page.Height - 110, Page.Height - 100) > 0);
            Assert.Equal(12, GridLines(Page));
            F.Dispose();
        }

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

        private static void AddSentMessages(int Count)
        {
            for (int i = 1; i <= Count; i++)
            {
                Harness.Sql("INSERT INTO SENT_MESSAGES (Msg_Id, User_Code, Msg_Type, Msg_Unicode, Msg_Date, Msg_Body, Msg_From, Msg_To, Msg_Parts, Msg_Cost) VALUES (?, 1, 1, 0, ?, 'Hello', 'Shop', ?, 1, 1)",
                    "1000" + i, DateTime.Now, "9659900000" + i);
            }
        }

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
            string File = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".xls");
            Harness.Messages.Clear();
            Harness.Dialogs(D => FileDialog(D, File));
            Harness.Click(F, Handler);
            Assert.True(Harness.WaitFor(() => Harness.Messages.Count > 0));
            Assert.EndsWith(File, Harness.Messages[0]);

            XmlDocument Doc = new XmlDocument();
            Doc.Load(File);
            XmlNamespaceManager Ns = new XmlNamespaceManager(Doc.NameTable);
            Ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            List<string[]> Rows = new List<string[]>();
            foreach (XmlNode Row in Doc.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", Ns))
            {
                List<string> Cells = new List<string>();
                foreach (XmlNode Data in Row.SelectNodes("ss:Cell/ss:Data", Ns)) Cells.Add(Data.InnerText);
                Rows.Add(Cells.ToArray());
            }
            return Rows;
        }

        /// <summary>
        /// Types the file name into an open or save dialog (Mono's own form) and clicks its button.
        /// </summary>
        private static void FileDialog(Form D, string File)
        {
            object Dialog = D.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(D);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog)).Text = File;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog)).PerformClick();
        }

        private static int Ink(Bitmap Page, int Top, int Bottom)
        {
            int Dark = 0;
            for (int y = Top; y < Bottom; y++)
                for (int x = 0; x < Page.Width; x++)
                    if (Page.GetPixel(x, y).R < 128) Dark++;
            return Dark;
        }

        // Pixel rows that are dark across most of the page's width, runs counted once.
        private static int GridLines(Bitmap Page)
        {
            int Lines = 0;
            bool Before = false;
            for (int y = 0; y < Page.Height; y++)
            {
                int Dark = 0;
                for (int x = 0; x < Page.Width; x += 4)
                    if (Page.GetPixel(x, y).R < 128) Dark++;
                bool Line = Dark * 4 > Page.Width * 6 / 10;
                if (Line && !Before) Lines++;
                Before = Line;
            }
            return Lines;
        }
    }
}
