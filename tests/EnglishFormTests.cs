/*
 * Exercises the English main window by calling its event handlers by name on a live form. Each
 * test checks the form's controls, the HelperDataSet the form holds, and the rows in the database
 * behind it. The constructor gives every test a fresh database. Open reloads that database and
 * rebuilds the form whenever the logged-in user changes, so one test can act first as admin and
 * then as the ordinary user. Message box answers and dialog contents are set on Harness before the
 * click that shows them, and the texts shown are read back in order from Harness.Messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// The jobs of the English window, each through its own handlers. Every test starts from a
    /// database with admin, the user sara, the group Friends (admin: Ali 96599000001, Badr
    /// 96599000002) and the group Work (sara: Huda 96566000003).
    /// </summary>
    public class EnglishFormTests : IDisposable
    {
        /// <summary>
        /// Path of the loaded database, kept so Open can load the same file again after a user
        /// switch.
        /// </summary>
        private string Db;
        private EnglishForm F;

        public EnglishFormTests()
        {
            Db = Harness.LoadDatabase();
            // Rows go in by column position: user code 2, groups 1 and 2 owned by users 1 and 2,
            // and three numbers keyed by group id; later assertions rely on these ids.
            Harness.Sql("INSERT INTO USERS_DATA VALUES (2, 'sara', 'sara123', 'Sara', 0, 0)");
            Harness.Sql("INSERT INTO GROUPS_DATA VALUES (1, 1, 'Friends'), (2, 2, 'Work')");
            Harness.Sql("INSERT INTO PHONES_DATA VALUES (1, '96599000001', 'Ali'), (1, '96599000002', 'Badr'), (2, '96566000003', 'Huda')");
            Open("admin");
        }

        public void Dispose()
        {
            // Only the current form is disposed here; Open already disposes any earlier one when
            // it replaces it.
            F.Dispose();
        }

        // Logs the user in afresh and shows the window as Login does (Load fills the trees).
        private void Open(string User)
        {
            if (F != null) F.Dispose();
            // Disposing first keeps a single window alive, and reloading lets the new form see
            // rows written by earlier steps of the same test.
            Super.Load(Db);
            // First throws if no user has that login, so only admin and the user inserted above
            // can be opened.
            Super.CurrentUser = Super.phonesDataSet.USERS_DATA.First(u => u.U_Login_Name == User);
            F = new EnglishForm();
            F.Show();
        }

        private T C<T>(string Name) { return Harness.Get<T>(F, Name); }
        private void Click(string Handler) { Harness.Click(F, Handler); }
        /// <summary>
        /// Scalars come back as differently typed objects, so they are converted to long and
        /// compared against literals such as 2L.
        /// </summary>
        private long Count(string Sql, params object[] V) { return Convert.ToInt64(Harness.Sql(Sql, V)); }
        private string Text(string Label) { return C<Control>(Label).Text; }
        private TreeNode[] Nodes(string Tree) { return C<TreeView>(Tree).Nodes.Cast<TreeNode>().ToArray(); }
        private HelperDataSet Helper { get { return C<HelperDataSet>("helperDataSet"); } }

        private void SelectGroup(string Name)
        {
            TreeView T = C<TreeView>("GroupsTreeView");
            T.SelectedNode = Nodes("GroupsTreeView").First(n => n.Text == Name);
            // The handler is run by name after SelectedNode is set, so the group grid, name label
            // and counters reflect this group.
            Harness.Call(F, "GroupsTreeView_AfterSelect", T, new TreeViewEventArgs(T.SelectedNode));
        }

        private void SelectRows(string Grid, params int[] Rows)
        {
            DataGridView G = C<DataGridView>(Grid);
            // Clearing first stops rows selected by an earlier step from joining the selection;
            // the current cell then moves to the first requested row.
            G.ClearSelection();
            G.CurrentCell = G[0, Rows[0]];
            foreach (int r in Rows) G.Rows[r].Selected = true;
        }

        // ---- groups ----

        [Fact]
        public void AdminAddsAGroupForAnyOwnerOtherUsersOnlyForThemselves()
        {
            bool OwnerEnabled = false;
            // The third argument records whether the dialog let the owner be chosen; for admin it
            // is enabled, so the group goes to user 2 and becomes group 3, its id kept in the node
            // Tag as a short.
            Harness.Dialogs(Harness.GroupDialog("Clients", 2, E => OwnerEnabled = E));
            Click("btnAddNewGroup_Click");
            Assert.True(OwnerEnabled);
            Assert.Contains(Nodes("GroupsTreeView"), n => n.Text == "Clients" && (short)n.Tag == 3);
            Assert.Equal(2L, Count("SELECT User_Code FROM GROUPS_DATA WHERE Group_Name = 'Clients'"));

            Open("sara");
            Harness.Dialogs(Harness.GroupDialog("Mine", 2, E => OwnerEnabled = E));
            Click("btnAddNewGroup_Click");
            // For a non-admin the owner choice is disabled, and the group is stored under user 2,
            // the logged-in user.
            Assert.False(OwnerEnabled);
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM GROUPS_DATA WHERE Group_Name = 'Mine' AND User_Code = 2"));
        }

        [Fact]
        public void UpdateGroupRenamesAndChangesOwner()
        {
            SelectGroup("Friends");
            Harness.Dialogs(Harness.GroupDialog("Family", 2));
            Click("btnUpdateGroup_Click");
            // Both the tree node and the current group label take the new name, and the row keeps
            // Group_Id 1 with the new owner.
            Assert.Equal("Family", C<TreeView>("GroupsTreeView").SelectedNode.Text);
            Assert.Equal("Family", Text("lblCurrentGroupName"));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM GROUPS_DATA WHERE Group_Id = 1 AND Group_Name = 'Family' AND User_Code = 2"));
        }

        [Fact]
        public void DeleteGroupAfterYesTakesItsNumbers()
        {
            SelectGroup("Friends");
            // Answering No leaves both groups; answering Yes removes the group and its two
            // numbers, while the other group's single number stays.
            Harness.MessageButton = "No";
            Click("btnDeleteGroup_Click");
            Assert.Equal(2, Nodes("GroupsTreeView").Length);
            Harness.MessageButton = "Yes";
            Click("btnDeleteGroup_Click");
            Assert.Equal(new[] { "Work" }, Nodes("GroupsTreeView").Select(n => n.Text));
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM GROUPS_DATA WHERE Group_Id = 1"));
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM PHONES_DATA WHERE Group_Id = 1"));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM PHONES_DATA"));
        }

        [Fact]
        public void SelectingAGroupListsItsNumbersAndCounters()
        {
            SelectGroup("Friends");
            Assert.Equal("Friends", Text("lblCurrentGroupName"));
            Assert.Equal(2, C<DataGridView>("CurrentGroupDataGridView").Rows.Count);
            // The order is total, unticked, ready: two numbers, none unticked, so two are ready,
            // and with all ticked the select-all box is checked.
            Assert.Equal(new[] { "2", "0", "2" }, new[] { Text("lblGroupTotalCounter"), Text("lblGroupUncheckCounter"), Text("lblGroupReadyCounter") });
            Assert.True(C<CheckBox>("chkDeselectAll").Checked);
        }

        [Fact]
        public void SearchInGroupsFindsByNameOrNumber()
        {
            // The search runs across groups: a name finds its one number and the label echoes the
            // search text, while a partial number matches both numbers of the first group.
            C<TextBox>("txtSearchInGroups").Text = "Huda";
            Click("btnSeachInGroups_Click");
            Assert.Equal("96566000003", Helper.PhonesInCurrentGroup.Single().Phone);
            Assert.Equal("Search result for Huda", Text("lblCurrentGroupName"));
            C<TextBox>("txtSearchInGroups").Text = "9659900000";
            Click("btnSeachInGroups_Click");
            Assert.Equal("2", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void OtherUsersSeeOnlyTheirOwnGroupsAndNoAdminButtons()
        {
            // Admin sees both groups and the admin buttons; after Open as user 2 only that user's
            // group shows and both buttons are disabled.
            Assert.Equal(2, Nodes("GroupsTreeView").Length);
            Assert.True(C<Button>("btnUserManagement").Enabled);
            Open("sara");
            Assert.Equal(new[] { "Work" }, Nodes("GroupsTreeView").Select(n => n.Text));
            Assert.False(C<Button>("btnUserManagement").Enabled);
            Assert.False(C<Button>("btnGetDataFromOtherSystem").Enabled);
        }

        // ---- numbers in a group ----

        [Fact]
        public void AddNumberRefusesShortAndDuplicateNumbers()
        {
            SelectGroup("Friends");
            // Three dialogs for three clicks: seven digits are refused without a message, an
            // existing number gives the duplicate message, and an empty name is stored as a dash;
            // only the last adds a row, giving 3.
            Harness.Dialogs(Harness.PhoneDialog("Short", "1234567"), Harness.PhoneDialog("Dup", "96599000001"), Harness.PhoneDialog("", "96599000009"));
            Click("btnAddNewPhone_Click");
            Click("btnAddNewPhone_Click");
            Click("btnAddNewPhone_Click");
            Assert.Equal(new[] { "The current group contains the same number!" }, Harness.Messages);
            Assert.Equal(3L, Count("SELECT COUNT(*) FROM PHONES_DATA WHERE Group_Id = 1"));
            Assert.Equal("-", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Phone = '96599000009'"));
            Assert.Equal("3", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void EditNumberChangesNameAndNumber()
        {
            SelectGroup("Friends");
            SelectRows("CurrentGroupDataGridView", 0);
            Harness.Dialogs(Harness.PhoneDialog("Ali K", "96599000007"));
            // Editing row 0 changes both name and number, so the old number is no longer in the
            // helper table.
            Click("btnUpdatePhone_Click");
            Assert.Equal("Ali K", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Phone = '96599000007' AND Group_Id = 1"));
            Assert.Null(Helper.PhonesInCurrentGroup.FindByPhone("96599000001"));
            Assert.Equal("Ali K", Helper.PhonesInCurrentGroup.FindByPhone("96599000007").Name);
        }

        [Fact]
        public void DeleteNumbersRemovesTheSelectedRows()
        {
            SelectGroup("Friends");
            SelectRows("CurrentGroupDataGridView", 0, 1);
            Harness.MessageButton = "Yes";
            // After Yes both selected rows are deleted and the total falls to 0.
            Click("btnDeletePhone_Click");
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM PHONES_DATA WHERE Group_Id = 1"));
            Assert.Equal("0", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void PasteIntoGroupGivesKuwaitiSevenDigitNumbersTheirCarrierDigit()
        {
            SelectGroup("Work");
            // Worked case: 9123456 becomes 96599123456 and 6123456 becomes 96566123456, the
            // leading 00 of the third is dropped, the group's existing number is skipped, and the
            // text line is rejected, so 3 are pasted and the total is 4.
            Clipboard.SetText("Omar\t9123456\r\nNoor\t6123456\r\n0096599887766\r\n96566000003\r\nbad 12");
            Click("btnPaste_Click");
            Assert.Equal(new[] { "3 Record(s) pasted" }, Harness.Messages);
            Assert.Equal("Omar", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Phone = '96599123456' AND Group_Id = 2"));
            Assert.Equal("Noor", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Phone = '96566123456' AND Group_Id = 2"));
            // A line without a name is stored with NA.
            Assert.Equal("NA", Harness.Sql("SELECT Name FROM PHONES_DATA WHERE Phone = '96599887766'"));
            Assert.Equal("4", Text("lblGroupTotalCounter"));
        }

        [Fact]
        public void TickAndUntickOneOrAll()
        {
            SelectGroup("Friends");
            // A click on column 2 of row 0 unticks the first number, so the unticked count becomes
            // 1 and the select-all box clears.
            Harness.Call(F, "CurrentGroupDataGridView_CellClick", null, new DataGridViewCellEventArgs(2, 0));
            Assert.Equal("1", Text("lblGroupUncheckCounter"));
            Assert.False(C<CheckBox>("chkDeselectAll").Checked);
            // Checked is set before the click handler runs, since the handler acts on the box's
            // new state: ticked makes both ready, unticked leaves none ready.
            C<CheckBox>("chkDeselectAll").Checked = true;
            Click("chkDeselectAll_Click");
            Assert.Equal("2", Text("lblGroupReadyCounter"));
            C<CheckBox>("chkDeselectAll").Checked = false;
            Click("chkDeselectAll_Click");
            Assert.Equal("0", Text("lblGroupReadyCounter"));
        }

        [Fact]
        public void GroupsContextMenuActsOnTheRightClickedGroup()
        {
            TreeNode Work = Nodes("GroupsTreeView")[1];
            // A right-click hands the shared context menu to that node and selects it, so the menu
            // items below act on the second group.
            Harness.Call(F, "GroupsTreeView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Work, MouseButtons.Right, 1, 0, 0));
            Assert.Same(C<ContextMenuStrip>("contextMenuStrip1"), Work.ContextMenuStrip);
            Assert.Same(Work, C<TreeView>("GroupsTreeView").SelectedNode);
            Harness.Dialogs(Harness.PhoneDialog("Zaid", "96599000005"));
            Click("AddMenuItem_Click");
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM PHONES_DATA WHERE Group_Id = 2 AND Phone = '96599000005'"));
            Harness.MessageButton = "Yes";
            // The delete item removes the whole right-clicked group after Yes, not just a number.
            Click("DeleteMenuItem_Click");
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM GROUPS_DATA WHERE Group_Id = 2"));
        }

        // ---- the send list ----

        [Fact]
        public void SearchFillsTheSendList()
        {
            // A partial number fills the send list with the matching numbers from the groups, here
            // the two numbers of the first group.
            C<TextBox>("txtSearchKey").Text = "965990000";
            Click("btnSearch_Click");
            Assert.Equal(new[] { "96599000001", "96599000002" }, Helper.CurrentNumbers.Select(r => r.Phone));
            Assert.Equal("2", Text("lblTotal"));
        }

        [Fact]
        public void LoadPutsTheTickedGroupNumbersInTheSendList()
        {
            SelectGroup("Friends");
            Harness.Call(F, "CurrentGroupDataGridView_CellClick", null, new DataGridViewCellEventArgs(2, 0));
            // With the first number unticked, loading brings only the second into the send list
            // and switches to the first tab.
            Click("button8_Click");
            Assert.Equal("96599000002", Helper.CurrentNumbers.Single().Phone);
            Assert.Equal(0, C<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("1", Text("lblTotal"));
        }

        [Fact]
        public void PasteIntoTheSendList()
        {
            // Worked case: eight digits 99123456 become 96599123456 and keep the name, seven
            // digits 5123456 become 96565123456, and the word line is skipped, so 2 are pasted;
            // text with no number at all gives the structure error.
            Clipboard.SetText("Omar\t99123456\r\n5123456\r\nnothing");
            Click("button1_Click");
            Assert.Equal(new[] { "96599123456", "96565123456" }, Helper.CurrentNumbers.Select(r => r.Phone).OrderByDescending(p => p));
            Assert.Equal("Omar", Helper.CurrentNumbers.FindByPhone("96599123456").Name);
            Clipboard.SetText("no numbers here");
            Click("button1_Click");
            Assert.Equal(new[] { "2 Record(s) pasted", "Invalid data structure!" }, Harness.Messages);
        }

        [Fact]
        public void DeleteARowOrAllOfTheSendList()
        {
            // The key 9 matches all three numbers; deleting row 1 leaves 2, then delete-all
            // empties the list and its total.
            C<TextBox>("txtSearchKey").Text = "9";
            Click("btnSearch_Click");
            SelectRows("CurrentNumbersDataGridView", 1);
            Click("btnDeleteRecord_Click");
            Assert.Equal(2, Helper.CurrentNumbers.Count);
            Assert.Equal("2", Text("lblTotal"));
            Click("btnDeleteAll_Click");
            Assert.Equal(0, Helper.CurrentNumbers.Count);
            Assert.Equal("0", Text("lblTotal"));
        }

        [Fact]
        public void SaveTheSendListAsANewGroup()
        {
            C<TextBox>("txtSearchKey").Text = "9";
            Click("btnSearch_Click");
            // The whole send list of three numbers becomes a new group owned by user 1 and shows
            // in the tree.
            Harness.Dialogs(Harness.GroupDialog("Everyone", 1));
            Click("btnSaveAsGroup_Click");
            Assert.Contains(Nodes("GroupsTreeView"), n => n.Text == "Everyone");
            Assert.Equal(3L, Count("SELECT COUNT(*) FROM PHONES_DATA P JOIN GROUPS_DATA G ON P.Group_Id = G.Group_Id WHERE G.Group_Name = 'Everyone'"));
        }

        [Fact]
        public void MarkAllUnsentAgainUnlessDiscarded()
        {
            C<TextBox>("txtSearchKey").Text = "9";
            Click("btnSearch_Click");
            foreach (HelperDataSet.CurrentNumbersRow r in Helper.CurrentNumbers) r.Sent = true;
            // Answered Yes, the sent marks stay; answered No, all three are cleared and the
            // remaining counter shows 3.
            Harness.MessageButton = "Yes";
            Click("btnUnCheckAll_Click");
            Assert.True(Helper.CurrentNumbers.All(r => r.Sent));
            Harness.MessageButton = "No";
            Click("btnUnCheckAll_Click");
            Assert.True(Helper.CurrentNumbers.All(r => !r.Sent));
            Assert.Equal("3", Text("lblRest"));
        }

        // ---- counters ----

        [Fact]
        public void CharacterAndPartCounters()
        {
            // Worked counts: 160 English characters make 1 part and 307 make 3, while 70 Arabic
            // characters make 1 part and 71 make 2; the template body counts the same way, so 161
            // makes 2.
            C<TextBox>("txtEnglishMessageBody").Text = new string('a', 160);
            Assert.Equal(new[] { "160", "1" }, new[] { Text("lblCharacterCounter"), Text("lblUnitsCounter") });
            C<TextBox>("txtEnglishMessageBody").Text = new string('a', 307);
            Assert.Equal("3", Text("lblUnitsCounter"));
            C<TextBox>("txtArabicMessageBody").Text = new string('ب', 70);
            Assert.Equal("1", Text("lblUnitsCounter"));
            C<TextBox>("txtArabicMessageBody").Text = new string('ب', 71);
            Assert.Equal(new[] { "71", "2" }, new[] { Text("lblCharacterCounter"), Text("lblUnitsCounter") });
            C<TextBox>("txtTemplateBody").Text = new string('a', 161);
            Assert.Equal(new[] { "161", "2" }, new[] { Text("lblTemplateCharCounter"), Text("lblTemplatePartCounter") });
        }

        // ---- templates ----

        private void Template(string Name, string Body, bool Arabic = false)
        {
            // New clears the editor before the fields are filled, so each call tries to save a new
            // template.
            Click("btnNewTemplate_Click");
            C<TextBox>("TxtTemplateName").Text = Name;
            C<TextBox>("txtTemplateBody").Text = Body;
            C<RadioButton>("rdoTemplateIsArabic").Checked = Arabic;
            C<RadioButton>("rdoTemplateIsEnglish").Checked = !Arabic;
            Click("btnSaveTemplate_Click");
        }

        [Fact]
        public void SaveTemplateRefusesShortOrDuplicateNamesAndArabicInEnglish()
        {
            // These are refused in turn: a two-letter name, a repeated name and an Arabic body
            // marked English; only the first Promo is saved, and the Arabic body is accepted once
            // marked Arabic.
            Template("ab", "Hello");
            Template("Promo", "Hello");
            Template("Promo", "Again");
            Template("Greeting", "مرحبا");
            Assert.Equal(new[] { "Template name can't be less than 3 char(s)!", "Duplicated template name!",
                "English template body can't contain uunicode char(s)!" }, Harness.Messages);
            Assert.Equal(new[] { "Promo" }, Nodes("TemplateTreeView").Select(n => n.Text));
            Assert.Equal("Hello", Harness.Sql("SELECT Template_Body FROM TEMPLATES_DATA WHERE Template_Name = 'Promo' AND Template_Is_Arabic = 0"));
            Template("Greeting", "مرحبا", true);
            Assert.Equal(2L, Count("SELECT COUNT(*) FROM TEMPLATES_DATA"));
        }

        [Fact]
        public void EditTemplateRefusesAnotherTemplatesNameAndSavesTheChange()
        {
            Template("Promo", "Hello");
            Template("Sale", "Cheap");
            // After saving, the editor still holds the second template (code 2): taking the first
            // one's name is refused, and a fresh name with a new body updates code 2 instead of
            // adding a row.
            C<TextBox>("TxtTemplateName").Text = "Promo";
            Click("btnSaveTemplate_Click");
            C<TextBox>("TxtTemplateName").Text = "Big sale";
            C<TextBox>("txtTemplateBody").Text = "Cheaper";
            Click("btnSaveTemplate_Click");
            Assert.Equal(new[] { "Duplicated template name!" }, Harness.Messages);
            Assert.Equal(new[] { "Promo", "Big sale" }, Nodes("TemplateTreeView").Select(n => n.Text));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM TEMPLATES_DATA WHERE Template_Code = 2 AND Template_Name = 'Big sale' AND Template_Body = 'Cheaper'"));
        }

        [Fact]
        public void DeleteTemplateAfterYes()
        {
            Template("Promo", "Hello");
            Harness.MessageButton = "Yes";
            Click("btnDeleteTemplate_Click");
            Assert.Empty(Nodes("TemplateTreeView"));
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM TEMPLATES_DATA"));
            // With no template left, the delete button is disabled.
            Assert.False(C<Button>("btnDeleteTemplate").Enabled);
        }

        [Fact]
        public void LoadTemplateIntoTheMessageBox()
        {
            Template("Sale", "تخفيضات", true);
            C<TabControl>("tabControl1").SelectedIndex = 3;
            // The template was saved as Arabic and, with text unchecked, as the other message
            // type; loading it selects the Arabic body tab and message type index 1, then returns
            // to the first tab.
            C<RadioButton>("rdoTemplateIsText").Checked = false;
            Click("btnLoadTemplate_Click");
            Assert.Equal("تخفيضات", C<TextBox>("txtArabicMessageBody").Text);
            Assert.Equal(1, C<TabControl>("MessageBodyTab").SelectedIndex);
            Assert.Equal(1, C<ComboBox>("cmbMessageType").SelectedIndex);
            Assert.Equal(0, C<TabControl>("tabControl1").SelectedIndex);
        }

        [Fact]
        public void SaveMessageAsTemplateOpensItInTheEditor()
        {
            C<TextBox>("txtEnglishMessageBody").Text = "Hi all";
            // Message type index 1 maps to the flash radio in the editor and to Template_Type 2 in
            // the table.
            C<ComboBox>("cmbMessageType").SelectedIndex = 1;
            Click("btnSaveAsTemplate_Click");
            Assert.Equal(3, C<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("Hi all", C<TextBox>("txtTemplateBody").Text);
            Assert.True(C<RadioButton>("rdoTemplateIsEnglish").Checked);
            Assert.True(C<RadioButton>("rdoTemplateIsFlash").Checked);
            C<TextBox>("TxtTemplateName").Text = "Greeting";
            Click("btnSaveTemplate_Click");
            Assert.Empty(Harness.Messages);
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM TEMPLATES_DATA WHERE Template_Name = 'Greeting' AND Template_Body = 'Hi all' AND Template_Type = 2 AND Template_Is_Arabic = 0"));
        }

        // ---- options ----

        [Fact]
        public void ChangePasswordChecksOldLengthAndConfirmation()
        {
            // Each attempt fills all three boxes before a single click, so the four messages line
            // up with the four calls.
            Action<string, string, string> Try = (Old, New, Confirm) =>
            {
                C<TextBox>("txtOldPassword").Text = Old;
                C<TextBox>("txtNewPassword").Text = New;
                C<TextBox>("txtConfirmPassword").Text = Confirm;
                Click("btnUpdatePassword_Click");
            };
            // In order: a wrong current password, a new one too short, a mismatched confirmation,
            // then a valid change from admin's 123456.
            Try("wrong", "abcdef", "abcdef");
            Try("123456", "abc", "abc");
            Try("123456", "abcdef", "abcdeg");
            Try("123456", "abcdef", "abcdef");
            Assert.Equal(new[] { "Current password is invalid!", "Password must be more than or equal 6 char(s)!",
                "Password is not the same!", "your password has been updated successfully" }, Harness.Messages);
            // Kept only as its hash.
            string Stored = (string)Harness.Sql("SELECT U_Password FROM USERS_DATA WHERE U_Code = 1");
            Assert.NotEqual("abcdef", Stored);
            Assert.True(Super.CheckPassword("abcdef", Stored));
            // A successful change clears the current password box.
            Assert.Equal("", C<TextBox>("txtOldPassword").Text);
        }

        [Fact]
        public void ChangeInterfaceStoresTheChosenWindow()
        {
            // For admin radioButton2 is the current choice; switching to radioButton1 and saving
            // shows no message, while going back to radioButton2 stores 0 and asks for a restart,
            // one message in all.
            Assert.True(C<RadioButton>("radioButton2").Checked);
            C<RadioButton>("radioButton1").Checked = true;
            Click("btnUpdateInterface_Click");
            Assert.Empty(Harness.Messages);
            C<RadioButton>("radioButton2").Checked = true;
            Click("btnUpdateInterface_Click");
            Assert.Equal(0L, Count("SELECT U_Active_Interface FROM USERS_DATA WHERE U_Code = 1"));
            Assert.Contains("Please restart the application", Harness.Messages.Single());
        }

        [Fact]
        public void UsersManagementOpensForAdmin()
        {
            Form Opened = null;
            // The dialog hook records the form shown and closes it with Cancel so that the modal
            // call returns.
            Harness.Dialogs(d => { Opened = d; d.DialogResult = DialogResult.Cancel; });
            Click("btnUserManagement_Click");
            Assert.IsType<UsersManagementForEnglishForm>(Opened);
        }
    }
}
