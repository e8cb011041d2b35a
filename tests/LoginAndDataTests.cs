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
    }
}
