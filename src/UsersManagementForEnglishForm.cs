/*
 * Edits the program-wide USERS_DATA table in place. The grid is bound through a BindingSource to
 * Super.phonesDataSet, so edits and new rows stay in that shared DataSet until Save writes them
 * through the adapter or closing rejects them. The constructor hooks a ColumnChanging handler on
 * the shared table and FormClosed unhooks it. For as long as the form is open, any code that sets
 * U_Password on that table gets the value hashed. btnNew and btnSave act on the table itself, not
 * on the grid's rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SMSsender
{
    /// <summary>
    /// Borderless admin dialog: a grid over Super.phonesDataSet.USERS_DATA, written to the
    /// database by btnSave through Super.UsersData_DA. A password typed into the grid is kept
    /// only as its hash.
    /// </summary>
    class UsersManagementForEnglishForm : Form
    {
        private IContainer components;
        protected Label lblTitle;
        protected DataGridView dataGridView1;
        protected DataGridViewTextBoxColumn uLoginNameDataGridViewTextBoxColumn;
        protected DataGridViewTextBoxColumn uFullNameDataGridViewTextBoxColumn;
        protected DataGridViewTextBoxColumn uPasswordDataGridViewTextBoxColumn;
        protected DataGridViewCheckBoxColumn uIsBlockedDataGridViewCheckBoxColumn;
        protected DataGridViewCheckBoxColumn uActiveInterfaceDataGridViewCheckBoxColumn;
        private BindingSource uSERSDATABindingSource;
        protected Button btnNew;
        protected Button btnSave;
        protected Button btnClose;

        internal UsersManagementForEnglishForm()
        {
            InitializeComponent();
            // The DataSet itself is the source, and the DataMember "USERS_DATA" set in
            // InitializeComponent picks the table.
            this.uSERSDATABindingSource.DataSource = Super.phonesDataSet;
            Super.phonesDataSet.USERS_DATA.ColumnChanging += new DataColumnChangeEventHandler(this.USERS_DATA_ColumnChanging);
        }

        // The grid writes a cell back even when it was not changed, so only a new value is hashed.
        private void USERS_DATA_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // An unchanged value is skipped, or the stored hash would be hashed again. A null or
            // DBNull proposal is not a string, so it passes through unhashed.
            if (e.Column.ColumnName == "U_Password" && e.ProposedValue is string && !e.ProposedValue.Equals(e.Row[e.Column]))
            {
                e.ProposedValue = Super.HashPassword((string)e.ProposedValue);
            }
        }

        // A new user takes the next code (the highest code plus one), is not blocked and
        // opens the Arabic window, as the database's defaults say.
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                PhonesDataSet.USERS_DATARow NewRow = Super.phonesDataSet.USERS_DATA.NewUSERS_DATARow();
                // Codes 1, 2 and 5 give MAX 5, so the new row gets code 6, whatever gaps lie
                // below.
                NewRow.U_Code = (short)(Convert.ToInt16(Super.phonesDataSet.USERS_DATA.Compute("MAX(U_Code)", "")) + 1);
                NewRow.U_Is_Blocked = false;
                NewRow.U_Active_Interface = true;
                // Throws while an earlier new row still has no login name: login names are unique.
                Super.phonesDataSet.USERS_DATA.AddUSERS_DATARow(NewRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception In UsersManagementForm.btnNew_Click : " + ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's open cell edit is committed first and then the BindingSource's
                // current row, so a value still being typed reaches the DataTable before Update
                // reads it.
                this.dataGridView1.EndEdit();
                this.uSERSDATABindingSource.EndEdit();
                Super.UsersData_DA.Update(Super.phonesDataSet.USERS_DATA);
                // Reached only if Update did not throw. It marks every row unchanged, so the
                // RejectChanges on close no longer undoes what was saved.
                Super.phonesDataSet.USERS_DATA.AcceptChanges();
            }
            catch (OleDbException oleEx)
            {
                // The rows that were not written keep their changes, so they can be fixed and
                // saved again.
                MessageBox.Show(oleEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception In UsersManagementForm.btnSave_Click : " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, whose handler drops whatever was not saved.
            this.Close();
        }

        // Changes left unsaved are dropped, so that no later Update of USERS_DATA writes them.
        private void UsersManagementForEnglishForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The table outlives the form, so without this the closed form's handler would keep
            // hashing and would keep the form reachable.
            Super.phonesDataSet.USERS_DATA.ColumnChanging -= new DataColumnChangeEventHandler(this.USERS_DATA_ColumnChanging);
            Super.phonesDataSet.USERS_DATA.RejectChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowUserToAddRows is off, so rows come only from btnNew. AutoGenerateColumns is off,
        /// which keeps the grid to the five bound columns. The form has no border or title bar, and
        /// btnClose is also the CancelButton, so Esc closes it too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblTitle = new Label();
            this.dataGridView1 = new DataGridView();
            this.uLoginNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.uFullNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.uPasswordDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.uIsBlockedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.uActiveInterfaceDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.uSERSDATABindingSource = new BindingSource(this.components);
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.uSERSDATABindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.SteelBlue;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(560, 24);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Users Management";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.uLoginNameDataGridViewTextBoxColumn,
            this.uFullNameDataGridViewTextBoxColumn,
            this.uPasswordDataGridViewTextBoxColumn,
            this.uIsBlockedDataGridViewCheckBoxColumn,
            this.uActiveInterfaceDataGridViewCheckBoxColumn});
            this.dataGridView1.DataSource = this.uSERSDATABindingSource;
            this.dataGridView1.Location = new Point(12, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.Size = new Size(536, 220);
            this.dataGridView1.TabIndex = 0;
            // 
            // uLoginNameDataGridViewTextBoxColumn
            // 
            this.uLoginNameDataGridViewTextBoxColumn.DataPropertyName = "U_Login_Name";
            this.uLoginNameDataGridViewTextBoxColumn.HeaderText = "Login Name";
            this.uLoginNameDataGridViewTextBoxColumn.Name = "uLoginNameDataGridViewTextBoxColumn";
            this.uLoginNameDataGridViewTextBoxColumn.Width = 110;
            // 
            // uFullNameDataGridViewTextBoxColumn
            // 
            this.uFullNameDataGridViewTextBoxColumn.DataPropertyName = "U_Full_Name";
            this.uFullNameDataGridViewTextBoxColumn.HeaderText = "Full Name";
            this.uFullNameDataGridViewTextBoxColumn.Name = "uFullNameDataGridViewTextBoxColumn";
            this.uFullNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // uPasswordDataGridViewTextBoxColumn
            // 
            this.uPasswordDataGridViewTextBoxColumn.DataPropertyName = "U_Password";
            this.uPasswordDataGridViewTextBoxColumn.HeaderText = "Password";
            this.uPasswordDataGridViewTextBoxColumn.Name = "uPasswordDataGridViewTextBoxColumn";
            this.uPasswordDataGridViewTextBoxColumn.Width = 100;
            // 
            // uIsBlockedDataGridViewCheckBoxColumn
            // 
            this.uIsBlockedDataGridViewCheckBoxColumn.DataPropertyName = "U_Is_Blocked";
            this.uIsBlockedDataGridViewCheckBoxColumn.HeaderText = "Blocked";
            this.uIsBlockedDataGridViewCheckBoxColumn.Name = "uIsBlockedDataGridViewCheckBoxColumn";
            this.uIsBlockedDataGridViewCheckBoxColumn.Width = 60;
            // 
            // uActiveInterfaceDataGridViewCheckBoxColumn
            // 
            this.uActiveInterfaceDataGridViewCheckBoxColumn.DataPropertyName = "U_Active_Interface";
            this.uActiveInterfaceDataGridViewCheckBoxColumn.HeaderText = "Arabic Window";
            this.uActiveInterfaceDataGridViewCheckBoxColumn.Name = "uActiveInterfaceDataGridViewCheckBoxColumn";
            this.uActiveInterfaceDataGridViewCheckBoxColumn.Width = 100;
            // 
            // uSERSDATABindingSource
            // 
            this.uSERSDATABindingSource.DataMember = "USERS_DATA";
            // 
            // btnNew
            // 
            this.btnNew.Location = new Point(311, 266);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(75, 24);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(392, 266);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(473, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 24);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // UsersManagementForEnglishForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(560, 302);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsersManagementForEnglishForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Users Management";
            this.FormClosed += new FormClosedEventHandler(this.UsersManagementForEnglishForm_FormClosed);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.uSERSDATABindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
