/*
 * Lets the user pick an .xls workbook, list its sheets, and load the selected sheet's name and
 * phone columns into the PhonesInCurrentGroup table that the grid shows. btnOpen_Click reads the
 * sheet names and resets the table. lstSheets_ItemSelectionChanged then reopens the same file,
 * using the path stored in lblCurrentFileName. It checks the header, normalises each number, and
 * adds the rows that are not already present. DoSelect makes selection events do nothing while the
 * sheet list is being rebuilt. The Import button closes the form with OK only when at least one
 * row was loaded.
 */
using System.Windows.Forms;

namespace SMSsender
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Data.SqlClient;


    public class E_ImportForm : Form
    {
        public E_ImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copied into Group_Id on every row added by lstSheets_ItemSelectionChanged.
        /// </summary>
        public short GroupId;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblCurrentFileName;
        private System.Windows.Forms.ListView lstSheets;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.BindingSource phonesInCurrentGroupBindingSource;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Public, so the loaded rows can be reached from outside the form.
        /// </summary>
        public HelperDataSet helperDataSet;
        public System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.Button btnimportSample;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OleDbConnection connToExcelSheet=null;
            DataTable tablesAndSheetsInFile = null;
            try
            {
                openFileDialog1.InitialDirectory = Application.StartupPath;
                DialogResult res = openFileDialog1.ShowDialog();
                if (res != DialogResult.OK) return;
                // Jet 4.0 with Excel 8.0 properties opens the legacy .xls format, which is the
                // only format the dialog filter offers.
                string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                          + openFileDialog1.FileName + ";Extended Properties=Excel 8.0;";

                connToExcelSheet=new OleDbConnection(connStr);
                connToExcelSheet.Open();    
           
                 // Each row of this schema table describes one sheet or named range, and its
                 // TABLE_NAME is what the SELECT queries use.
                 tablesAndSheetsInFile = connToExcelSheet.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (tablesAndSheetsInFile == null)
                {
                    MessageBox.Show("Invalid File Or bad Format");
                    return;
                }

                // Selection events are ignored while the list is cleared and refilled; the finally
                // block turns them back on.
                DoSelect = false;
                // The label holds the selected path, which the sheet handler later uses to reopen
                // the file.
                lblCurrentFileName.Text = openFileDialog1.FileName;
                lstSheets.Items.Clear();
                helperDataSet.PhonesInCurrentGroup.Clear();
                helperDataSet.PhonesInCurrentGroup.AcceptChanges();
                UpdatePhonesInCurrentGroupCounter();

                string[] sheets = new string[tablesAndSheetsInFile.Rows.Count];
                    int i = 0;

                    foreach (DataRow sheetRow in tablesAndSheetsInFile.Rows)
                    {
                        sheets[i] = sheetRow["TABLE_NAME"].ToString();
                        // The name is wrapped in brackets so the item text can be placed directly
                        // after FROM. Image 0 is the only icon in imageList1.
                        lstSheets.Items.Add(new ListViewItem("[" + sheets[i] + "]",0));
                        i++;
                    }
     

            }
            catch (Exception ex)
            {
                // On failure the form goes back to its empty state, so no stale sheet list or path
                // remains.
                DoSelect = true;
                lblCurrentFileName.Text = "";
                lstSheets.Items.Clear();
                helperDataSet.PhonesInCurrentGroup.Clear();
                helperDataSet.PhonesInCurrentGroup.AcceptChanges();
                UpdatePhonesInCurrentGroupCounter();


                MessageBox.Show(ex.Message );
            }
            finally
            {
                DoSelect = true ;
                if (connToExcelSheet != null)
                {
                    connToExcelSheet.Close();
                    connToExcelSheet.Dispose ();
                }
                if (tablesAndSheetsInFile != null) tablesAndSheetsInFile.Dispose();
            }
        }
        /// <summary>
        /// False only while btnOpen_Click is rebuilding lstSheets.
        /// </summary>
        private bool DoSelect;
        private void lstSheets_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires when an item is deselected, and only the newly selected item
            // should trigger a load.
            if (!e.IsSelected) return;

            OleDbConnection connToExcelSheet = null;
            OleDbDataReader sheetReader = null;
            OleDbCommand cmdr = null;
            try
            {
                if (lstSheets.Items.Count < 1) return;
                // An empty label means no file has been opened successfully.
                if (lblCurrentFileName.Text == "") return ;
                if (!DoSelect) return ;

                // Each sheet selection replaces the rows from the previous sheet rather than
                // adding to them.
                helperDataSet.PhonesInCurrentGroup.Clear();
                helperDataSet.PhonesInCurrentGroup.AcceptChanges();
                UpdatePhonesInCurrentGroupCounter();


                string slectedTable = e.Item.Text;
                string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                          +lblCurrentFileName.Text  + ";Extended Properties=Excel 8.0;";

                connToExcelSheet = new OleDbConnection(connStr);
                connToExcelSheet.Open();

                String query = "SELECT COUNT(*) FROM " + slectedTable;
                cmdr = new OleDbCommand(query, connToExcelSheet);

                // When the count is zero, the method returns with the table left empty.
                int rowCount = (int)cmdr.ExecuteScalar();
                if (rowCount < 1)
                {
                    cmdr.Dispose();
                    connToExcelSheet.Close();
                    connToExcelSheet.Dispose();  
                    return;
                }

                query = "SELECT * FROM " + slectedTable;
                cmdr.CommandText = query;

                sheetReader = cmdr.ExecuteReader();

                try
                {
                    string cn1 = sheetReader.GetName(0);
                    string cn2 = sheetReader.GetName(1);

                    // The first two columns must be titled Customer_Name and Mob_No, ignoring
                    // surrounding spaces. Otherwise the sheet is silently rejected.
                    if (cn1.Trim() != "Customer_Name" || cn2.Trim() != "Mob_No")
                    {
                        sheetReader.Close();
                        sheetReader.Dispose();

                        cmdr.Dispose();
                        connToExcelSheet.Close();
                        connToExcelSheet.Dispose();
                        return;
                    }
                }
                catch
                {
                    sheetReader.Close();
                    sheetReader.Dispose();
                    cmdr.Dispose();
                    connToExcelSheet.Close();
                    connToExcelSheet.Dispose();
                    return;
                }


                while (sheetReader.Read())
                {
                    try
                    {
                        string n = sheetReader.GetString(0);
                        // The phone cell is read as a number. A text or empty cell throws, and the
                        // row is skipped by the catch below.
                        string p = sheetReader.GetDouble(1).ToString();
                        HelperDataSet.PhonesInCurrentGroupRow numRow;
                        // Only a run of seven or more digits counts as a number, and leading zeros
                        // are stripped next.
                        Match m = Regex.Match(p, "\\d{7,}");
                        if (!m.Success) continue;
                        string num = m.Value;
                        while (num.Length > 6 && num.StartsWith("0")) num = num.Substring(1);
                        // After zeros are removed, numbers with 7 to 16 digits are kept.
                        if (num.Length > 16 || num.Length < 7) continue;
                        if (num.Length == 7)
                        {
                            // A 7-digit number is checked with the 965 prefix. If it passes, a
                            // prefix digit is added. For example, 1234567 becomes 96591234567 when
                            // the first check passes, or 96561234567 when only the second check
                            // does.
                            if (Super.IsZainNumber("965" + num)) num = "9659" + num;
                            else if (Super.IsWataniyaNumber("965" + num)) num = "9656" + num;
                            else continue;
                        }
                        // Numbers with prefix 965 may have at most 11 digits.
                        if (num.StartsWith("965") && num.Length > 11) continue;
                        // A 10-digit number starting with 965 gets the same digit insertion. For
                        // example, 9651234567 becomes 96591234567. If neither check passes, the
                        // number is dropped.
                        if (num.StartsWith("965") && num.Length == 10)
                            if (Super.IsZainNumber(num)) num = "9659" + num.Substring(3);
                            else if (Super.IsWataniyaNumber(num)) num = "9656" + num.Substring(3);
                            else continue;
                        // A bare 8-digit number gets the prefix, so 12345678 becomes 96512345678.
                        if (num.Length == 8) num = "965" + num;


                        // When the same number appears more than once, only its first occurrence
                        // in the sheet is kept.
                        if (helperDataSet.PhonesInCurrentGroup.FindByPhone(num) != null)
                            continue;

                        n = n.Trim();
                        // A blank name becomes "---", and names longer than 50 characters are cut
                        // to 50.
                        if (n.Length < 1) n = "---";
                        if (n.Length > 50) n = n.Substring(0, 50);
                        numRow = helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
                        numRow.Group_Id = GroupId;
                        numRow.Phone = num;
                        numRow.Name = n;
                        // Every imported row starts out selected.
                        numRow.Selected = true;
                        helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow(numRow);
                    }
                    catch
                    {
                    }
                }

                sheetReader.Close();
                sheetReader.Dispose();

                cmdr.Dispose ();
                connToExcelSheet.Close();
                connToExcelSheet.Dispose();
                UpdatePhonesInCurrentGroupCounter();

            }
            catch (Exception ex)
            {
                if (sheetReader != null)
                {
                    sheetReader.Close();
                    sheetReader.Dispose();
                }
                if (cmdr != null)
                {
                    cmdr.Dispose();
                }

                if (connToExcelSheet != null)
                {
                    connToExcelSheet.Close();
                    connToExcelSheet.Dispose();
                }
                MessageBox.Show(ex.Message);

 
            }

        }

        /// <summary>
        /// Shows the row count followed by a fixed suffix, and clears the label if the count can't
        /// be read.
        /// </summary>
        private void UpdatePhonesInCurrentGroupCounter()
        {
            try
            {
                lblCounter.Text = helperDataSet.PhonesInCurrentGroup.Count.ToString() + " سجل";
            }
            catch
            {
                lblCounter.Text = "";
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import is refused until a sheet has produced at least one valid row.
            if (helperDataSet.PhonesInCurrentGroup.Count < 1)
            {
                MessageBox.Show("No valid numbers found please select excel sheet first");
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnimportSample_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the sample workbook from the application folder using its associated
                // program.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\ImportSample.xls");
            }
            catch (Exception ex)
            {
                MessageBox.Show (ex.Message );   
           
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is bound through phonesInCurrentGroupBindingSource to
        /// helperDataSet.PhonesInCurrentGroup, so rows added in code appear without refreshing. The
        /// grid and its columns are read-only, and Group_Id is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(E_ImportForm));
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.phonesInCurrentGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.helperDataSet = new HelperDataSet();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lblCurrentFileName = new System.Windows.Forms.Label();
            this.lstSheets = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCounter = new System.Windows.Forms.Label();
            this.btnimportSample = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phonesInCurrentGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helperDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.phoneDataGridViewTextBoxColumn,
            this.groupIdDataGridViewTextBoxColumn,
            this.selectedDataGridViewCheckBoxColumn});
            this.dataGridView2.DataSource = this.phonesInCurrentGroupBindingSource;
            this.dataGridView2.Location = new System.Drawing.Point(144, 117);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidth = 25;
            this.dataGridView2.Size = new System.Drawing.Size(252, 167);
            this.dataGridView2.TabIndex = 38;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MinimumWidth = 115;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 115;
            // 
            // phoneDataGridViewTextBoxColumn
            // 
            this.phoneDataGridViewTextBoxColumn.DataPropertyName = "Phone";
            this.phoneDataGridViewTextBoxColumn.HeaderText = "Phone";
            this.phoneDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.phoneDataGridViewTextBoxColumn.Name = "phoneDataGridViewTextBoxColumn";
            this.phoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.phoneDataGridViewTextBoxColumn.Width = 80;
            // 
            // groupIdDataGridViewTextBoxColumn
            // 
            this.groupIdDataGridViewTextBoxColumn.DataPropertyName = "Group_Id";
            this.groupIdDataGridViewTextBoxColumn.HeaderText = "Group_Id";
            this.groupIdDataGridViewTextBoxColumn.Name = "groupIdDataGridViewTextBoxColumn";
            this.groupIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.groupIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // selectedDataGridViewCheckBoxColumn
            // 
            this.selectedDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            this.selectedDataGridViewCheckBoxColumn.FillWeight = 50F;
            this.selectedDataGridViewCheckBoxColumn.HeaderText = "ok";
            this.selectedDataGridViewCheckBoxColumn.MinimumWidth = 35;
            this.selectedDataGridViewCheckBoxColumn.Name = "selectedDataGridViewCheckBoxColumn";
            this.selectedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.selectedDataGridViewCheckBoxColumn.Width = 35;
            // 
            // phonesInCurrentGroupBindingSource
            // 
            this.phonesInCurrentGroupBindingSource.DataMember = "PhonesInCurrentGroup";
            this.phonesInCurrentGroupBindingSource.DataSource = this.helperDataSet;
            // 
            // helperDataSet
            // 
            this.helperDataSet.DataSetName = "HelperDataSet";
            this.helperDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Excel files|*.xls";
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.ForeColor = System.Drawing.Color.Transparent;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Location = new System.Drawing.Point(30, 35);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(114, 30);
            this.btnOpen.TabIndex = 39;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblCurrentFileName
            // 
            this.lblCurrentFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentFileName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFileName.ForeColor = System.Drawing.Color.Red;
            this.lblCurrentFileName.Location = new System.Drawing.Point(46, 78);
            this.lblCurrentFileName.Name = "lblCurrentFileName";
            this.lblCurrentFileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurrentFileName.Size = new System.Drawing.Size(367, 24);
            this.lblCurrentFileName.TabIndex = 40;
            // 
            // lstSheets
            // 
            this.lstSheets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstSheets.Location = new System.Drawing.Point(30, 118);
            this.lstSheets.Name = "lstSheets";
            this.lstSheets.Size = new System.Drawing.Size(98, 166);
            this.lstSheets.SmallImageList = this.imageList1;
            this.lstSheets.TabIndex = 41;
            this.lstSheets.UseCompatibleStateImageBehavior = false;
            this.lstSheets.View = System.Windows.Forms.View.Details;
            this.lstSheets.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstSheets_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sheets";
            this.columnHeader1.Width = 90;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "x.ico");
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.Location = new System.Drawing.Point(199, 290);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(74, 26);
            this.btnImport.TabIndex = 42;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(338, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 26);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblCounter
            // 
            this.lblCounter.Location = new System.Drawing.Point(141, 290);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(52, 23);
            this.lblCounter.TabIndex = 44;
            this.lblCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnimportSample
            // 
            this.btnimportSample.BackColor = System.Drawing.Color.Transparent;
            this.btnimportSample.FlatAppearance.BorderSize = 0;
            this.btnimportSample.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnimportSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnimportSample.Image = ((System.Drawing.Image)(resources.GetObject("btnimportSample.Image")));
            this.btnimportSample.Location = new System.Drawing.Point(279, 290);
            this.btnimportSample.Name = "btnimportSample";
            this.btnimportSample.Size = new System.Drawing.Size(53, 26);
            this.btnimportSample.TabIndex = 46;
            this.btnimportSample.UseVisualStyleBackColor = false;
            this.btnimportSample.Click += new System.EventHandler(this.btnimportSample_Click);
            // 
            // E_ImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(425, 339);
            this.Controls.Add(this.btnimportSample);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lstSheets);
            this.Controls.Add(this.lblCurrentFileName);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.dataGridView2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "E_ImportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phonesInCurrentGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helperDataSet)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
