/*
 * Handles the form's buttons for groups, phone numbers, the working number list and message
 * templates. It reads and writes the shared typed dataset Super.phonesDataSet through its data
 * adapters, and mirrors changes into the local helperDataSet tables that back the grids. Group and
 * template tree nodes carry their short key in Tag; handlers look the row up by that key, change
 * or delete it, call the adapter's Update and then accept the changes. PHONES_DATA is used only as
 * a write buffer: rows are added, sent with one Update, and the table is emptied again, while
 * duplicate checks and grid edits use PhonesInCurrentGroup. Changing an existing group or its
 * phones requires the admin login or ownership of the group. The template editor inserts when no
 * tree node is selected and updates otherwise, so the New, Save As and Delete template handlers
 * clear that selection to prepare an insert.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;



namespace SMSsender
{
	public partial class ArabicForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Adds one number to the group selected in the tree. It writes the number to the database
        /// through PHONES_DATA, then adds it to the local PhonesInCurrentGroup table so the grid
        /// shows it at once. Any exception outside the inner try ends in the empty catch at the
        /// bottom, with no message.
        /// </summary>
        private void btnAddNewPhone_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد المجموعة المراد اضافة الرقم إليها أولا");
                    return;
                }

                // Tag must hold a boxed short, as btnSaveAsGroup_Click stores it. Any other type
                // fails this unboxing cast and ends silently in the outer catch.
                short GroupId = ((short)GroupsTreeView.SelectedNode.Tag);
                // The row is needed only for the owner test below. For the admin login that test
                // short-circuits, so the row is not read.
                PhonesDataSet.GROUPS_DATARow CurrentGroupRow = Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
                // Check permissions
                if (Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != CurrentGroupRow.User_Code)
                {
                    MessageBox.Show("المستخدم الحالي ليس لديه صلاحية اضافة أعضاء لهذه المجموعة");
                    return;
                }

                DialogResult Result;
                AddNewPhoneForArabicForm AddNewNameForm = new AddNewPhoneForArabicForm();

                Result = AddNewNameForm.ShowDialog();
                // On OK, a trimmed phone of 7 characters or fewer is dropped without a message,
                // but the counters below still refresh. With 8 or more characters the number goes
                // on to the duplicate check. That check calls FindByPhone on PhonesInCurrentGroup,
                // so only numbers already loaded for this group count as duplicates.
                if (Result == DialogResult.OK)
                {
                    // Check Phone Validity
                    if (AddNewNameForm.txtPhone.Text.Trim().Length > 7)
                    {
                        // check duplicatation
                        if (helperDataSet.PhonesInCurrentGroup.FindByPhone(AddNewNameForm.txtPhone.Text.Trim()) != null)
                        { 
                            // Exists
                            MessageBox.Show("المجموعة الحالية تحتوي على نفس رقم الجوال المراد إضافته");
                            return;
                        }

                        PhonesDataSet.PHONES_DATARow PhoneRow = Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();

                        PhoneRow.Group_Id = GroupId;
                        // A blank name is stored as "-". The local row below applies the same
                        // rule, so the grid matches the database.
                        PhoneRow.Name = AddNewNameForm.txtName.Text.Trim().Length > 0 ? AddNewNameForm.txtName.Text.Trim() : "-";
                        PhoneRow.Phone = AddNewNameForm.txtPhone.Text.Trim();

                        try
                        {
                            // Add and then Update inserts the single pending row. Clearing and
                            // accepting afterwards leaves PHONES_DATA empty, so no later Update
                            // sends this row again.
                            Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(PhoneRow);
                            Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
                            Super.phonesDataSet.PHONES_DATA.Clear();
                            Super.phonesDataSet.PHONES_DATA.AcceptChanges();

                            // Add also to local phones in the current group.
                            HelperDataSet.PhonesInCurrentGroupRow HelperPhoneRow = helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
                            // The local row is added only after the database write returned, so a
                            // failed write never shows the number in the grid.
                            HelperPhoneRow.Group_Id = GroupId;  
                            HelperPhoneRow.Phone = AddNewNameForm.txtPhone.Text.Trim();
                            HelperPhoneRow.Name = AddNewNameForm.txtName.Text.Trim().Length > 0 ? AddNewNameForm.txtName.Text.Trim() : "-";
                            // The new number starts marked as selected, so the refreshed counters
                            // include it among the ready numbers.
                            HelperPhoneRow.Selected = true;
                            helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow(HelperPhoneRow);
                        }
                        catch (Exception oleEx)
                        {
                            // On failure the pending insert is dropped from the buffer, so the
                            // next Update on PHONES_DATA does not try it again.
                            if (Super.phonesDataSet.PHONES_DATA.Count > 0)
                            {
                                Super.phonesDataSet.PHONES_DATA.Clear();
                                Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                            }

                            MessageBox.Show("Exception In ArabicForm.btnAddNewGroup_Click : " + oleEx.Message);
                        }
                    }

                    // Runs after a successful add and also after a number rejected for being too
                    // short.
                    UpdateCountersForCurrentGroup();
                    // chkDeselectAll becomes checked exactly when the two counter labels show the
                    // same text, for example "12" and "12", after the refresh above.
                    chkDeselectAll.Checked = lblGroupTotalCounter.Text == lblGroupReadyCounter.Text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Renames the selected group. For the admin login it can also give the group another
        /// owner. The change is saved through GroupsData_DA before the tree node and the name label
        /// are updated.
        /// </summary>
        private void btnUpdateGroup_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد المجموعة المراد تحديث بياناتها أولا");
                    return;
                }

                PhonesDataSet.GROUPS_DATARow GroupRow = Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(((short)GroupsTreeView.SelectedNode.Tag));

                // Check permissions
                if (Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != GroupRow.User_Code)
                {
                    MessageBox.Show("المستخدم الحالي ليس لديه صلاحية تحديث بيانات هذه المجموعة");
                    return;
                }

                AddNewGroupForArabicForm AddNewGroupForm = new AddNewGroupForArabicForm();

                // Initially select user based on the current security context
                AddNewGroupForm.cmbUsers.DataSource = Super.phonesDataSet.USERS_DATA;
                AddNewGroupForm.cmbUsers.DisplayMember = "U_Full_Name";
                AddNewGroupForm.cmbUsers.ValueMember = "U_Code";
                // Preselects the group's current owner. SelectedValue matches only if User_Code
                // and the U_Code values have the same type.
                AddNewGroupForm.cmbUsers.SelectedValue = GroupRow.User_Code;
                // For other users the combo is disabled and keeps the current owner, so they can
                // only rename.
                AddNewGroupForm.cmbUsers.Enabled = Super.CurrentUser.U_Login_Name == "admin";
                AddNewGroupForm.txtGroupName.Text = GroupsTreeView.SelectedNode.Text;
                DialogResult Result = AddNewGroupForm.ShowDialog();
                // A blank group name is treated like Cancel, and nothing is changed.
                if (Result == DialogResult.OK && AddNewGroupForm.txtGroupName.Text.Trim().Length > 0)
                {
                    // The unboxing cast needs U_Code to hold short values; otherwise it throws,
                    // and the catch rejects the pending change.
                    GroupRow.User_Code = (short)AddNewGroupForm.cmbUsers.SelectedValue;
                    GroupRow.Group_Name = AddNewGroupForm.txtGroupName.Text.Trim();

                    // Update must come before AcceptChanges. Accepting first would mark the row
                    // unchanged, and Update would then send nothing.
                    Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA); 
                    Super.phonesDataSet.GROUPS_DATA.AcceptChanges();

                    // The tree node and the label are changed only after a successful save, so
                    // after a failure they still show the stored name.
                    GroupsTreeView.SelectedNode.Text = GroupRow.Group_Name;

                    lblCurrentGroupName.Text = GroupRow.Group_Name;
                }
            }
            catch (Exception ex)
            {
                // The row keeps what is stored, so no later Update sends the failed change again.
                Super.phonesDataSet.GROUPS_DATA.RejectChanges();
                MessageBox.Show("Exception In ArabicForm.btnUpdateGroup_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected group together with all its numbers, after a Yes answer to the
        /// warning.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد المجموعة المراد إلغاؤها أولا");
                    return;
                }

                short GroupId = ((short)GroupsTreeView.SelectedNode.Tag);
                PhonesDataSet.GROUPS_DATARow GroupRow = Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);

                // Check permissions
                if (Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != GroupRow.User_Code)
                {
                    MessageBox.Show("المستخدم الحالي ليس لديه صلاحية إلغاء بيانات هذه المجموعة");
                    return;
                }

                // Button2 is the default, so pressing Enter answers No.
                DialogResult Result = MessageBox.Show("سوف يتم إلغاء كافة الارقام المسجلة داخل المجموعة هل انت متأكد", "تنبيه", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (Result != DialogResult.Yes)
                {
                    return;
                }

                // Delete all phone numbers childes. 
                Super.DeleteNumbersForGroup(GroupId);
                
                // Clear current phones local variable
                helperDataSet.PhonesInCurrentGroup.Clear();
                // Clearing the local table empties the grid of this group's numbers. AcceptChanges
                // leaves no deleted rows pending there.
                helperDataSet.PhonesInCurrentGroup.AcceptChanges();

                // Delete the group itself
                GroupRow.Delete();
                // The numbers were deleted first, so if DeleteNumbersForGroup throws, the group
                // row, its node and the label stay as they were. If this Update throws instead,
                // the numbers and the local list are already gone, and the catch restores only the
                // group row.
                Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
                Super.phonesDataSet.GROUPS_DATA.AcceptChanges();

                lblCurrentGroupName.Text = "";
                // The node is removed last, after the database write succeeded.
                GroupsTreeView.Nodes.Remove(GroupsTreeView.SelectedNode);
            }
            catch (Exception ex)
            {
                // The row keeps what is stored, so no later Update sends the failed change again.
                Super.phonesDataSet.GROUPS_DATA.RejectChanges();
                MessageBox.Show("Exception In ArabicForm.btnDeleteGroup_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Edits the name and number of the grid row that is both current and selected. The change
        /// goes to the database through Super.UpdatePhoneNumber and then to the local table.
        /// </summary>
        private void btnUpdatePhone_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Check if any phone existed or selected
                if (helperDataSet.PhonesInCurrentGroup.Count < 1)
                {
                    // A group with no numbers returns without a message.
                    return;
                }

                if (CurrentGroupDataGridView.CurrentRow == null)
                {
                    MessageBox.Show("حدد السجل المراد تحديث بياناته");
                    return;
                }

                // The current row must also be selected, so a row that only holds focus is
                // refused.
                if (!CurrentGroupDataGridView.CurrentRow.Selected)
                {
                    MessageBox.Show("حدد السجل المراد تحديث بياناته");
                    return;
                }

                int CurrentRow = CurrentGroupDataGridView.CurrentRow.Index;
                // Cells are read by position: 0 is the name, 1 the phone and 3 the group id. The
                // casts need a string, a string and a boxed short.
                string CurrentName = (string)CurrentGroupDataGridView[0, CurrentRow].Value;
                string CurrentPhone = (string)CurrentGroupDataGridView[1, CurrentRow].Value;
                short GroupId = (short)CurrentGroupDataGridView[3, CurrentRow].Value;

                // Permission is checked against the group id stored in the row itself, not the
                // tree selection.
                PhonesDataSet.GROUPS_DATARow GroupRow = Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
                // Check permissions
                if (Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != GroupRow.User_Code)
                {
                    MessageBox.Show("المستخدم الحالي ليس لديه صلاحية ليس لديه صلاحيات تحديث تليفونات هذه المجموعة");
                    return;
                }

                // Fill Details
                DialogResult Result;
                AddNewPhoneForArabicForm AddNewNameForm = new AddNewPhoneForArabicForm();
                AddNewNameForm.txtName.Text = CurrentName;
                AddNewNameForm.txtPhone.Text = CurrentPhone;

                // Editing ...
                Result = AddNewNameForm.ShowDialog();
                // A phone of 7 or fewer trimmed characters is ignored without a message, and both
                // database and grid stay unchanged.
                if (Result == DialogResult.OK)
                {
                    // Check Phone Validity
                    if (AddNewNameForm.txtPhone.Text.Trim().Length > 7)
                    {
                        // check duplicatation
                        if (AddNewNameForm.txtPhone.Text.Trim() != CurrentPhone)
                        {
                            // This lookup runs only when the number was changed. Otherwise
                            // FindByPhone would find the edited row itself and refuse an unchanged
                            // save.
                            if (helperDataSet.PhonesInCurrentGroup.FindByPhone(AddNewNameForm.txtPhone.Text.Trim()) != null)
                            {
                                // Exists
                                MessageBox.Show("يوجد سجل اخر داخل المجموعة الحالية بنفس رقم التليفون المراد تحديثه");
                                return;
                            }
                        }

                        // Here a blank name is stored as an empty string, not as the "-" used when
                        // adding.
                        string Name = (AddNewNameForm.txtName.Text.Trim().Length > 0 ? AddNewNameForm.txtName.Text.Trim() : "");

                        // Passes the new number and name together with the old number and the
                        // group id read from the grid.
                        Super.UpdatePhoneNumber(AddNewNameForm.txtPhone.Text.Trim(), Name, CurrentPhone, GroupId);

                        // Update also to local phones in the current group.
                        HelperDataSet.PhonesInCurrentGroupRow HelperPhoneRow = helperDataSet.PhonesInCurrentGroup.FindByPhone(CurrentPhone);
                        // The local row was found by its old number before this line changes that
                        // key column.
                        HelperPhoneRow.Phone = AddNewNameForm.txtPhone.Text.Trim();
                        HelperPhoneRow.Name = Name;

                        // Commits the local edit, including the changed key, so the row no longer
                        // shows as modified.
                        helperDataSet.PhonesInCurrentGroup.AcceptChanges();
                    }
                }
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception In Arabic Form.btnUpdatePhone_Click: " + generalEx.Message);
            }
        }

        /// <summary>
        /// Deletes every selected grid row after one confirmation: first from the database, one
        /// number at a time, then from the local table.
        /// </summary>
        private void btnDeletePhone_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Check if any phone existed or selected
                if (helperDataSet.PhonesInCurrentGroup.Count < 1)
                {
                    return;
                }

                if (CurrentGroupDataGridView.SelectedRows.Count < 1)
                {
                    return;
                }

                // Permission is checked once, for the group of the first selected row.
                short GroupId = (short)CurrentGroupDataGridView.SelectedRows[0].Cells[3].Value;

                PhonesDataSet.GROUPS_DATARow GroupRow = Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
                // Check permissions
                if (Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != GroupRow.User_Code)
                {
                    MessageBox.Show("المستخدم الحالي ليس لديه صلاحية ليس لديه صلاحيات إلغاء تليفونات هذه المجموعة");
                    return;
                }

                if (CurrentGroupDataGridView.SelectedRows.Count < 1)
                {
                    MessageBox.Show("حدد السجل المراد حذف بياناته");
                    return;
                }

                // Button2 is the default, so pressing Enter answers No.
                DialogResult Result = MessageBox.Show("انت على وشك القيام بإلغاء بيانات احد السجلات نهائيا هل انت متأكد", "تنبيه", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if ( Result != DialogResult.Yes)
                {
                    return;
                } 

                // Loop
                int CurrentRow;
                string CurrentPhone;
                
                // Each row's own phone and group id are read inside the loop, so GroupId is
                // overwritten for every row.
                foreach (DataGridViewRow DataRow in CurrentGroupDataGridView.SelectedRows)
                {
                    CurrentRow = DataRow.Index;
                    CurrentPhone = (string)CurrentGroupDataGridView[1, CurrentRow].Value;
                    GroupId = (short)CurrentGroupDataGridView[3, CurrentRow].Value;


                    // The database delete comes before the local delete. If it throws, the loop
                    // stops and this row stays in the grid, while rows handled earlier are already
                    // gone from both.
                    Super.DeletePhoneNumber(CurrentPhone, GroupId);
                    
                    // remove
                    ((DataRowView)DataRow.DataBoundItem).Delete();
                }

                // AcceptChanges removes the rows that DataRowView.Delete only marked as deleted.
                helperDataSet.PhonesInCurrentGroup.AcceptChanges();
                UpdateCountersForCurrentGroup();
                chkDeselectAll.Checked = lblGroupTotalCounter.Text == lblGroupReadyCounter.Text;
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception in ArabicForm.btnDeletePhone_Click: " + generalEx.Message);
            }
        }

        /// <summary>
        /// Fills CurrentNumbers with the matches for the trimmed search key; a blank key does
        /// nothing.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (txtSearchKey.Text.Trim().Length < 1)
            {
                return;
            }

            Super.FillNumbersForSearch(helperDataSet.CurrentNumbers, txtSearchKey.Text.Trim());
            UpdateCountersForCurrentNumbers();
        }

        /// <summary>
        /// Starts a balance query without blocking the form.
        /// </summary>
        private void btnGetBalance_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Disables the send and balance buttons and shows the busy picture, so no second
                // request or send starts while the query runs.
                btnUpdateSender.Enabled             = false;
                btnSendSingleMessage.Enabled        = false;
                btnSendMessages.Enabled             = false;
                btnGetBalance.Enabled               = false;
                SendingPictureBox.Visible            = true;
                lblCurrentBalance.Text              = "";

                BalanceCb = new AsyncCallback(CallBack_GetBalance);
                // BeginInvoke returns at once, and CallBack_GetBalance is handed in as the
                // completion callback. Nothing here re-enables the buttons after a successful
                // start; only if starting throws does the catch call UpdateInterfaceForGetBalance.
                bd.BeginInvoke(out er, BalanceCb, null);
            }
            catch { UpdateInterfaceForGetBalance(); }
        }

        /// <summary>
        /// Removes the selected rows from the in-memory CurrentNumbers list only. No adapter is
        /// called, so stored groups are untouched.
        /// </summary>
        private void btnDeleteRecord_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validate selection
                if (helperDataSet.CurrentNumbers.Count < 1)
                {
                    return;
                }

                if (CurrentNumbersDataGridView.SelectedRows.Count < 1)
                {
                    MessageBox.Show("حدد السجل المراد حذف بياناته");
                    return;
                }

                // loop
                foreach(DataGridViewRow CurrDataRow in CurrentNumbersDataGridView.SelectedRows)
                {
                    ((DataRowView)CurrDataRow.DataBoundItem).Delete();
                }

                UpdateCountersForCurrentNumbers();
            }
            catch { }
        }

        /// <summary>
        /// Empties the whole working list without asking, then refreshes its counters.
        /// </summary>
        private void btnDeleteAll_Click(object sender, System.EventArgs e)
        {
            helperDataSet.CurrentNumbers.Clear();
            UpdateCountersForCurrentNumbers();
        }

        /// <summary>
        /// Saves the working number list as a new group owned by the chosen user. The group row is
        /// written first, then all its numbers with one Update.
        /// </summary>
        private void btnSaveAsGroup_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validate count
                if (helperDataSet.CurrentNumbers.Count < 1)
                {
                    return;
                }

                DialogResult Result;
                AddNewGroupForArabicForm AddNewGroupForm = new AddNewGroupForArabicForm();

                // Initially select user based on the current security context
                AddNewGroupForm.cmbUsers.DataSource = Super.phonesDataSet.USERS_DATA;
                AddNewGroupForm.cmbUsers.DisplayMember = "U_Full_Name";
                AddNewGroupForm.cmbUsers.ValueMember = "U_Code";
                // The current user is preselected as owner, and only the admin login can pick
                // another user.
                AddNewGroupForm.cmbUsers.SelectedValue = Super.CurrentUser.U_Code;
                AddNewGroupForm.cmbUsers.Enabled = Super.CurrentUser.U_Login_Name == "admin";

                Result = AddNewGroupForm.ShowDialog();
                if (Result == DialogResult.OK && AddNewGroupForm.txtGroupName.Text.Trim().Length > 0)
                {
                    PhonesDataSet.GROUPS_DATARow Row = Super.phonesDataSet.GROUPS_DATA.NewGROUPS_DATARow();

                    // The new id is the stored maximum plus one; a maximum of 41 gives 42. In the
                    // default unchecked context the short cast wraps, so 32767 gives -32768.
                    Row.Group_Id = (short) (Super.GetMaxGroupId() + 1);
                    Row.User_Code = (short)AddNewGroupForm.cmbUsers.SelectedValue;
                    Row.Group_Name = AddNewGroupForm.txtGroupName.Text.Trim();

                    Super.phonesDataSet.GROUPS_DATA.AddGROUPS_DATARow(Row);

                    // The group row is stored before its numbers, which carry its id.
                    Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
                    Super.phonesDataSet.GROUPS_DATA.AcceptChanges();

                    // Add New Tree node
                    TreeNode GroupNode = new TreeNode(Row.Group_Name);
                    // Tag holds the short id, matching the unboxing casts in the other group
                    // handlers.
                    GroupNode.Tag = Row.Group_Id;
                    // The node is added before the numbers are written, so if their Update fails
                    // the node stays, like the stored group row.
                    GroupsTreeView.Nodes.Add(GroupNode);

                    // Add Row in PHONES_DATA
                    PhonesDataSet.PHONES_DATARow PhoneRow;
                    // Copies each working row's name and phone. The rows are only staged until the
                    // single Update below.
                    foreach (HelperDataSet.CurrentNumbersRow Current in helperDataSet.CurrentNumbers)
                    {
                        PhoneRow = Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
                        PhoneRow.Group_Id = Row.Group_Id;
                        PhoneRow.Name = Current.Name;
                        PhoneRow.Phone = Current.Phone;

                        Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(PhoneRow);
                    }

                    // One Update sends all staged inserts. Clear and AcceptChanges then empty the
                    // buffer, as in btnAddNewPhone_Click.
                    Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
                    Super.phonesDataSet.PHONES_DATA.Clear();
                    Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                }
            }
            catch (Exception generalEx)
            {
                // On any failure, staged phone rows are discarded so a later Update does not
                // resend them, and so is a group row that was not written. The group row written
                // before the failure stays in place.
                Super.phonesDataSet.PHONES_DATA.Clear();
                Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                Super.phonesDataSet.GROUPS_DATA.RejectChanges();

                MessageBox.Show("Exception in ArabicForm.btnSaveAsGroup_Click: " + generalEx.Message);
            }
        }

        /// <summary>
        /// Fills the template editor from the row whose code is in the selected node's Tag, and
        /// highlights that node. It reads SelectedNode rather than e, which lets AddNewTemplate and
        /// UpdateCurrentTemplate call it with null arguments. With no node selected, the Tag access
        /// throws into the empty catch, and the Load and Delete buttons keep their state.
        /// </summary>
        private void TemplateTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                short TemplateId = (short)TemplateTreeView.SelectedNode.Tag;
                PhonesDataSet.TEMPLATES_DATARow Row = Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TemplateId);
                
                TxtTemplateName.Text = Row.Template_Name;
                txtTemplateBody.Text = Row.Template_Body;
                chkTemplateHasInitial.Checked = Row.Template_Has_Initial;
                txtTemplateInitial.Text = Row.Template_Initial;
                rdoTemplateIsArabic.Checked = Row.Template_Is_Arabic;
                // Type 1 checks the text radio; any other stored type leaves it unchecked.
                rdoTemplateIsText.Checked = Row.Template_Type == 1;
                
                // Highlight the selected node
                try
                {
                    TreeNode SelectedNode = TemplateTreeView.SelectedNode;
                    // Only top-level nodes are reset to WhiteSmoke, then the selected node is set
                    // to Silver.
                    foreach (TreeNode XNode in TemplateTreeView.Nodes)
                    {
                        XNode.BackColor = Color.WhiteSmoke;
                    }
                    SelectedNode.BackColor = Color.Silver;
                    TemplateTreeView.SelectedNode = SelectedNode;
                    TemplateTreeView.Refresh();
                }
                catch { }

                btnLoadTemplate.Enabled = true;
                btnDeleteTemplate.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Clears the editor and the tree selection, so the next save through btnSaveTemplate_Click
        /// inserts a new template instead of updating one.
        /// </summary>
        private void btnNewTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                TxtTemplateName.Text = "";
                chkTemplateHasInitial.Checked = false;
                txtTemplateInitial.Text = "";
                txtTemplateBody.Text = "";
                // New templates default to Arabic and to the text type.
                rdoTemplateIsArabic.Checked = true;
                rdoTemplateIsText.Checked = true;
                btnDeleteTemplate.Enabled = false;
                btnLoadTemplate.Enabled = false;
                TemplateTreeView.SelectedNode = null;

                // Reset highlighting
                foreach (TreeNode XNode in TemplateTreeView.Nodes)
                {
                    XNode.BackColor = Color.WhiteSmoke;
                }

                TxtTemplateName.Focus();
            }
            catch { }
        }

        /// <summary>
        /// With no node selected the template is inserted through AddNewTemplate; otherwise the
        /// selected one is updated. Their boolean results are not used here.
        /// </summary>
        private void btnSaveTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Add New Template
                if (TemplateTreeView.SelectedNode == null)
                {
                    AddNewTemplate();
                    return;
                }

                // Update Existing Template
                UpdateCurrentTemplate();
            }
            catch (Exception generalEx)
            {
                MessageBox.Show ("Exception In ArabicForm.UpdateCurrentTemplate: " + generalEx.Message);
            }
        }

        /// <summary>
        /// Validates the editor fields and inserts them as a new template. Returns true only after
        /// the database write and the tree update succeed; on a validation failure or an exception
        /// it shows a message and returns false.
        /// </summary>
        private bool AddNewTemplate()
        {
            try
            {
                // Validation
                if (TemplateTreeView.SelectedNode != null)
                {
                    // Refuses the call while a node is selected, since an insert needs an empty
                    // selection.
                    MessageBox.Show("Invalid Operation");
                    return false;
                }

                // The trimmed name needs at least 3 characters: "ab" is refused, while " abc "
                // passes as "abc".
                if (TxtTemplateName.Text.Trim().Length < 3)
                {
                    MessageBox.Show("يجب ان لا يقل عنوان النموذج عن ثلاثة احرف");
                    TxtTemplateName.Focus();
                    return false;
                }

                // The name is compared exactly, case included, with the text of each top-level
                // node, so "Offer" and "offer" can both exist.
                foreach (TreeNode TempNode in TemplateTreeView.Nodes)
                {
                    if (TempNode.Text == TxtTemplateName.Text.Trim())
                    {
                        MessageBox.Show("يوجد نموذج آخر بنفس هذا الاسم");
                        TxtTemplateName.Focus();
                        return false;
                    }
                }

                // The opening text is checked only when its box is ticked. It must be non-empty
                // without trimming, so a single space passes, and English templates must also pass
                // Super.IsValidEnglishText.
                if (chkTemplateHasInitial.Checked)
                {
                    if (txtTemplateInitial.Text.Length < 1)
                    {
                        MessageBox.Show("قم بكتابة الجملة الافتتاحية أولا");
                        txtTemplateInitial.Focus();
                        return false;
                    }

                    if (rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateInitial.Text))
                    {
                        MessageBox.Show("لا يمكن ان يحتوي النموذج الانجليزي على حروف عربية");
                        txtTemplateInitial.Focus();
                        return false;
                    }
                }

                // The body length is taken without trimming, so a body of only spaces passes.
                if (txtTemplateBody.Text.Length < 1)
                {
                    MessageBox.Show("قم بكتابة نص النموذج أولا");
                    txtTemplateBody.Focus();
                    return false;
                }

                if (rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateBody.Text))
                {
                    MessageBox.Show("لا يمكن ان يحتوي النموذج الانجليزي على حروف عربية");
                    txtTemplateBody.Focus();
                    return false;
                }

                // Operation
                PhonesDataSet.TEMPLATES_DATARow Row = Super.phonesDataSet.TEMPLATES_DATA.NewTEMPLATES_DATARow();
                
                // The code is the stored maximum plus one, with the same short wrap as group ids.
                Row.Template_Code = (short)(Super.GetMaxTemplateId() + 1);
                Row.Template_Owner = Super.CurrentUser.U_Code;
                // Type 1 means text and 2 means the other radio choice.
                Row.Template_Type = (short)(rdoTemplateIsText.Checked ? 1 : 2);
                Row.Template_Is_Arabic = rdoTemplateIsArabic.Checked;
                Row.Template_Has_Initial = chkTemplateHasInitial.Checked;
                // The opening text is stored only when its box is ticked; otherwise an empty
                // string is stored, whatever the box holds.
                Row.Template_Initial = (chkTemplateHasInitial.Checked ? txtTemplateInitial.Text : "");
                Row.Template_Name = TxtTemplateName.Text.Trim();
                // The body is stored as typed, while the name is trimmed.
                Row.Template_Body = txtTemplateBody.Text;

                Super.phonesDataSet.TEMPLATES_DATA.AddTEMPLATES_DATARow(Row);

                // Update must come before AcceptChanges, or the insert would not be sent.
                Super.TemplatesData_DA.Update(Super.phonesDataSet.TEMPLATES_DATA);
                Super.phonesDataSet.TEMPLATES_DATA.AcceptChanges();

                // Add Node
                TreeNode TemplateNode = new TreeNode(Row.Template_Name);
                // Tag holds the short code that the other template handlers unbox.
                TemplateNode.Tag = Row.Template_Code;
                TemplateTreeView.Nodes.Add(TemplateNode);
                // With the new node selected, later saves update this template instead of
                // inserting another.
                TemplateTreeView.SelectedNode = TemplateNode;

                // Reloads the editor from the saved row and applies the highlight.
                TemplateTreeView_AfterSelect(null, null);
                return true;
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception Un ArabicForm.AddNewTemplate: " + generalEx.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the same checks as AddNewTemplate, then overwrites the selected template's row.
        /// Returns false on a failed check or an exception, which btnLoadTemplate_Click uses to
        /// stop.
        /// </summary>
        private bool UpdateCurrentTemplate()
        {
            try
            {
                // Validation
                if (TemplateTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد النموذج المراد تحديث بياناته أولا");
                    return false;
                }

                if (TxtTemplateName.Text.Trim().Length < 3)
                {
                    MessageBox.Show("يجب ان لا يقل عنوان النموذج عن ثلاثة احرف");
                    TxtTemplateName.Focus();
                    return false;
                }

                foreach (TreeNode TempNode in TemplateTreeView.Nodes)
                {
                    // A match is ignored when the new name equals the selected node's current
                    // text. Keeping the name passes; renaming to another node's name fails.
                    if (TempNode.Text == TxtTemplateName.Text.Trim() && TxtTemplateName.Text.Trim() != TemplateTreeView.SelectedNode.Text)
                    {
                        MessageBox.Show("يوجد نموذج آخر بنفس هذا الاسم");
                        TxtTemplateName.Focus();
                        return false;
                    }
                }

                if (chkTemplateHasInitial.Checked)
                {
                    if (txtTemplateInitial.Text.Length < 1)
                    {
                        MessageBox.Show("قم بكتابة الجملة الافتتاحية أولا");
                        txtTemplateInitial.Focus();
                        return false;
                    }

                    if (rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateInitial.Text))
                    {
                        MessageBox.Show("لا يمكن ان يحتوي النموذج الانجليزي على حروف عربية");
                        txtTemplateInitial.Focus();
                        return false;
                    }
                }

                if (txtTemplateBody.Text.Length < 1)
                {
                    MessageBox.Show("قم بكتابة نص النموذج أولا");
                    txtTemplateBody.Focus();
                    return false;
                }

                if (rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateBody.Text))
                {
                    MessageBox.Show("لا يمكن ان يحتوي النموذج الانجليزي على حروف عربية");
                    txtTemplateBody.Focus();
                    return false;
                }

                // Operation
                short TemplateId = (short)TemplateTreeView.SelectedNode.Tag;
                PhonesDataSet.TEMPLATES_DATARow Row = Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TemplateId);

                // The owner is replaced by the current user on every update, including the save
                // made by btnLoadTemplate_Click.
                Row.Template_Owner = Super.CurrentUser.U_Code;
                Row.Template_Type = (short)(rdoTemplateIsText.Checked ? 1 : 2);

                Row.Template_Is_Arabic = rdoTemplateIsArabic.Checked;
                Row.Template_Has_Initial = chkTemplateHasInitial.Checked;
                Row.Template_Initial = (chkTemplateHasInitial.Checked ? txtTemplateInitial.Text : "");
                Row.Template_Name = TxtTemplateName.Text.Trim();
                Row.Template_Body = txtTemplateBody.Text;

                // Update must come before AcceptChanges, or the edit would not be sent.
                Super.TemplatesData_DA.Update(Super.phonesDataSet.TEMPLATES_DATA);
                Super.phonesDataSet.TEMPLATES_DATA.AcceptChanges();

                TemplateTreeView.SelectedNode.Tag = Row.Template_Code;
                // The node is renamed only after a successful write.
                TemplateTreeView.SelectedNode.Text = Row.Template_Name;

                // Reloads the editor from the saved row, so the trimmed name is shown in the box.
                TemplateTreeView_AfterSelect(null, null);
                return true;
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception Un ArabicForm.UpdateCurrentTemplate: " + generalEx.Message);
                return false;
            }
        }

        /// <summary>
        /// Keeps the English radio opposite to the Arabic one. It sets the body and opening-text
        /// boxes right-to-left for Arabic and left-to-right otherwise.
        /// </summary>
        private void rdoArabic_CheckedChanged(object sender, System.EventArgs e)
        {
            rdoTemplateIsEnglish.Checked = !rdoTemplateIsArabic.Checked;
            
            if (rdoTemplateIsArabic.Checked)
            {
                txtTemplateBody.RightToLeft = RightToLeft.Yes;
                txtTemplateInitial.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                txtTemplateBody.RightToLeft = RightToLeft.No;
                txtTemplateInitial.RightToLeft = RightToLeft.No;
            }
        }

        private void rdoText_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the flash radio opposite to the text radio.
            rdoTemplateIsFlash.Checked = !rdoTemplateIsText.Checked;
        }

        /// <summary>
        /// Deletes the selected template after a Yes answer, then resets the editor for a new
        /// template.
        /// </summary>
        private void btnDeleteTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TemplateTreeView.Nodes.Count < 1)
                {
                    return;
                }

                // Validation
                if (TemplateTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد النموذج المراد إلغاؤه أولا");
                    return;
                }

                DialogResult Result = MessageBox.Show("سوف يتم إلغاء النموذج هل انت متأكد", "تنبيه", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (Result != DialogResult.Yes)
                {
                    return;
                }

                // Operation
                short TemplateId = (short)TemplateTreeView.SelectedNode.Tag;
                PhonesDataSet.TEMPLATES_DATARow Row = Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TemplateId);
                // Delete only marks the row; Update sends the delete, and AcceptChanges then
                // removes the row from the table.
                Row.Delete();

                Super.TemplatesData_DA.Update(Super.phonesDataSet.TEMPLATES_DATA);
                Super.phonesDataSet.TEMPLATES_DATA.AcceptChanges();

                // The node is removed only after the database write succeeded.
                TemplateTreeView.Nodes.Remove(TemplateTreeView.SelectedNode);
                // Reuses the New handler to clear the editor and the tree selection, so the
                // following save inserts.
                btnNewTemplate_Click(null, null);
            }
            catch (Exception ex)
            {
                // The row keeps what is stored, so no later Update sends the failed change again.
                Super.phonesDataSet.TEMPLATES_DATA.RejectChanges();
                MessageBox.Show("Exception In ArabicForm.btnDeleteTemplate_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the message being composed into an emptied template editor, ready to be saved as
        /// a new template.
        /// </summary>
        private void btnSaveAsTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                TxtTemplateName.Text = "";
                chkTemplateHasInitial.Checked = false;
                txtTemplateInitial.Text = "";
                txtTemplateBody.Text = "";
                rdoTemplateIsArabic.Checked = true;
                rdoTemplateIsText.Checked = true;
                btnDeleteTemplate.Enabled = false;
                btnLoadTemplate.Enabled = false;
                // With no node selected, the following save inserts instead of overwriting a
                // template.
                TemplateTreeView.SelectedNode = null;

                // Reset highlighting
                foreach (TreeNode XNode in TemplateTreeView.Nodes)
                {
                    XNode.BackColor = Color.WhiteSmoke;
                }
                
                // check if body text is valid
                if (MessageBodyTab.SelectedIndex == 0)
                {
                    // Page 0 of MessageBodyTab takes the Arabic body, and any other page the
                    // English one. An empty body returns here with the editor already cleared and
                    // the tab not switched.
                    if (txtArabicMessageBody.Text == "")
                    {
                        return;
                    }
                    
                    txtTemplateBody.Text = txtArabicMessageBody.Text;
                    rdoTemplateIsArabic.Checked = true;
                }
                else
                {
                    if (txtEnglishMessageBody.Text == "")
                    {
                        return;
                    }
                    
                    txtTemplateBody.Text = txtEnglishMessageBody.Text;
                    rdoTemplateIsEnglish.Checked = true;
                }

                // check advanced
                if (chkAdvancedOption.Checked)
                {
                    // The start text becomes the template's opening text.
                    chkTemplateHasInitial.Checked = true;
                    txtTemplateInitial.Text = txtStartWithText.Text;
                }

                // check messge type
                if (cmbMessageType.SelectedIndex == 0)
                {
                    // Combo index 0 maps to text and any other index to flash;
                    // btnLoadTemplate_Click applies the same mapping in reverse.
                    rdoTemplateIsText.Checked = true;
                }
                else
                {
                    rdoTemplateIsFlash.Checked = true; 
                }

                // Switches tabControl1 to page 3 and focuses the name box. Nothing is stored until
                // the template is saved there.
                tabControl1.SelectedIndex = 3;
                TxtTemplateName.Focus();
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception in ArabicForm.btnSaveAsTemplate_Click: " + generalEx.Message);
            }
        }

        /// <summary>
        /// Saves pending edits of the selected template, then copies it into the message controls.
        /// </summary>
        private void btnLoadTemplate_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TemplateTreeView.Nodes.Count < 1)
                {
                    return;
                }

                // Validation
                if (TemplateTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد النموذج المراد ترحيل بياناته أولا");
                    return;
                }

                // Save these changes
                if (!UpdateCurrentTemplate())
                {
                    // If the update fails a check or throws, loading stops, so the message
                    // controls receive only text that was just stored.
                    return;
                }
                
                // Load
                short TemplateId = (short)TemplateTreeView.SelectedNode.Tag;
                PhonesDataSet.TEMPLATES_DATARow Row = Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TemplateId);
                // Arabic templates select page 0, others page 1. Type 1 selects combo index 0,
                // mirroring btnSaveAsTemplate_Click.
                MessageBodyTab.SelectedIndex = (Row.Template_Is_Arabic ? 0 : 1);
                cmbMessageType.SelectedIndex = Row.Template_Type == 1 ? 0 : 1;

                if (Row.Template_Is_Arabic)
                {
                    // Only the body box for the template's language is set; the other box keeps
                    // its text.
                    txtArabicMessageBody.Text = Row.Template_Body;
                }
                else
                {
                    txtEnglishMessageBody.Text = Row.Template_Body;
                }

                chkAdvancedOption.Checked = Row.Template_Has_Initial;
                // Without an opening text, the start text is cleared.
                txtStartWithText.Text = (Row.Template_Has_Initial ? Row.Template_Initial : "");
                tabControl1.SelectedIndex = 0;
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception In ArabicForm.btnLoadTemplate_Click: " + generalEx.Message);
            }
        }

        /// <summary>
        /// Loads the last 10 messages into SENT_MESSAGES and refreshes their counter.
        /// PrintedReportType becomes 1 only after both succeed; an exception leaves its previous
        /// value.
        /// </summary>
        private void btnLast10Message_Click(object sender, System.EventArgs e)
        {
            try
            {
                Super.FillLast10Messages(helperDataSet.SENT_MESSAGES);
                UpdateSentMessagesCounter();
                PrintedReportType = 1;
            }
            catch (Exception generalEx)
            {
                MessageBox.Show("Exception in ArabicForm.btnLast10Message_Click: " + generalEx.Message);
            }
        }
    }
}
