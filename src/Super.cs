using System;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace SMSsender
{
    /// <summary>
    /// The hub that every form calls: the loaded data, the current user, the open main window,
    /// the adapters that write the tables back, and the rules on numbers and texts. The gateway
    /// side is in Super.Gateway.cs.
    /// </summary>
    internal static partial class Super
    {
        internal static PhonesDataSet phonesDataSet = new PhonesDataSet();
        internal static PhonesDataSet.USERS_DATARow CurrentUser;
        internal static ArabicForm arabicForm;
        internal static EnglishForm englishForm;
        internal static short BulkSize = 20;
        internal static bool Stop = false;
        internal static string[] LastNumbers;
        internal static string ConnectionString;

        internal static OleDbDataAdapter UsersData_DA;
        internal static OleDbDataAdapter GroupsData_DA;
        internal static OleDbDataAdapter PhonesData_DA;
        internal static OleDbDataAdapter TemplatesData_DA;

        /// <summary>
        /// Opens the database file and fills users, groups and templates.
        /// </summary>
        internal static void Load(string FileName)
        {
            ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName;
            OleDbConnection Conn = new OleDbConnection(ConnectionString);
            UsersData_DA = NewAdapter(Conn, "USERS_DATA", new string[] { "U_Code" }, "U_Login_Name", "U_Password", "U_Full_Name", "U_Is_Blocked", "U_Active_Interface");
            GroupsData_DA = NewAdapter(Conn, "GROUPS_DATA", new string[] { "Group_Id" }, "User_Code", "Group_Name");
            PhonesData_DA = NewAdapter(Conn, "PHONES_DATA", new string[] { "Group_Id", "Phone" }, "Name");
            TemplatesData_DA = NewAdapter(Conn, "TEMPLATES_DATA", new string[] { "Template_Code" }, "Template_Owner", "Template_Type", "Template_Is_Arabic", "Template_Has_Initial", "Template_Initial", "Template_Name", "Template_Body");
            phonesDataSet.Clear();
            UsersData_DA.Fill(phonesDataSet.USERS_DATA);
            GroupsData_DA.Fill(phonesDataSet.GROUPS_DATA);
            TemplatesData_DA.Fill(phonesDataSet.TEMPLATES_DATA);
        }

        /// <summary>
        /// An adapter whose insert, update and delete commands take the row's values as
        /// parameters; update and delete find the row by its original key.
        /// </summary>
        private static OleDbDataAdapter NewAdapter(OleDbConnection Conn, string Table, string[] Keys, params string[] Others)
        {
            string[] All = new string[Keys.Length + Others.Length];
            Keys.CopyTo(All, 0);
            Others.CopyTo(All, Keys.Length);
            string Where = " WHERE " + String.Join(" = ? AND ", Keys) + " = ?";
            OleDbDataAdapter DA = new OleDbDataAdapter("SELECT " + String.Join(", ", All) + " FROM " + Table, Conn);
            DA.InsertCommand = new OleDbCommand("INSERT INTO " + Table + " (" + String.Join(", ", All) + ") VALUES (" + String.Join(", ", Array.ConvertAll(All, c => "?")) + ")", Conn);
            DA.UpdateCommand = new OleDbCommand("UPDATE " + Table + " SET " + String.Join(" = ?, ", All) + " = ?" + Where, Conn);
            DA.DeleteCommand = new OleDbCommand("DELETE FROM " + Table + Where, Conn);
            foreach (string C in All)
            {
                DA.InsertCommand.Parameters.Add(C, C, DataRowVersion.Current);
                DA.UpdateCommand.Parameters.Add(C, C, DataRowVersion.Current);
            }
            foreach (string K in Keys)
            {
                DA.UpdateCommand.Parameters.Add("Original_" + K, K, DataRowVersion.Original);
                DA.DeleteCommand.Parameters.Add("Original_" + K, K, DataRowVersion.Original);
            }
            return DA;
        }

        /// <summary>
        /// Runs one statement whose values are passed as parameters, in order.
        /// </summary>
        private static object Execute(bool Scalar, string Sql, params object[] Values)
        {
            using (OleDbConnection Conn = new OleDbConnection(ConnectionString))
            {
                Conn.Open();
                OleDbCommand Cmd = new OleDbCommand(Sql, Conn);
                foreach (object V in Values)
                {
                    Cmd.Parameters.AddWithValue("?", V);
                }
                return Scalar ? Cmd.ExecuteScalar() : Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills a table from a query whose values are passed as parameters, in order.
        /// </summary>
        private static DataTable Query(string Sql, params object[] Values)
        {
            OleDbDataAdapter DA = new OleDbDataAdapter(Sql, new OleDbConnection(ConnectionString));
            foreach (object V in Values)
            {
                DA.SelectCommand.Parameters.AddWithValue("?", V);
            }
            DataTable T = new DataTable();
            DA.Fill(T);
            return T;
        }

        private static int GetMax(string Sql)
        {
            object Max = Execute(true, Sql);
            return Max == null || Max == DBNull.Value ? 0 : Convert.ToInt32(Max);
        }

        internal static int GetMaxGroupId()
        {
            return GetMax("SELECT MAX(Group_Id) FROM GROUPS_DATA");
        }

        internal static int GetMaxTemplateId()
        {
            return GetMax("SELECT MAX(Template_Code) FROM TEMPLATES_DATA");
        }

        /// <summary>
        /// The table's rows become the numbers of the group, each selected.
        /// </summary>
        internal static void FillNumbersForGroup(HelperDataSet.PhonesInCurrentGroupDataTable Table, short GroupId)
        {
            Table.Clear();
            foreach (DataRow R in Query("SELECT Name, Phone FROM PHONES_DATA WHERE Group_Id = ? ORDER BY Phone", GroupId).Rows)
            {
                AddPhoneInGroup(Table, R["Name"].ToString(), (string)R["Phone"], GroupId);
            }
            Table.AcceptChanges();
        }

        private static void AddPhoneInGroup(HelperDataSet.PhonesInCurrentGroupDataTable Table, string Name, string Phone, short GroupId)
        {
            HelperDataSet.PhonesInCurrentGroupRow NR = Table.NewPhonesInCurrentGroupRow();
            NR.Name = Name;
            NR.Phone = Phone;
            NR.Selected = true;
            NR.Group_Id = GroupId;
            Table.AddPhonesInCurrentGroupRow(NR);
        }

        /// <summary>
        /// The numbers whose name or number holds the key, from the groups the current user
        /// sees: his own, or all of them for admin.
        /// </summary>
        private static DataTable SearchNumbers(string Key)
        {
            string Like = "%" + Key + "%";
            string Sql = "SELECT P.Name, P.Phone, P.Group_Id FROM PHONES_DATA P INNER JOIN GROUPS_DATA G ON P.Group_Id = G.Group_Id WHERE (P.Name LIKE ? OR P.Phone LIKE ?)";
            if (CurrentUser.U_Login_Name == "admin")
            {
                return Query(Sql + " ORDER BY P.Phone", Like, Like);
            }
            return Query(Sql + " AND G.User_Code = ? ORDER BY P.Phone", Like, Like, CurrentUser.U_Code);
        }

        internal static void FillNumbersForSearch(HelperDataSet.CurrentNumbersDataTable Table, string Key)
        {
            Table.Clear();
            foreach (DataRow R in SearchNumbers(Key).Rows)
            {
                if (Table.FindByPhone((string)R["Phone"]) != null) continue;
                HelperDataSet.CurrentNumbersRow NR = Table.NewCurrentNumbersRow();
                NR.Name = R["Name"].ToString();
                NR.Phone = (string)R["Phone"];
                NR.Sent = false;
                Table.AddCurrentNumbersRow(NR);
            }
            Table.AcceptChanges();
        }

        internal static void FillNumbersForSearch_Groups(HelperDataSet.PhonesInCurrentGroupDataTable Table, string Key)
        {
            Table.Clear();
            foreach (DataRow R in SearchNumbers(Key).Rows)
            {
                if (Table.FindByPhone((string)R["Phone"]) != null) continue;
                AddPhoneInGroup(Table, R["Name"].ToString(), (string)R["Phone"], Convert.ToInt16(R["Group_Id"]));
            }
            Table.AcceptChanges();
        }

        internal static void UpdatePhoneNumber(string NewPhone, string Name, string OldPhone, short GroupId)
        {
            Execute(false, "UPDATE PHONES_DATA SET Phone = ?, Name = ? WHERE Phone = ? AND Group_Id = ?", NewPhone, Name, OldPhone, GroupId);
        }

        internal static void DeletePhoneNumber(string Phone, short GroupId)
        {
            Execute(false, "DELETE FROM PHONES_DATA WHERE Phone = ? AND Group_Id = ?", Phone, GroupId);
        }

        internal static void DeleteNumbersForGroup(short GroupId)
        {
            Execute(false, "DELETE FROM PHONES_DATA WHERE Group_Id = ?", GroupId);
        }

        private const string SentMessagesSql = "SELECT M.Msg_Serial, M.Msg_Id, M.User_Code, M.Msg_Type, M.Msg_Unicode, M.Msg_Date, M.Msg_Body, M.Msg_From, M.Msg_To, M.Msg_Parts, M.Msg_Cost, U.U_Full_Name AS User_Name FROM SENT_MESSAGES M LEFT JOIN USERS_DATA U ON M.User_Code = U.U_Code";

        /// <summary>
        /// The table's rows become the rows of the query, each with the sending user's name.
        /// </summary>
        private static void FillSentMessages(HelperDataSet.SENT_MESSAGESDataTable Table, string Sql, params object[] Values)
        {
            DataTable T = Query(Sql, Values);
            Table.Clear();
            foreach (DataRow R in T.Rows)
            {
                Table.Rows.Add(R.ItemArray);
            }
            Table.AcceptChanges();
        }

        internal static void FillLast10Messages(HelperDataSet.SENT_MESSAGESDataTable Table)
        {
            // Jet's SQL has no LIMIT: the newest first, and only the first ten kept.
            FillSentMessages(Table, SentMessagesSql + " ORDER BY M.Msg_Serial DESC");
            while (Table.Rows.Count > 10)
            {
                Table.Rows.RemoveAt(10);
            }
        }

        /// <summary>
        /// From &lt;= Msg_Date &lt; To; Filter 0 takes all, 1 text messages, 2 flash messages.
        /// </summary>
        internal static void FillSentMessagesTable(HelperDataSet.SENT_MESSAGESDataTable Table, DateTime From, DateTime To, int Filter)
        {
            string Sql = SentMessagesSql + " WHERE M.Msg_Date >= ? AND M.Msg_Date < ?";
            if (Filter == 0)
            {
                FillSentMessages(Table, Sql + " ORDER BY M.Msg_Serial", From, To);
            }
            else
            {
                FillSentMessages(Table, Sql + " AND M.Msg_Type = ? ORDER BY M.Msg_Serial", From, To, (short)Filter);
            }
        }

        internal static void FillSentMessagesTable_ByNumber(HelperDataSet.SENT_MESSAGESDataTable Table, string Number)
        {
            FillSentMessages(Table, SentMessagesSql + " WHERE M.Msg_To LIKE ? ORDER BY M.Msg_Serial", "%" + Number + "%");
        }

        /// <summary>
        /// Copies every group of an earlier install's Phones.mdb, with its numbers, under a new
        /// id owned by the current user.
        /// </summary>
        internal static bool ImportAllGroupsFromDbFile(string FileName, out string er)
        {
            try
            {
                OleDbConnection Old = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName);
                DataTable OldGroups = new DataTable();
                DataTable OldPhones = new DataTable();
                new OleDbDataAdapter("SELECT Group_Id, Group_Name FROM GROUPS_DATA", Old).Fill(OldGroups);
                new OleDbDataAdapter("SELECT Group_Id, Phone, Name FROM PHONES_DATA", Old).Fill(OldPhones);
                int GroupId = GetMaxGroupId();
                int Numbers = 0;
                foreach (DataRow G in OldGroups.Rows)
                {
                    GroupId++;
                    Execute(false, "INSERT INTO GROUPS_DATA (Group_Id, User_Code, Group_Name) VALUES (?, ?, ?)", (short)GroupId, CurrentUser.U_Code, G["Group_Name"]);
                    foreach (DataRow P in OldPhones.Select("Group_Id = " + G["Group_Id"]))
                    {
                        Execute(false, "INSERT INTO PHONES_DATA (Group_Id, Phone, Name) VALUES (?, ?, ?)", (short)GroupId, P["Phone"], P["Name"]);
                        Numbers++;
                    }
                }
                phonesDataSet.GROUPS_DATA.Clear();
                GroupsData_DA.Fill(phonesDataSet.GROUPS_DATA);
                phonesDataSet.GROUPS_DATA.AcceptChanges();
                er = OldGroups.Rows.Count + " groups and " + Numbers + " numbers were imported";
                return true;
            }
            catch (Exception ex)
            {
                er = "Import failed: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// A password as USERS_DATA keeps it: a new random salt, then the PBKDF2 hash of the
        /// password with that salt, both in Base64 (48 characters).
        /// </summary>
        internal static string HashPassword(string Password)
        {
            byte[] Salt = new byte[12];
            new RNGCryptoServiceProvider().GetBytes(Salt);
            return HashPassword(Password, Salt);
        }

        private static string HashPassword(string Password, byte[] Salt)
        {
            return Convert.ToBase64String(Salt) + Convert.ToBase64String(new Rfc2898DeriveBytes(Password, Salt, 10000).GetBytes(24));
        }

        /// <summary>
        /// True when the password is the one whose hash is stored.
        /// </summary>
        internal static bool CheckPassword(string Password, string Stored)
        {
            return Stored.Length == 48 && HashPassword(Password, Convert.FromBase64String(Stored.Substring(0, 16))) == Stored;
        }

        /// <summary>
        /// True when every character is ASCII.
        /// </summary>
        internal static bool IsValidEnglishText(string Text)
        {
            foreach (char C in Text)
            {
                if (C > 127) return false;
            }
            return true;
        }

        /// <summary>
        /// Digits only, not starting with 0, 10 to 16 digits, and exactly 11 when it starts with 965.
        /// </summary>
        internal static bool IsValidPhoneNumber(string Text)
        {
            string Number = Text.Trim();
            if (!Regex.IsMatch(Number, "^[1-9][0-9]{9,15}$")) return false;
            return !Number.StartsWith("965") || Number.Length == 11;
        }

        /// <summary>
        /// "965" plus an old 7-digit number: Zain's began with 9 or 7.
        /// </summary>
        internal static bool IsZainNumber(string Number)
        {
            return Regex.IsMatch(Number, "^965[97][0-9]{6}$");
        }

        /// <summary>
        /// "965" plus an old 7-digit number: Wataniya's began with 6 or 5.
        /// </summary>
        internal static bool IsWataniyaNumber(string Number)
        {
            return Regex.IsMatch(Number, "^965[65][0-9]{6}$");
        }
    }
}
