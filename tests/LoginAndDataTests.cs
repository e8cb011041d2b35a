/*
 * These xUnit tests drive the login window, the group and phone data helpers and the Options
 * import through `Harness` and the static `Super` state. Each test starts with
 * `Harness.LoadDatabase`, and then seeds rows through `Harness.Sql` or `AddGroup`. `Super.Load`
 * must run again after direct inserts so that `Super` sees them. UI tests check results through
 * `Harness.Messages`, the forms stored on `Super`, and queries run afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    public class LoginAndDataTests
    {
        /// <summary>
        /// Fills the user id, password and language controls by name, then triggers the
        /// `button1_Click` handler, so each call is one login attempt whose messages collect in
        /// `Harness.Messages`.
        /// </summary>
        private static Login TypeLogin(string User, string Password, bool Arabic)
        {
            Login L = new Login();
            Harness.Get<TextBox>(L, "txtUserId").Text = User;
            Harness.Get<TextBox>(L, "txtUserPassword").Text = Password;
            Harness.Get<RadioButton>(L, Arabic ? "rdoArabic" : "rdoEnglish").Checked = true;
            Harness.Click(L, "button1_Click");
            return L;
        }

        [Fact]
        public void RightPasswordOpensTheChosenWindowAndStoresIt()
        {
            Harness.LoadDatabase();
            // Cleared so a user left over from another test cannot affect the login.
            Super.CurrentUser = null;
            TypeLogin("admin", "123456", false);
            Assert.Empty(Harness.Messages);
            Assert.NotNull(Super.englishForm);
            Assert.Null(Super.arabicForm);
            // Choosing English is stored as false in `U_Active_Interface`.
            Assert.Equal(false, Harness.Sql("SELECT U_Active_Interface FROM USERS_DATA WHERE U_Login_Name = 'admin'"));
            Super.englishForm.Dispose();
        }

        [Fact]
        public void WrongPasswordEmptyFieldAndBlockedUserAreRefused()
        {
            Harness.LoadDatabase();
            Super.CurrentUser = null;
            // The three refusals run in this order, so the expected messages below must keep the
            // same order.
            TypeLogin("admin", "wrong", true);
            TypeLogin("", "123456", true);
            TypeLogin("admin", "", true);
            // The row for ali stores the hash from `Super.HashPassword`, and its last two values
            // make the login end with the inactive-user message.
            Harness.Sql("INSERT INTO USERS_DATA VALUES (2, 'ali', ?, 'Ali', 1, 1)", Super.HashPassword("secret1"));
            // Reloads `Super` from the file path that follows the 12 characters of "Data Source="
            // in the connection string, so the inserted row is visible to the next login.
            Super.Load(Super.ConnectionString.Substring(Super.ConnectionString.IndexOf("Data Source=") + 12));
            TypeLogin("ali", "secret1", true);
            Assert.Equal(new string[] {
                "اسم المستخدم أو كلمة المرور غير صحيح\nInvalid User Name And/or Password",
                "أدخل إسم المستخدم أولا\nEnter User Name",
                "أدخل كلمة المرور\nEnter Password",
                "This User Is Inactive User Please Contact Your System Administrato" }, Harness.Messages.ToArray());
            Assert.Null(Super.arabicForm);
        }
    
        /// <summary>
        /// Takes phone and name pairs, so an odd-length list throws `IndexOutOfRangeException` when
        /// it reads `i + 1`.
        /// </summary>
        private static void AddGroup(short Id, short Owner, string Name, params string[] PhonesAndNames)
        {
            Harness.Sql("INSERT INTO GROUPS_DATA VALUES (?, ?, ?)", Id, Owner, Name);
            for (int i = 0; i < PhonesAndNames.Length; i += 2)
            {
                Harness.Sql("INSERT INTO PHONES_DATA VALUES (?, ?, ?)", Id, PhonesAndNames[i], PhonesAndNames[i + 1]);
            }
        }

        [Fact]
        public void SearchFindsNumbersOnlyInTheGroupsTheUserSees()
        {
            Harness.LoadDatabase();
            AddGroup(1, 1, "Admin's", "96590000001", "Salem", "96590000002", "Fahad");
            AddGroup(2, 2, "Ali's", "96590000001", "Salem", "96560000003", "Salma");
            HelperDataSet H = new HelperDataSet();
            // "Sal" matches Salem, whose number 96590000001 is in both groups, and Salma at
            // 96560000003, which makes two distinct numbers.
            Super.FillNumbersForSearch(H.CurrentNumbers, "Sal");
            Assert.Equal(2, H.CurrentNumbers.Count);
            Assert.False(H.CurrentNumbers.FindByPhone("96560000003").Sent);
        }

        [Fact]
        public void PhoneNumberLengthAndTheKuwaitiLength()
        {
            // Input is trimmed first; 11 digits starting with 965 pass, while "9659911223" has 10
            // digits and fails because it starts with 965.
            Assert.True(Super.IsValidPhoneNumber(" 96599112233 "));
            Assert.True(Super.IsValidPhoneNumber("4479112233"));
            Assert.False(Super.IsValidPhoneNumber("9659911223"));
            Assert.False(Super.IsValidPhoneNumber("447911223"));
            Assert.False(Super.IsValidPhoneNumber("44791122334455667"));
        }

        /// <summary>
        /// Options page, admin only: every group of an earlier install's Phones.mdb, with its
        /// numbers, is copied under a new id to the current user; a file of another name is refused.
        /// </summary>
        [Fact]
        public void ImportCopiesEveryGroupOfAnEarlierDatabaseToTheCurrentUser()
        {
            string Old = Harness.LoadDatabase();
            AddGroup(1, 1, "Old friends", "96590000001", "Salem", "96590000002", "Fahad");
            AddGroup(5, 1, "Old clients", "96560000003", "Salma");
            // The Guid suffix keeps each run's folder separate.
            string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "old-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Old, Path.Combine(Dir, "Backup.mdb"));
            File.Copy(Old, Path.Combine(Dir, "Phones.mdb"));
            string Db = Harness.LoadDatabase();
            // Group 1 is already taken here, so the imported groups get ids 2 and 3.
            AddGroup(1, 1, "Current");
            Super.Load(Db);
            Super.CurrentUser = Super.phonesDataSet.USERS_DATA[0];
            EnglishForm F = new EnglishForm();
            F.Show();
            // Queued answers for two file dialogs: the first names Backup.mdb, which is refused,
            // and the second names Phones.mdb.
            Harness.Dialogs(D => Harness.FileDialog(D, Path.Combine(Dir, "Backup.mdb")), D => Harness.FileDialog(D, Path.Combine(Dir, "Phones.mdb")));
            Harness.Click(F, "btnGetDataFromOtherSystem_Click");
            Harness.Click(F, "btnGetDataFromOtherSystem_Click");
            // The import finishes asynchronously, so the test waits for both messages.
            Assert.True(Harness.WaitFor(() => Harness.Messages.Count == 2));
            Assert.Equal(new[] { "Invalid database file name\nThe default name is \nPhones.mdb", "2 groups and 3 numbers were imported" }, Harness.Messages);
            Assert.Equal(new[] { "Current", "Old friends", "Old clients" }, Harness.Get<TreeView>(F, "GroupsTreeView").Nodes.Cast<TreeNode>().Select(N => N.Text));
            Assert.Equal(2L, Harness.Sql("SELECT COUNT(*) FROM PHONES_DATA WHERE Group_Id = 2"));
            Assert.Equal(1L, Harness.Sql("SELECT COUNT(*) FROM GROUPS_DATA WHERE Group_Id = 3 AND User_Code = 1 AND Group_Name = 'Old clients'"));
            F.Dispose();
        }
    }
}
