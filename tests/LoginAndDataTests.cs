using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    public class LoginAndDataTests
    {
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
            Super.CurrentUser = null;
            TypeLogin("admin", "123456", false);
            Assert.Empty(Harness.Messages);
            Assert.NotNull(Super.englishForm);
            Assert.Null(Super.arabicForm);
            Assert.Equal(false, Harness.Sql("SELECT U_Active_Interface FROM USERS_DATA WHERE U_Login_Name = 'admin'"));
            Super.englishForm.Dispose();
        }

        [Fact]
        public void WrongPasswordEmptyFieldAndBlockedUserAreRefused()
        {
            Harness.LoadDatabase();
            Super.CurrentUser = null;
            TypeLogin("admin", "wrong", true);
            TypeLogin("", "123456", true);
            TypeLogin("admin", "", true);
            Harness.Sql("INSERT INTO USERS_DATA VALUES (2, 'ali', 'secret1', 'Ali', 1, 1)");
            Super.Load(Super.ConnectionString.Substring(Super.ConnectionString.IndexOf("Data Source=") + 12));
            TypeLogin("ali", "secret1", true);
            Assert.Equal(new string[] {
                "اسم المستخدم أو كلمة المرور غير صحيح\nInvalid User Name And/or Password",
                "أدخل إسم المستخدم أولا\nEnter User Name",
                "أدخل كلمة المرور\nEnter Password",
                "This User Is Inactive User Please Contact Your System Administrato" }, Harness.Messages.ToArray());
            Assert.Null(Super.arabicForm);
        }
    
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
            Super.FillNumbersForSearch(H.CurrentNumbers, "Sal");
            Assert.Equal(2, H.CurrentNumbers.Count);
            Assert.False(H.CurrentNumbers.FindByPhone("96560000003").Sent);
            Harness.Sql("INSERT INTO USERS_DATA VALUES (2, 'ali', 'secret1', 'Ali', 0, 1)");
            Super.Load(Super.ConnectionString.Substring(Super.ConnectionString.IndexOf("Data Source=") + 12));
            Super.CurrentUser = Super.phonesDataSet.USERS_DATA[1];
            Super.FillNumbersForSearch_Groups(H.PhonesInCurrentGroup, "9659");
            Assert.Equal(1, H.PhonesInCurrentGroup.Count);
            Assert.Equal((short)2, H.PhonesInCurrentGroup[0].Group_Id);
            Assert.True(H.PhonesInCurrentGroup[0].Selected);
        }

        [Fact]
        public void NumberAndTextRules()
        {
            Assert.True(Super.IsValidPhoneNumber(" 96599112233 "));
            Assert.True(Super.IsValidPhoneNumber("4479112233"));
            Assert.False(Super.IsValidPhoneNumber("9659911223"));
            Assert.False(Super.IsValidPhoneNumber("0096599112233"));
            Assert.False(Super.IsValidPhoneNumber("447911223"));
            Assert.False(Super.IsValidPhoneNumber("44791122334455667"));
            Assert.False(Super.IsValidPhoneNumber("96599-12233"));
            Assert.True(Super.IsZainNumber("9657112233") && Super.IsZainNumber("9659112233"));
            Assert.True(Super.IsWataniyaNumber("9655112233") && Super.IsWataniyaNumber("9656112233"));
            Assert.False(Super.IsZainNumber("9656112233") || Super.IsWataniyaNumber("9652112233") || Super.IsZainNumber("96591122334"));
            Assert.True(Super.IsValidEnglishText("Hello, 123!"));
            Assert.False(Super.IsValidEnglishText("Hello مرحبا"));
        }

        [Fact]
        public void ImportCopiesEveryGroupOfAnEarlierDatabaseToTheCurrentUser()
        {
            string Old = Harness.LoadDatabase();
            AddGroup(1, 1, "Old friends", "96590000001", "Salem", "96590000002", "Fahad");
            AddGroup(5, 1, "Old clients", "96560000003", "Salma");
            Harness.LoadDatabase();
            AddGroup(1, 1, "Current");
            string er;
            Assert.True(Super.ImportAllGroupsFromDbFile(Old, out er));
            Assert.Equal("2 groups and 3 numbers were imported", er);
            Assert.Equal("Old clients", Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(3).Group_Name);
            Assert.Equal(2L, Harness.Sql("SELECT COUNT(*) FROM PHONES_DATA WHERE Group_Id = 2"));
            Assert.False(Super.ImportAllGroupsFromDbFile(Old + ".missing", out er));
        }
    }
}
