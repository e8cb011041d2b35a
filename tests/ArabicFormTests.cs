/*
 * Tests ArabicForm by calling its event handlers by name through Harness, then checks the form's
 * controls and the rows that Harness.Sql reads back from the database. xUnit builds a new instance
 * for each test, so the constructor seeds fresh rows and opens the form as admin. Open switches
 * the logged-in user partway through a test: it disposes the old form, loads Super from the same
 * database and shows a new form. Dialog answers and message-box buttons are queued through
 * Harness.Dialogs and Harness.MessageButton before the click that raises them, and the texts shown
 * are read back from Harness.Messages. A refusal by the database is staged with a SQLite trigger
 * that aborts the update or delete, and the trigger is then dropped so that the same click can
 * succeed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// The jobs of the Arabic window (groups, their numbers, the send list, the counters,
    /// templates and options), each run through the form's own handlers on a fresh database:
    /// admin (1) owns Friends (1) and Work (2), ali (2) owns Ali group (3).
    /// </summary>
    public class ArabicFormTests : IDisposable
    {
        /// <summary>
        /// Whatever Harness.LoadDatabase returned; it is kept so that every Open hands the same
        /// database to Super.Load.
        /// </summary>
        private readonly string Db;
        /// <summary>
        /// The form under test. Open replaces it, so every helper below acts on the latest form.
        /// </summary>
        private ArabicForm F;

        public ArabicFormTests()
        {
            Db = Harness.LoadDatabase();
            // Each insert fills every column by position, so adding or reordering a column in
            // these tables breaks the seeding.
            Harness.Sql("INSERT INTO USERS_DATA VALUES (2, 'ali', '654321', 'Ali', 0, 1)");
            Harness.Sql("INSERT INTO GROUPS_DATA VALUES (1, 1, 'Friends'), (2, 1, 'Work'), (3, 2, 'Ali group')");
            Harness.Sql("INSERT INTO PHONES_DATA VALUES (1, '96599000001', 'Ahmad'), (1, '96599000002', 'Badr'), (2, '96599000003', 'Sami'), (3, '96599000004', 'Omar')");
            // Offer's third value, 2, is the Template_Type that SaveMessageAsTemplate expects for
            // a flash message. LoadTemplateIntoMessage expects Offer to come back as English,
            // message type index 1, with the start text Dear.
            Harness.Sql("INSERT INTO TEMPLATES_DATA VALUES (1, 1, 1, 1, 0, '', 'Welcome', 'أهلا بكم'), (2, 1, 2, 0, 1, 'Dear', 'Offer', 'Sale today')");
            // admin comes with the loaded database. ChangePasswordRefusesWrongOldShortOrMismatch
            // relies on admin's password being 123456.
            Open("admin");
        }

        public void Dispose()
        {
            // Open also calls this to drop the previous form; xUnit calls it once after each test.
            F.Hide();
            F.Dispose();
        }

        private void Open(string Login)
        {
            // The old form is disposed first, so only one ArabicForm is open at a time.
            if (F != null) Dispose();
            Super.Load(Db);
            // First throws when no user has that login name, so a wrong name fails the test here
            // rather than later on a null user.
            Super.CurrentUser = Super.phonesDataSet.USERS_DATA.First(U => U.U_Login_Name == Login);
            F = new ArabicForm();
            F.Show();
            // Lets the new form handle its pending window messages before the test touches its
            // controls.
            Application.DoEvents();
        }

        /// <summary>
        /// Controls are looked up by their field name in ArabicForm. A renamed designer field
        /// therefore breaks these tests at run time, not at compile time.
        /// </summary>
        private T C<T>(string Field) { return Harness.Get<T>(F, Field); }
        private string Text(string Field) { return C<Control>(Field).Text; }
        private void Set(string Field, string Value) { C<Control>(Field).Text = Value; }
        /// <summary>
        /// The handler is named as a string, for example "btnSearch_Click", and is called directly
        /// with no mouse input.
        /// </summary>
        private void Click(string Handler) { Harness.Click(F, Handler); }
        private HelperDataSet Helper { get { return C<HelperDataSet>("helperDataSet"); } }
        /// <summary>
        /// The list is sorted so that assertions do not depend on the order in which rows were
        /// added; PasteIntoSendList expects 96565123456 before 96599876543.
        /// </summary>
        private string[] SendList { get { return Helper.CurrentNumbers.Select(R => R.Phone).OrderBy(P => P).ToArray(); } }
        /// <summary>
        /// The argument is placed after SELECT COUNT(*) FROM, so it can carry an alias, a JOIN and
        /// a WHERE clause, as in SaveSendListAsNewGroup.
        /// </summary>
        private static int Count(string Sql) { return Convert.ToInt32(Harness.Sql("SELECT COUNT(*) FROM " + Sql)); }

        /// <summary>
        /// Tabs used below: 0 holds the message and send list, 1 the groups, 3 the templates and 4
        /// the options.
        /// </summary>
        private void Page(int Index) { C<TabControl>("tabControl1").SelectedIndex = Index; Application.DoEvents(); }

        /// <summary>
        /// Searches only top-level nodes and takes the first exact text match. It gives null when
        /// nothing matches, which the delete tests use to show a node is gone.
        /// </summary>
        private TreeNode Node(string Tree, string Name)
        {
            TreeView T = C<TreeView>(Tree);
            return T.Nodes.Cast<TreeNode>().FirstOrDefault(N => N.Text == Name);
        }

        private void Group(string Name)
        {
            Page(1);
            // Setting SelectedNode, with no click, is enough for the form to show the group, as
            // SelectingGroupListsItsNumbersAndCounters checks.
            C<TreeView>("GroupsTreeView").SelectedNode = Node("GroupsTreeView", Name);
        }

        private void Template(string Name)
        {
            Page(3);
            C<TreeView>("TemplateTreeView").SelectedNode = Node("TemplateTreeView", Name);
        }

        // ---- groups

        [Fact]
        public void AddGroupOwnerIsChosenByAdminOnly()
        {
            bool Enabled = false;
            Page(1);
            // The dialog asks for owner 2 (ali) and passes back whether the owner choice was
            // enabled. Because admin may choose, the new group belongs to user 2.
            Harness.Dialogs(Harness.GroupDialog("Clients", 2, E => Enabled = E));
            Click("btnAddNewGroup_Click");
            Assert.True(Enabled);
            Assert.Equal(1, Count("GROUPS_DATA WHERE Group_Name = 'Clients' AND User_Code = 2"));
            Assert.Equal("Clients", C<TreeView>("GroupsTreeView").SelectedNode.Text);

            Open("ali");
            // ali asks for owner 1, but the choice is disabled, so the group still gets User_Code
            // 2, his own code.
            Harness.Dialogs(Harness.GroupDialog("Mine", 1, E => Enabled = E));
            Click("btnAddNewGroup_Click");
            Assert.False(Enabled);
            Assert.Equal(1, Count("GROUPS_DATA WHERE Group_Name = 'Mine' AND User_Code = 2"));
        }

        [Fact]
        public void UpdateGroupRenamesAndChangesOwner()
        {
            // The database refuses the change: it is shown, and nothing is left to be sent again.
            Harness.Sql("CREATE TRIGGER Refuse BEFORE UPDATE ON GROUPS_DATA BEGIN SELECT RAISE(ABORT, 'refused'); END");
            Group("Work");
            // One dialog is queued for each Update click: the first click is refused by the
            // trigger, the second succeeds.
            Harness.Dialogs(Harness.GroupDialog("Office", 2), Harness.GroupDialog("Office", 2));
            Click("btnUpdateGroup_Click");
            // Single means exactly one message was shown, and its text ends with the trigger's
            // text.
            Assert.EndsWith("refused", Harness.Messages.Single());
            Assert.Equal("Work", C<TreeView>("GroupsTreeView").SelectedNode.Text);
            Assert.Null(Super.phonesDataSet.GROUPS_DATA.GetChanges());
            Harness.Sql("DROP TRIGGER Refuse");
            Click("btnUpdateGroup_Click");
            Assert.Equal(1, Count("GROUPS_DATA WHERE Group_Id = 2 AND Group_Name = 'Office' AND User_Code = 2"));
            Assert.Equal("Office", C<TreeView>("GroupsTreeView").SelectedNode.Text);
            Assert.Equal("Office", Text("lblCurrentGroupName"));
        }

        [Fact]
        public void DeleteGroupTakesItsNumbersAfterYes()
        {
            Group("Friends");
            // No keeps the group. Yes with the trigger present shows the error and leaves the node
            // and no pending delete. Yes after the trigger is dropped removes the group and its
            // two numbers.
            Harness.MessageButton = "No";
            Click("btnDeleteGroup_Click");
            Assert.Equal(1, Count("GROUPS_DATA WHERE Group_Id = 1"));
            Harness.MessageButton = "Yes";
            Harness.Sql("CREATE TRIGGER Refuse BEFORE DELETE ON GROUPS_DATA BEGIN SELECT RAISE(ABORT, 'refused'); END");
            Click("btnDeleteGroup_Click");
            Assert.EndsWith("refused", Harness.Messages.Last());
            Assert.NotNull(Node("GroupsTreeView", "Friends"));
            Assert.Null(Super.phonesDataSet.GROUPS_DATA.GetChanges());
            Harness.Sql("DROP TRIGGER Refuse");
            Click("btnDeleteGroup_Click");
            Assert.Equal(0, Count("GROUPS_DATA WHERE Group_Id = 1"));
            Assert.Equal(0, Count("PHONES_DATA WHERE Group_Id = 1"));
            Assert.Null(Node("GroupsTreeView", "Friends"));
        }

        [Fact]
        public void SelectingGroupListsItsNumbersAndCounters()
        {
            Group("Friends");
            Assert.Equal("Friends", Text("lblCurrentGroupName"));
            Assert.Equal(2, C<DataGridView>("CurrentGroupDataGridView").Rows.Count);
            // Friends holds Ahmad and Badr: 2 in total, 0 unticked and 2 ready, so the select-all
            // box is ticked.
            Assert.Equal(new[] { "2", "0", "2" }, new[] { Text("lblGroupTotalCounter"), Text("lblGroupUncheckCounter"), Text("lblGroupReadyCounter") });
            Assert.True(C<CheckBox>("chkDeselectAll").Checked);
        }

        [Fact]
        public void SearchInGroupsListsMatchingNumbers()
        {
            Group("Friends");
            // Sami's number is in Work, not Friends. The search therefore replaces the group's
            // list, clears the tree selection and names the search in the label.
            Set("txtSearchInGroups", "Sami");
            Click("btnSeachInGroups_Click");
            Assert.Equal("96599000003", Helper.PhonesInCurrentGroup.Single().Phone);
            Assert.Equal("1", Text("lblGroupTotalCounter"));
            Assert.Contains("Sami", Text("lblCurrentGroupName"));
            Assert.Null(C<TreeView>("GroupsTreeView").SelectedNode);
        }

        [Fact]
        public void OtherUserSeesOnlyHisOwnGroups()
        {
            Open("ali");
            Assert.Equal(new[] { "Ali group" }, C<TreeView>("GroupsTreeView").Nodes.Cast<TreeNode>().Select(N => N.Text).ToArray());
            // "9900000" is part of all four seeded numbers, yet each search by ali returns only
            // 96599000004 from his own group.
            Set("txtSearchInGroups", "9900000");
            Click("btnSeachInGroups_Click");
            Assert.Equal("96599000004", Helper.PhonesInCurrentGroup.Single().Phone);
            Set("txtSearchKey", "9900000");
            Click("btnSearch_Click");
            Assert.Equal(new[] { "96599000004" }, SendList);
        }

        // ---- numbers in a group

        [Fact]
        public void AddPhoneRefusesShortAndDuplicateNumbers()
        {
            Group("Friends");
            // Three dialogs for three clicks. 1234567 has only 7 digits, and 96599000001 is
            // already in Friends. After both refused clicks exactly one message has been shown. An
            // empty name is then stored as '-'.
            Harness.Dialogs(Harness.PhoneDialog("Short", "1234567"), Harness.PhoneDialog("Twin", "96599000001"), Harness.PhoneDialog("", "96599000005"));
            Click("btnAddNewPhone_Click");
            Click("btnAddNewPhone_Click");
            Assert.Single(Harness.Messages);
            Assert.Equal(2, Count("PHONES_DATA WHERE Group_Id = 1"));
            Click("btnAddNewPhone_Click");
            Assert.Equal(1, Count("PHONES_DATA WHERE Group_Id = 1 AND Phone = '96599000005' AND Name = '-'"));
            Assert.Equal("3", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void UpdatePhoneEditsSelectedRow()
        {
            Group("Friends");
            DataGridView G = C<DataGridView>("CurrentGroupDataGridView");
            G.CurrentCell = G.Rows[1].Cells[0];
            G.Rows[1].Selected = true;
            string Shown = null;
            // The callback first records the phone the dialog was opened with and only then fills
            // in new values. This proves the dialog starts from the selected row, Badr.
            Harness.Dialogs(D => { Shown = ((AddNewPhoneForArabicForm)D).txtPhone.Text; Harness.PhoneDialog("Badr A", "96599000009")(D); });
            Click("btnUpdatePhone_Click");
            Assert.Equal("96599000002", Shown);
            Assert.Equal(1, Count("PHONES_DATA WHERE Group_Id = 1 AND Phone = '96599000009' AND Name = 'Badr A'"));
            Assert.Equal(0, Count("PHONES_DATA WHERE Phone = '96599000002'"));
        }

        [Fact]
        public void DeletePhoneRemovesSelectedRowsAfterYes()
        {
            Group("Friends");
            // Both rows are selected. No keeps them, then Yes deletes both, and the total counter
            // drops to 0.
            C<DataGridView>("CurrentGroupDataGridView").SelectAll();
            Harness.MessageButton = "No";
            Click("btnDeletePhone_Click");
            Assert.Equal(2, Count("PHONES_DATA WHERE Group_Id = 1"));
            Harness.MessageButton = "Yes";
            Click("btnDeletePhone_Click");
            Assert.Equal(0, Count("PHONES_DATA WHERE Group_Id = 1"));
            Assert.Equal("0", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void PasteIntoGroupCompletesKuwaitiNumbers()
        {
            Group("Friends");
            // 9876543 (named Ali by the tab) becomes 96599876543, and 5123456 becomes 96565123456.
            // 96599000001 already exists and "no number" has no digits, so only two rows are
            // added: 2 + 2 = 4.
            Clipboard.SetText("Ali\t9876543\r\n5123456\r\n96599000001\r\nno number\r\n");
            Click("btnPaste_Click");
            Assert.Equal(1, Count("PHONES_DATA WHERE Group_Id = 1 AND Phone = '96599876543' AND Name = 'Ali'"));
            Assert.Equal(1, Count("PHONES_DATA WHERE Group_Id = 1 AND Phone = '96565123456'"));
            Assert.Equal(4, Count("PHONES_DATA WHERE Group_Id = 1"));
            Assert.Equal("4", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void TickAndUntickOneOrAll()
        {
            Group("Friends");
            // Column 2 of row 0 unticks Ahmad, which gives 1 unticked and 1 ready and clears the
            // select-all box.
            Harness.Call(F, "CurrentGroupDataGridView_CellClick", C<DataGridView>("CurrentGroupDataGridView"), new DataGridViewCellEventArgs(2, 0));
            Assert.Equal(new[] { "1", "1" }, new[] { Text("lblGroupUncheckCounter"), Text("lblGroupReadyCounter") });
            CheckBox All = C<CheckBox>("chkDeselectAll");
            Assert.False(All.Checked);
            // Checked is set before the handler runs, as a real click on a CheckBox changes it
            // before Click fires. Set to true it ticks both rows (ready 2); set to false it
            // unticks both (ready 0).
            All.Checked = true;
            Click("chkDeselectAll_Click");
            Assert.Equal("2", Text("lblGroupReadyCounter"));
            All.Checked = false;
            Click("chkDeselectAll_Click");
            Assert.Equal("0", Text("lblGroupReadyCounter"));
        }

        [Fact]
        public void GroupsTreeContextMenuActsOnClickedGroup()
        {
            Page(1);
            TreeNode Work = Node("GroupsTreeView", "Work");
            // A right click on Work selects it and gives it contextMenuStrip1, so the Add and
            // Delete items then act on Work, Group_Id 2.
            Harness.Call(F, "GroupsTreeView_NodeMouseClick", C<TreeView>("GroupsTreeView"), new TreeNodeMouseClickEventArgs(Work, MouseButtons.Right, 1, 0, 0));
            Assert.Same(Work, C<TreeView>("GroupsTreeView").SelectedNode);
            Assert.Same(C<ContextMenuStrip>("contextMenuStrip1"), Work.ContextMenuStrip);
            Harness.Dialogs(Harness.PhoneDialog("Nasser", "96599000777"));
            C<ToolStripMenuItem>("AddMenuItem").PerformClick();
            Assert.Equal(1, Count("PHONES_DATA WHERE Group_Id = 2 AND Phone = '96599000777'"));
            Harness.MessageButton = "Yes";
            C<ToolStripMenuItem>("DeleteMenuItem").PerformClick();
            Assert.Equal(0, Count("GROUPS_DATA WHERE Group_Id = 2"));
        }

        // ---- the send list

        [Fact]
        public void SearchFillsSendList()
        {
            Set("txtSearchKey", "Sami");
            Click("btnSearch_Click");
            Assert.Equal(new[] { "96599000003" }, SendList);
            Set("txtSearchKey", "9900000");
            // admin's search here finds all four numbers, including Omar's in ali's group, while
            // ali's search in OtherUserSeesOnlyHisOwnGroups finds only his. Counters: 4 in total,
            // 0 sent, 4 left.
            Click("btnSearch_Click");
            Assert.Equal(4, SendList.Length);
            Assert.Equal(new[] { "4", "0", "4" }, new[] { Text("lblTotal"), Text("lblSent"), Text("lblRest") });
        }

        [Fact]
        public void LoadTickedGroupNumbersIntoSendList()
        {
            Group("Friends");
            // With Ahmad unticked only Badr is loaded, and the form goes back to the first tab.
            Harness.Call(F, "CurrentGroupDataGridView_CellClick", C<DataGridView>("CurrentGroupDataGridView"), new DataGridViewCellEventArgs(2, 0));
            Click("button8_Click");
            Assert.Equal(new[] { "96599000002" }, SendList);
            Assert.Equal(0, C<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("1", Text("lblTotal"));
        }

        [Fact]
        public void PasteIntoSendList()
        {
            Clipboard.SetText("Ali\t9876543\r\n65123456\r\nno number\r\n");
            Click("button1_Click");
            Assert.Equal(new[] { "96565123456", "96599876543" }, SendList);
            Assert.Equal("Ali", Helper.CurrentNumbers.FindByPhone("96599876543").Name);
            Assert.Equal("2", Text("lblTotal"));
        }

        [Fact]
        public void DeleteRowOrAllFromSendList()
        {
            Set("txtSearchKey", "9900000");
            Click("btnSearch_Click");
            DataGridView G = C<DataGridView>("CurrentNumbersDataGridView");
            G.ClearSelection();
            // Only the first of the four rows is selected, so one row goes. Delete all then
            // empties the list.
            G.Rows[0].Selected = true;
            Click("btnDeleteRecord_Click");
            Assert.Equal(3, SendList.Length);
            Assert.Equal("3", Text("lblTotal"));
            Click("btnDeleteAll_Click");
            Assert.Empty(SendList);
            Assert.Equal("0", Text("lblTotal"));
        }

        [Fact]
        public void SaveSendListAsNewGroup()
        {
            Set("txtSearchKey", "9900000");
            Click("btnSearch_Click");
            // Owner 1 is admin. The new group receives all four numbers found.
            Harness.Dialogs(Harness.GroupDialog("Everyone", 1));
            Click("btnSaveAsGroup_Click");
            Assert.Equal(4, Count("PHONES_DATA P JOIN GROUPS_DATA G ON P.Group_Id = G.Group_Id WHERE G.Group_Name = 'Everyone'"));
            Assert.NotNull(Node("GroupsTreeView", "Everyone"));
        }

        [Fact]
        public void MarkAllUnsentAgain()
        {
            Set("txtSearchKey", "9900000");
            Click("btnSearch_Click");
            foreach (HelperDataSet.CurrentNumbersRow R in Helper.CurrentNumbers) R.Sent = true;
            // Here Yes keeps the Sent flags and No clears them, and the test pins down which
            // button does which. After No, 0 are sent and 4 are left.
            Harness.MessageButton = "Yes";
            Click("btnUnCheckAll_Click");
            Assert.All(Helper.CurrentNumbers, R => Assert.True(R.Sent));
            Harness.MessageButton = "No";
            Click("btnUnCheckAll_Click");
            Assert.All(Helper.CurrentNumbers, R => Assert.False(R.Sent));
            Assert.Equal(new[] { "0", "4" }, new[] { Text("lblSent"), Text("lblRest") });
        }

        // ---- counters

        [Fact]
        public void CharacterAndPartCounters()
        {
            Set("txtArabicMessageBody", new string('ب', 70));
            // Arabic allows 70 characters in one part. The CRLF counts as one character, and 71
            // needs 2 parts of 67.
            Assert.Equal(new[] { "70", "1" }, new[] { Text("lblCharacterCounter"), Text("lblUnitsCounter") });
            Set("txtArabicMessageBody", new string('ب', 70) + "\r\n");
            Assert.Equal(new[] { "71", "2" }, new[] { Text("lblCharacterCounter"), Text("lblUnitsCounter") });
            C<TabControl>("MessageBodyTab").SelectedIndex = 1;
            Set("txtEnglishMessageBody", new string('a', 307));
            // English: 307 characters need 3 parts, since 2 parts of 153 hold only 306. The
            // template counter works the same way: 135 Arabic characters need 3 parts of 67, since
            // 2 parts hold 134.
            Assert.Equal(new[] { "307", "3" }, new[] { Text("lblCharacterCounter"), Text("lblUnitsCounter") });
            Set("txtTemplateBody", new string('ب', 135));
            Assert.Equal(new[] { "135", "3" }, new[] { Text("lblTemplateCharCounter"), Text("lblTemplatePartCounter") });
        }

        // ---- templates

        [Fact]
        public void NewTemplateClearsEditor()
        {
            Template("Offer");
            Assert.Equal("Sale today", Text("txtTemplateBody"));
            // Loading Offer first gives New something to clear. It resets to Arabic text, clears
            // the selection and disables Delete.
            Click("btnNewTemplate_Click");
            Assert.Equal("", Text("TxtTemplateName") + Text("txtTemplateBody") + Text("txtTemplateInitial"));
            Assert.Null(C<TreeView>("TemplateTreeView").SelectedNode);
            Assert.True(C<RadioButton>("rdoTemplateIsArabic").Checked && C<RadioButton>("rdoTemplateIsText").Checked);
            Assert.False(C<Button>("btnDeleteTemplate").Enabled);
        }

        [Fact]
        public void SaveTemplateRefusesShortDuplicateOrArabicEnglish()
        {
            Page(3);
            Click("btnNewTemplate_Click");
            Set("TxtTemplateName", "ab");
            Set("txtTemplateBody", "مرحبا");
            // Three refused saves, matched to messages in order: a 2-letter name, the taken name
            // Welcome, and English chosen with an Arabic body. Nothing is stored (still 2
            // templates) until the body is made English.
            Click("btnSaveTemplate_Click");
            Set("TxtTemplateName", "Welcome");
            Click("btnSaveTemplate_Click");
            Set("TxtTemplateName", "Promo");
            C<RadioButton>("rdoTemplateIsEnglish").Checked = true;
            Click("btnSaveTemplate_Click");
            Assert.Equal(3, Harness.Messages.Count);
            Assert.Contains("ثلاثة", Harness.Messages[0]);
            Assert.Contains("بنفس", Harness.Messages[1]);
            Assert.Contains("حروف عربية", Harness.Messages[2]);
            Assert.Equal(2, Count("TEMPLATES_DATA"));
            Set("txtTemplateBody", "Hi all");
            Click("btnSaveTemplate_Click");
            Assert.Equal(1, Count("TEMPLATES_DATA WHERE Template_Name = 'Promo' AND Template_Body = 'Hi all' AND Template_Is_Arabic = 0"));
            Assert.Equal("Promo", C<TreeView>("TemplateTreeView").SelectedNode.Text);
        }

        [Fact]
        public void EditTemplateRefusesAnotherTemplatesNameAndSavesTheChange()
        {
            Template("Offer");
            Set("TxtTemplateName", "Welcome");
            // Offer may not take another template's name. Renaming it to Big offer updates row 2
            // in place (still 2 templates), and choosing text stores Template_Type 1.
            Click("btnSaveTemplate_Click");
            Assert.Contains("بنفس", Harness.Messages.Single());
            Set("TxtTemplateName", "Big offer");
            Set("txtTemplateBody", "Sale tomorrow");
            C<RadioButton>("rdoTemplateIsText").Checked = true;
            Click("btnSaveTemplate_Click");
            Assert.Equal(1, Count("TEMPLATES_DATA WHERE Template_Code = 2 AND Template_Name = 'Big offer' AND Template_Body = 'Sale tomorrow' AND Template_Type = 1"));
            Assert.Equal(2, Count("TEMPLATES_DATA"));
            Assert.Equal("Big offer", C<TreeView>("TemplateTreeView").SelectedNode.Text);
        }

        [Fact]
        public void DeleteTemplateAfterYes()
        {
            Template("Welcome");
            Harness.MessageButton = "No";
            // No keeps the template. The trigger then makes Yes fail with no pending change left,
            // and once the trigger is dropped Yes deletes the template.
            Click("btnDeleteTemplate_Click");
            Assert.Equal(1, Count("TEMPLATES_DATA WHERE Template_Code = 1"));
            Harness.MessageButton = "Yes";
            Harness.Sql("CREATE TRIGGER Refuse BEFORE DELETE ON TEMPLATES_DATA BEGIN SELECT RAISE(ABORT, 'refused'); END");
            Click("btnDeleteTemplate_Click");
            Assert.EndsWith("refused", Harness.Messages.Last());
            Assert.NotNull(Node("TemplateTreeView", "Welcome"));
            Assert.Null(Super.phonesDataSet.TEMPLATES_DATA.GetChanges());
            Harness.Sql("DROP TRIGGER Refuse");
            Click("btnDeleteTemplate_Click");
            Assert.Equal(0, Count("TEMPLATES_DATA WHERE Template_Code = 1"));
            Assert.Null(Node("TemplateTreeView", "Welcome"));
        }

        [Fact]
        public void LoadTemplateIntoMessage()
        {
            Template("Offer");
            // Offer is English, so its body goes to the second body tab. Its type shows as combo
            // index 1, with the start text Dear under the advanced option.
            Click("btnLoadTemplate_Click");
            Assert.Equal(0, C<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal(1, C<TabControl>("MessageBodyTab").SelectedIndex);
            Assert.Equal("Sale today", Text("txtEnglishMessageBody"));
            Assert.Equal(1, C<ComboBox>("cmbMessageType").SelectedIndex);
            Assert.True(C<CheckBox>("chkAdvancedOption").Checked);
            Assert.Equal("Dear", Text("txtStartWithText"));
        }

        [Fact]
        public void SaveMessageAsTemplate()
        {
            C<TabControl>("MessageBodyTab").SelectedIndex = 1;
            Set("txtEnglishMessageBody", "Hello");
            C<ComboBox>("cmbMessageType").SelectedIndex = 1;
            // The English body and message type index 1 turn into the English and flash buttons,
            // which are saved as Template_Type 2 and Template_Is_Arabic 0.
            Click("btnSaveAsTemplate_Click");
            Assert.Equal(3, C<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("Hello", Text("txtTemplateBody"));
            Assert.True(C<RadioButton>("rdoTemplateIsEnglish").Checked && C<RadioButton>("rdoTemplateIsFlash").Checked);
            Set("TxtTemplateName", "Greeting");
            Click("btnSaveTemplate_Click");
            Assert.Equal(1, Count("TEMPLATES_DATA WHERE Template_Name = 'Greeting' AND Template_Body = 'Hello' AND Template_Type = 2 AND Template_Is_Arabic = 0"));
        }

        // ---- options

        [Fact]
        public void ChangePasswordRefusesWrongOldShortOrMismatch()
        {
            Page(4);
            // The three tries fail as follows: wrong old password, a new password of 3 characters,
            // and a confirmation that differs. The stored hash still matches 123456 afterwards.
            foreach (string[] Try in new[] { new[] { "000000", "abcdef", "abcdef" }, new[] { "123456", "abc", "abc" }, new[] { "123456", "abcdef", "abcdeg" } })
            {
                Set("txtOldPassword", Try[0]);
                Set("txtNewPassword", Try[1]);
                Set("txtConfirmPassword", Try[2]);
                Click("btnUpdatePassword_Click");
            }
            Assert.Equal(3, Harness.Messages.Count);
            Assert.True(Super.CheckPassword("123456", (string)Harness.Sql("SELECT U_Password FROM USERS_DATA WHERE U_Code = 1")));
            // The last try left 123456, abcdef and abcdeg in the fields, so correcting only the
            // confirmation makes the change valid.
            Set("txtConfirmPassword", "abcdef");
            Click("btnUpdatePassword_Click");
            // Kept only as its hash.
            string Stored = (string)Harness.Sql("SELECT U_Password FROM USERS_DATA WHERE U_Code = 1");
            Assert.NotEqual("abcdef", Stored);
            Assert.True(Super.CheckPassword("abcdef", Stored));
        }

        [Fact]
        public void ChangeInterfaceToEnglish()
        {
            Page(4);
            Assert.True(C<RadioButton>("radioButton1").Checked);
            // Saving with radioButton2 stores U_Active_Interface as false for admin.
            C<RadioButton>("radioButton2").Checked = true;
            Click("btnUpdateInterface_Click");
            Assert.False(Convert.ToBoolean(Harness.Sql("SELECT U_Active_Interface FROM USERS_DATA WHERE U_Code = 1")));
        }

        [Fact]
        public void UsersManagementIsForAdminOnly()
        {
            Page(4);
            Form Opened = null;
            // The callback records the opened form and cancels it, so the click returns. For ali
            // the button is disabled.
            Harness.Dialogs(D => { Opened = D; D.DialogResult = DialogResult.Cancel; });
            Assert.True(C<Button>("btnUserManagement").Enabled);
            Click("btnUserManagement_Click");
            Assert.IsType<UsersManagementForArabicForm>(Opened);
            Open("ali");
            Assert.False(C<Button>("btnUserManagement").Enabled);
        }
    }
}
