/*
 * Builds an in-memory data set of five tables in its constructor. Four are typed tables, each a
 * TypedTableBase subclass paired with a DataRow subclass; the fifth is untyped and has a single
 * Phone column. The set's typed properties fetch their tables by name, so each name they use must
 * match the TableName set in a table's constructor. Typed rows come from NewXRow as detached rows
 * built through NewRowFromBuilder, and they join a table only through the matching Add method. Row
 * getters cast the stored value directly, so reading a column that still holds DBNull throws
 * InvalidCastException.
 */
using System;
using System.Data;

namespace SMSsender
{
    /// <summary>
    /// Typed data set that the forms keep in memory only: the send list, the numbers of the
    /// selected group, the sender names, the report rows, and LastSentMessages, the table that
    /// the confirmation dialogs bind to.
    /// </summary>
    public class HelperDataSet : DataSet
    {
        public HelperDataSet()
        {
            DataSetName = "HelperDataSet";
            // This order fixes each table's index in Tables, but the typed properties below don't
            // depend on it because they look tables up by name.
            Tables.Add(new CurrentNumbersDataTable());
            Tables.Add(new PhonesInCurrentGroupDataTable());
            Tables.Add(new ORIGINATORSDataTable());
            Tables.Add(new SENT_MESSAGESDataTable());
            // LastSentMessages has no typed class, no key and no accessor property, so it is
            // reached through Tables["LastSentMessages"], and the same phone may be added to it
            // more than once.
            DataTable lastSent = Tables.Add("LastSentMessages");
            lastSent.Columns.Add("Phone", typeof(string));
        }

        /// <summary>
        /// If a table's TableName changed, Tables[name] would return null and the cast would pass
        /// it through, so the failure would surface later as a NullReferenceException at the
        /// caller.
        /// </summary>
        public CurrentNumbersDataTable CurrentNumbers { get { return (CurrentNumbersDataTable)Tables["CurrentNumbers"]; } }
        public PhonesInCurrentGroupDataTable PhonesInCurrentGroup { get { return (PhonesInCurrentGroupDataTable)Tables["PhonesInCurrentGroup"]; } }
        public ORIGINATORSDataTable ORIGINATORS { get { return (ORIGINATORSDataTable)Tables["ORIGINATORS"]; } }
        public SENT_MESSAGESDataTable SENT_MESSAGES { get { return (SENT_MESSAGESDataTable)Tables["SENT_MESSAGES"]; } }

        public class CurrentNumbersDataTable : TypedTableBase<CurrentNumbersRow>
        {
            public CurrentNumbersDataTable()
            {
                TableName = "CurrentNumbers";
                Columns.Add("Name", typeof(string));
                // Columns.Add returns the new column, so Phone becomes the key in the same step.
                // As the key it refuses null and duplicates: adding a second row with the same
                // number throws ConstraintException, and FindByPhone can look a number up.
                PrimaryKey = new DataColumn[] { Columns.Add("Phone", typeof(string)) };
                Columns.Add("Sent", typeof(bool));
            }

            /// <summary>
            /// Rows.Count also counts rows marked Deleted until AcceptChanges is called.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Returns null rather than throwing when no row has this phone.
            /// </summary>
            public CurrentNumbersRow FindByPhone(string Phone) { return (CurrentNumbersRow)Rows.Find(Phone); }
            public CurrentNumbersRow NewCurrentNumbersRow() { return (CurrentNumbersRow)NewRow(); }
            public void AddCurrentNumbersRow(CurrentNumbersRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(CurrentNumbersRow); }
            /// <summary>
            /// Makes NewRow hand back a CurrentNumbersRow, which the cast in NewCurrentNumbersRow
            /// relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CurrentNumbersRow(builder); }
        }

        public class CurrentNumbersRow : DataRow
        {
            internal CurrentNumbersRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Phone { get { return (string)this["Phone"]; } set { this["Phone"] = value; } }
            /// <summary>
            /// Throws InvalidCastException if Sent was never assigned, because a new row holds
            /// DBNull there.
            /// </summary>
            public bool Sent { get { return (bool)this["Sent"]; } set { this["Sent"] = value; } }
        }

        public class PhonesInCurrentGroupDataTable : TypedTableBase<PhonesInCurrentGroupRow>
        {
            public PhonesInCurrentGroupDataTable()
            {
                TableName = "PhonesInCurrentGroup";
                Columns.Add("Name", typeof(string));
                // Phone alone is the key, so a number can appear only once in this table whatever
                // its Group_Id.
                PrimaryKey = new DataColumn[] { Columns.Add("Phone", typeof(string)) };
                Columns.Add("Selected", typeof(bool));
                Columns.Add("Group_Id", typeof(short));
            }

            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Indexes the row collection directly, so an index outside 0 to Count - 1 throws.
            /// </summary>
            public PhonesInCurrentGroupRow this[int index] { get { return (PhonesInCurrentGroupRow)Rows[index]; } }
            public PhonesInCurrentGroupRow FindByPhone(string Phone) { return (PhonesInCurrentGroupRow)Rows.Find(Phone); }
            public PhonesInCurrentGroupRow NewPhonesInCurrentGroupRow() { return (PhonesInCurrentGroupRow)NewRow(); }
            public void AddPhonesInCurrentGroupRow(PhonesInCurrentGroupRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(PhonesInCurrentGroupRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PhonesInCurrentGroupRow(builder); }
        }

        public class PhonesInCurrentGroupRow : DataRow
        {
            internal PhonesInCurrentGroupRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Phone { get { return (string)this["Phone"]; } set { this["Phone"] = value; } }
            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
            public short Group_Id { get { return (short)this["Group_Id"]; } set { this["Group_Id"] = value; } }
        }

        public class ORIGINATORSDataTable : TypedTableBase<ORIGINATORSRow>
        {
            public ORIGINATORSDataTable()
            {
                TableName = "ORIGINATORS";
                Columns.Add("Originator", typeof(string));
            }

            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Rows.Add takes the string as the row's only value and fills columns by position, so
            /// it lands in Originator. The row class has no typed getter, so the value is reachable
            /// only through the row's string indexer.
            /// </summary>
            public ORIGINATORSRow AddORIGINATORSRow(string Originator) { return (ORIGINATORSRow)Rows.Add(Originator); }
            protected override Type GetRowType() { return typeof(ORIGINATORSRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ORIGINATORSRow(builder); }
        }

        public class ORIGINATORSRow : DataRow
        {
            internal ORIGINATORSRow(DataRowBuilder builder) : base(builder) { }
        }

        public class SENT_MESSAGESDataTable : TypedTableBase<SENT_MESSAGESRow>
        {
            public SENT_MESSAGESDataTable()
            {
                TableName = "SENT_MESSAGES";
                // Msg_Serial is the key, so FindByMsg_Serial can search it, and a second row with
                // the same serial is refused on Add.
                PrimaryKey = new DataColumn[] { Columns.Add("Msg_Serial", typeof(int)) };
                Columns.Add("Msg_Id", typeof(string));
                Columns.Add("User_Code", typeof(short));
                Columns.Add("Msg_Type", typeof(short));
                Columns.Add("Msg_Unicode", typeof(bool));
                Columns.Add("Msg_Date", typeof(DateTime));
                Columns.Add("Msg_Body", typeof(string));
                Columns.Add("Msg_From", typeof(string));
                Columns.Add("Msg_To", typeof(string));
                Columns.Add("Msg_Parts", typeof(int));
                Columns.Add("Msg_Cost", typeof(int));
                Columns.Add("User_Name", typeof(string));
            }

            public int Count { get { return Rows.Count; } }
            public SENT_MESSAGESRow FindByMsg_Serial(int Msg_Serial) { return (SENT_MESSAGESRow)Rows.Find(Msg_Serial); }
            protected override Type GetRowType() { return typeof(SENT_MESSAGESRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SENT_MESSAGESRow(builder); }
        }

        public class SENT_MESSAGESRow : DataRow
        {
            internal SENT_MESSAGESRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Only three columns have typed accessors; the rest are read and written through the
            /// string indexer.
            /// </summary>
            public string Msg_Id { get { return (string)this["Msg_Id"]; } set { this["Msg_Id"] = value; } }
            public int Msg_Parts { get { return (int)this["Msg_Parts"]; } set { this["Msg_Parts"] = value; } }
            public int Msg_Cost { get { return (int)this["Msg_Cost"]; } set { this["Msg_Cost"] = value; } }
        }
    }
}
