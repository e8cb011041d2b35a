/*
 * Declares a data set of four typed tables. Each table's constructor builds its columns, types and
 * key, and each table is paired with a DataRow subclass whose properties cast the stored values.
 * The set's properties find each table by the name its constructor sets. New rows are created
 * detached through NewXRow and must be passed to the matching Add method to join the table, which
 * is where the key and unique rules are checked. PHONES_DATA uses a two-column key, while the
 * other three tables are keyed by a single short code.
 */
using System;
using System.Data;

namespace SMSsender
{
    /// <summary>
    /// Typed data set over the tables of Phones.mdb. Super fills USERS_DATA, GROUPS_DATA and
    /// TEMPLATES_DATA at start; PHONES_DATA only stages new numbers for PhonesData_DA.
    /// </summary>
    public class PhonesDataSet : DataSet
    {
        public PhonesDataSet()
        {
            DataSetName = "PhonesDataSet";
            // Tables are added in a fixed order, but the accessors below look them up by name, not
            // by position.
            Tables.Add(new USERS_DATADataTable());
            Tables.Add(new GROUPS_DATADataTable());
            Tables.Add(new PHONES_DATADataTable());
            Tables.Add(new TEMPLATES_DATADataTable());
        }

        /// <summary>
        /// The cast passes a null through if no table has that name, so a changed TableName would
        /// surface later as a NullReferenceException.
        /// </summary>
        public USERS_DATADataTable USERS_DATA { get { return (USERS_DATADataTable)Tables["USERS_DATA"]; } }
        public GROUPS_DATADataTable GROUPS_DATA { get { return (GROUPS_DATADataTable)Tables["GROUPS_DATA"]; } }
        public PHONES_DATADataTable PHONES_DATA { get { return (PHONES_DATADataTable)Tables["PHONES_DATA"]; } }
        public TEMPLATES_DATADataTable TEMPLATES_DATA { get { return (TEMPLATES_DATADataTable)Tables["TEMPLATES_DATA"]; } }

        public class USERS_DATADataTable : TypedTableBase<USERS_DATARow>
        {
            public USERS_DATADataTable()
            {
                TableName = "USERS_DATA";
                // U_Code is the key, so it can't be null or repeated; Rows.Add of a row whose code
                // is already taken throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns.Add("U_Code", typeof(short)) };
                // Unique makes Add fail with ConstraintException for a second user with the same
                // login name, even though the login name is not part of the key.
                Columns.Add("U_Login_Name", typeof(string)).Unique = true;
                Columns.Add("U_Password", typeof(string));
                Columns.Add("U_Full_Name", typeof(string));
                Columns.Add("U_Is_Blocked", typeof(bool));
                Columns.Add("U_Active_Interface", typeof(bool));
            }

            /// <summary>
            /// Counts rows in every state, including rows marked Deleted until AcceptChanges is
            /// called.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The index must run from 0 to Count - 1; any other value throws.
            /// </summary>
            public USERS_DATARow this[int index] { get { return (USERS_DATARow)Rows[index]; } }
            /// <summary>
            /// The row stays detached until AddUSERS_DATARow is called, and until then it doesn't
            /// show up in Count or in any lookup.
            /// </summary>
            public USERS_DATARow NewUSERS_DATARow() { return (USERS_DATARow)NewRow(); }
            public void AddUSERS_DATARow(USERS_DATARow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(USERS_DATARow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new USERS_DATARow(builder); }
        }

        public class USERS_DATARow : DataRow
        {
            internal USERS_DATARow(DataRowBuilder builder) : base(builder) { }
            public short U_Code { get { return (short)this["U_Code"]; } set { this["U_Code"] = value; } }
            public string U_Login_Name { get { return (string)this["U_Login_Name"]; } set { this["U_Login_Name"] = value; } }
            public string U_Password { get { return (string)this["U_Password"]; } set { this["U_Password"] = value; } }
            public string U_Full_Name { get { return (string)this["U_Full_Name"]; } set { this["U_Full_Name"] = value; } }
            /// <summary>
            /// Throws InvalidCastException while the column holds DBNull, as it does on a new row
            /// that was never assigned.
            /// </summary>
            public bool U_Is_Blocked { get { return (bool)this["U_Is_Blocked"]; } set { this["U_Is_Blocked"] = value; } }
            public bool U_Active_Interface { get { return (bool)this["U_Active_Interface"]; } set { this["U_Active_Interface"] = value; } }
        }

        public class GROUPS_DATADataTable : TypedTableBase<GROUPS_DATARow>
        {
            public GROUPS_DATADataTable()
            {
                TableName = "GROUPS_DATA";
                // Group_Id alone is the key, and FindByGroup_Id searches it, returning null rather
                // than throwing when no group has that id.
                PrimaryKey = new DataColumn[] { Columns.Add("Group_Id", typeof(short)) };
                Columns.Add("User_Code", typeof(short));
                Columns.Add("Group_Name", typeof(string));
            }

            public GROUPS_DATARow FindByGroup_Id(short Group_Id) { return (GROUPS_DATARow)Rows.Find(Group_Id); }
            public GROUPS_DATARow NewGROUPS_DATARow() { return (GROUPS_DATARow)NewRow(); }
            public void AddGROUPS_DATARow(GROUPS_DATARow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(GROUPS_DATARow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GROUPS_DATARow(builder); }
        }

        public class GROUPS_DATARow : DataRow
        {
            internal GROUPS_DATARow(DataRowBuilder builder) : base(builder) { }
            public short Group_Id { get { return (short)this["Group_Id"]; } set { this["Group_Id"] = value; } }
            public short User_Code { get { return (short)this["User_Code"]; } set { this["User_Code"] = value; } }
            public string Group_Name { get { return (string)this["Group_Name"]; } set { this["Group_Name"] = value; } }
        }

        public class PHONES_DATADataTable : TypedTableBase<PHONES_DATARow>
        {
            public PHONES_DATADataTable()
            {
                TableName = "PHONES_DATA";
                // The key pairs Group_Id with Phone, so one number may sit in several groups but
                // not twice in one group. For example, rows (1, "x") and (2, "x") both fit, while
                // adding a second (1, "x") throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns.Add("Group_Id", typeof(short)), Columns.Add("Phone", typeof(string)) };
                Columns.Add("Name", typeof(string));
            }

            /// <summary>
            /// No Find method is declared here, so a lookup goes through Rows.Find with both key
            /// values in key order, Group_Id first.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public PHONES_DATARow NewPHONES_DATARow() { return (PHONES_DATARow)NewRow(); }
            /// <summary>
            /// Key checks run on this call, so a duplicate group and phone pair fails here and not
            /// on NewPHONES_DATARow.
            /// </summary>
            public void AddPHONES_DATARow(PHONES_DATARow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(PHONES_DATARow); }
            /// <summary>
            /// Makes NewRow return a PHONES_DATARow, which the cast in NewPHONES_DATARow relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PHONES_DATARow(builder); }
        }

        public class PHONES_DATARow : DataRow
        {
            internal PHONES_DATARow(DataRowBuilder builder) : base(builder) { }
            public short Group_Id { get { return (short)this["Group_Id"]; } set { this["Group_Id"] = value; } }
            public string Phone { get { return (string)this["Phone"]; } set { this["Phone"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
        }

        public class TEMPLATES_DATADataTable : TypedTableBase<TEMPLATES_DATARow>
        {
            public TEMPLATES_DATADataTable()
            {
                TableName = "TEMPLATES_DATA";
                // Template_Code is the key that FindByTemplate_Code searches, and that method
                // returns null for an unknown code.
                PrimaryKey = new DataColumn[] { Columns.Add("Template_Code", typeof(short)) };
                Columns.Add("Template_Owner", typeof(short));
                Columns.Add("Template_Type", typeof(short));
                Columns.Add("Template_Is_Arabic", typeof(bool));
                Columns.Add("Template_Has_Initial", typeof(bool));
                Columns.Add("Template_Initial", typeof(string));
                Columns.Add("Template_Name", typeof(string));
                Columns.Add("Template_Body", typeof(string));
            }

            public TEMPLATES_DATARow FindByTemplate_Code(short Template_Code) { return (TEMPLATES_DATARow)Rows.Find(Template_Code); }
            public TEMPLATES_DATARow NewTEMPLATES_DATARow() { return (TEMPLATES_DATARow)NewRow(); }
            public void AddTEMPLATES_DATARow(TEMPLATES_DATARow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(TEMPLATES_DATARow); }
            /// <summary>
            /// GetRowType and NewRowFromBuilder together make the table create and type its rows as
            /// TEMPLATES_DATARow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TEMPLATES_DATARow(builder); }
        }

        public class TEMPLATES_DATARow : DataRow
        {
            internal TEMPLATES_DATARow(DataRowBuilder builder) : base(builder) { }
            public short Template_Code { get { return (short)this["Template_Code"]; } set { this["Template_Code"] = value; } }
            public short Template_Owner { get { return (short)this["Template_Owner"]; } set { this["Template_Owner"] = value; } }
            public short Template_Type { get { return (short)this["Template_Type"]; } set { this["Template_Type"] = value; } }
            public bool Template_Is_Arabic { get { return (bool)this["Template_Is_Arabic"]; } set { this["Template_Is_Arabic"] = value; } }
            /// <summary>
            /// Template_Has_Initial and Template_Initial are separate columns, and each getter
            /// throws InvalidCastException while its value is DBNull, so both must be set before
            /// either is read.
            /// </summary>
            public bool Template_Has_Initial { get { return (bool)this["Template_Has_Initial"]; } set { this["Template_Has_Initial"] = value; } }
            public string Template_Initial { get { return (string)this["Template_Initial"]; } set { this["Template_Initial"] = value; } }
            public string Template_Name { get { return (string)this["Template_Name"]; } set { this["Template_Name"] = value; } }
            public string Template_Body { get { return (string)this["Template_Body"]; } set { this["Template_Body"] = value; } }
        }
    }
}
