using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// What the dialogs decide themselves: how the group and phone dialogs close, and how users
    /// management numbers and saves a new user.
    /// </summary>
    public class DialogsTests
    {
        private static PhonesDataSet.USERS_DATARow NewUser(Form F, string Login)
        {
            Harness.Click(F, "btnNew_Click");
            PhonesDataSet.USERS_DATARow Row = Super.phonesDataSet.USERS_DATA[Super.phonesDataSet.USERS_DATA.Count - 1];
            Row.U_Login_Name = Login;
            return Row;
        }

        [Fact]
        public void OkAndCancelButtonsCloseTheDialogs()
        {
            Harness.LoadDatabase();
            Harness.Dialogs(
                D => { ((AddNewGroupForArabicForm)D).txtGroupName.Text = "Friends"; Harness.Get<Button>(D, "btnOK").PerformClick(); },
                D => Harness.Get<Button>(D, "btnCancel").PerformClick());
            AddNewGroupForArabicForm G = new AddNewGroupForArabicForm();
            Assert.Equal(DialogResult.OK, G.ShowDialog());
            Assert.Equal("Friends", G.txtGroupName.Text);
            Assert.Equal(DialogResult.Cancel, new AddNewPhoneForEnglishForm().ShowDialog());
        }

        [Fact]
        public void NewUserTakesTheNextCodeAndIsSaved()
        {
            string Db = Harness.LoadDatabase();
            Harness.Sql("INSERT INTO USERS_DATA VALUES (5, 'ali', '654321', 'Ali', 0, 0)");
            Super.Load(Db);
            UsersManagementForEnglishForm F = new UsersManagementForEnglishForm();
            F.Show();
            PhonesDataSet.USERS_DATARow Row = NewUser(F, "sara");
            Row.U_Password = "111";
            Harness.Click(F, "btnSave_Click");
            F.Close();
            Assert.Empty(Harness.Messages);
            Assert.Equal(6, Convert.ToInt32(Harness.Sql("SELECT U_Code FROM USERS_DATA WHERE U_Login_Name = 'sara'")));
            Assert.False(Convert.ToBoolean(Harness.Sql("SELECT U_Is_Blocked FROM USERS_DATA WHERE U_Code = 6")));
        }

        [Fact]
        public void DatabaseErrorOnSaveIsShownAndTheRowKept()
        {
            Harness.LoadDatabase();
            UsersManagementForEnglishForm F = new UsersManagementForEnglishForm();
            F.Show();
            // The database refuses a user without a password.
            PhonesDataSet.USERS_DATARow Row = NewUser(F, "sara");
            Harness.Click(F, "btnSave_Click");
            Assert.Single(Harness.Messages);
            Assert.Equal(DataRowState.Added, Row.RowState);
            Assert.Equal(0, Convert.ToInt32(Harness.Sql("SELECT COUNT(*) FROM USERS_DATA WHERE U_Login_Name = 'sara'")));
            // Fixed, the same row is saved.
            Row.U_Password = "111";
            Harness.Click(F, "btnSave_Click");
            F.Close();
            Assert.Single(Harness.Messages);
            Assert.Equal(2, Convert.ToInt32(Harness.Sql("SELECT U_Code FROM USERS_DATA WHERE U_Login_Name = 'sara'")));
        }
    }
}
