/*
 * Drives the users management window through its button handlers on a freshly loaded database,
 * then checks the rows that reach the database. One test shows that a refused save leaves the new
 * row pending, so the same row can be corrected and saved. The other types a password into the
 * grid and checks that only its hash is stored. It also checks that a password cell entered but
 * left unchanged keeps its existing hash.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// What users management decides itself: how it numbers and saves a new user, how it
    /// shows a database error, and how it keeps a password.
    /// </summary>
    public class DialogsTests
    {
        private static PhonesDataSet.USERS_DATARow NewUser(Form F, string Login)
        {
            Harness.Click(F, "btnNew_Click");
            // btnNew is expected to append its row at the end of USERS_DATA, so the last row is
            // the one just created, and the login is set on it before any save.
            PhonesDataSet.USERS_DATARow Row = Super.phonesDataSet.USERS_DATA[Super.phonesDataSet.USERS_DATA.Count - 1];
            Row.U_Login_Name = Login;
            return Row;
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
            // The failed save leaves the row in Added state and writes nothing, so this same row
            // object can be corrected and saved again without clicking New.
            Assert.Equal(DataRowState.Added, Row.RowState);
            Assert.Equal(0, Convert.ToInt32(Harness.Sql("SELECT COUNT(*) FROM USERS_DATA WHERE U_Login_Name = 'sara'")));
            // Fixed, the same row is saved.
            Row.U_Password = "111";
            Harness.Click(F, "btnSave_Click");
            F.Close();
            Assert.Single(Harness.Messages);
            // Still a single message, so the second save reported nothing; the new user gets code
            // 2, the next after admin's 1.
            Assert.Equal(2, Convert.ToInt32(Harness.Sql("SELECT U_Code FROM USERS_DATA WHERE U_Login_Name = 'sara'")));
        }

        [Fact]
        public void PasswordTypedIntoTheGridIsKeptOnlyAsItsHash()
        {
            Harness.LoadDatabase();
            UsersManagementForEnglishForm F = new UsersManagementForEnglishForm();
            F.Show();
            DataGridView G = Harness.Get<DataGridView>(F, "dataGridView1");
            NewUser(F, "sara");
            // Column 2 is the password column and row 1 is the new user, with admin on row 0.
            G.CurrentCell = G[2, 1];
            G.BeginEdit(true);
            G.EditingControl.Text = "sara99";
            G.EndEdit();
            // Admin's password cell entered and left unchanged.
            G.CurrentCell = G[2, 0];
            G.BeginEdit(true);
            G.EndEdit();
            Harness.Click(F, "btnSave_Click");
            F.Close();
            Assert.Empty(Harness.Messages);
            string Stored = (string)Harness.Sql("SELECT U_Password FROM USERS_DATA WHERE U_Login_Name = 'sara'");
            Assert.NotEqual("sara99", Stored);
            // CheckPassword matches typed text against a stored hash; admin's 123456 still
            // matching means the untouched cell was not hashed a second time.
            Assert.True(Super.CheckPassword("sara99", Stored));
            Assert.True(Super.CheckPassword("123456", (string)Harness.Sql("SELECT U_Password FROM USERS_DATA WHERE U_Login_Name = 'admin'")));
        }
    }
}
