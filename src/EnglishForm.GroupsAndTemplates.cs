/*
 * Handles the form's buttons and tree selections for phone groups, saved message templates, the
 * working number list, sent-message reports and the balance and status lookups. Edits to groups
 * and phones check the selected group's owner, write through the shared Super data adapters, then
 * mirror the change in helperDataSet tables that back the grids. PHONES_DATA in
 * Super.phonesDataSet serves only as a staging buffer: rows are added, sent with one Update, then
 * cleared, so it does not keep a group's phones in memory. Template editing is driven by
 * TemplateTreeView: a selected node means save updates that template, and no selection means save
 * adds a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Diagnostics;
using System.Data.OleDb;

namespace SMSsender
{
	public partial class EnglishForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds one phone to the group selected in GroupsTreeView, writes it to the database and
		/// shows it in the current group grid as selected. Only the user logged in as "admin" or
		/// the group's owner (U_Code equal to the row's User_Code) may add. Any exception not
		/// handled inside is swallowed by the outer empty catch, so the user sees nothing.
		/// </summary>
		private void btnAddNewPhone_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(GroupsTreeView.SelectedNode == null)
				{
					MessageBox.Show("Please select a group to add!");
					return;
				}
				
				// The tree node's Tag holds the group id as a boxed short, so this cast fails if a
				// node is tagged with any other type.
				short GroupId=(short)GroupsTreeView.SelectedNode.Tag;
				
				PhonesDataSet.GROUPS_DATARow drgd=Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
				if(Super.CurrentUser.U_Login_Name != "admin" &&  Super.CurrentUser.U_Code != drgd.User_Code)
				{
					MessageBox.Show("Current user is not authorized to add new member to this group");
					return;
				}

				AddNewPhoneForEnglishForm AddPhoneForm=new AddNewPhoneForEnglishForm();
				DialogResult diaRes=AddPhoneForm.ShowDialog();
				if(diaRes == DialogResult.OK)
				{
					// The trimmed phone must have at least 8 characters: "12345678" is added,
					// "1234567" is dropped with no message, though the counters below still
					// refresh.
					if(AddPhoneForm.txtPhone.Text.Trim().Length > 7)
					{
						// PhonesInCurrentGroup is searched by phone, so the same number cannot
						// appear twice in the grid for one group.
						if(helperDataSet.PhonesInCurrentGroup.FindByPhone(AddPhoneForm.txtPhone.Text.Trim())!=null)
						{
							MessageBox.Show("The current group contains the same number!");
							return;
						}
						PhonesDataSet.PHONES_DATARow drpd=Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
						drpd.Group_Id=GroupId;
						// An empty name is stored as "-" so the row never has a blank name; the
						// grid row below uses the same rule.
						drpd.Name = AddPhoneForm.txtName.Text.Trim().Length>0? AddPhoneForm.txtName.Text.Trim() : "-";
						drpd.Phone = AddPhoneForm.txtPhone.Text.Trim();

						try
						{
							Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(drpd);
							Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
							// Clearing after the write, then accepting, empties the staging table
							// without leaving rows marked as deleted, so a later Update does not
							// send deletes for the phones just saved.
							Super.phonesDataSet.PHONES_DATA.Clear();
							Super.phonesDataSet.PHONES_DATA.AcceptChanges();

							// The grid row is added only after the database write succeeds, so a
							// failed write leaves the grid unchanged.
							HelperDataSet.PhonesInCurrentGroupRow srpd=helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
							srpd.Group_Id=GroupId;
							srpd.Phone = AddPhoneForm.txtPhone.Text.Trim();
							srpd.Name = AddPhoneForm.txtName.Text.Trim().Length > 0? AddPhoneForm.txtName.Text.Trim() : "-";
							srpd.Selected = true;
							helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow(srpd);							
						}
						catch(Exception oex)
						{
							// On failure the unsent staged row is discarded so it is not written
							// by the next Update on PHONES_DATA.
							if(Super.phonesDataSet.PHONES_DATA.Count > 0)
							{
								Super.phonesDataSet.PHONES_DATA.Clear();
								Super.phonesDataSet.PHONES_DATA.AcceptChanges();
							}
							MessageBox.Show("Exception In EnglishForm.btnAddNewGroup_Click : "+oex.Message);		
						}
					}
					UpdateCountersForCurrentGroup();
					// The "deselect all" box is ticked only when the total and ready counters show
					// the same text, i.e. every phone in the group is selected.
					chkDeselectAll.Checked = lblGroupTotalCounter.Text==lblGroupReadyCounter.Text;
				}
					
			}
			catch
			{
			}
		}		

		/// <summary>
		/// Renames the selected group and, for the admin user only, lets its owner be changed
		/// through the dialog's user list. The database row, the tree node text and the current
		/// group label are updated only when the dialog returns OK with a non-empty trimmed name.
		/// </summary>
		private void btnUpdateGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(GroupsTreeView.SelectedNode == null)
				{
					MessageBox.Show("Please Select a group first!");
					return;
				}
				
				PhonesDataSet.GROUPS_DATARow drgd=Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id((short)GroupsTreeView.SelectedNode.Tag);
				if(Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != drgd.User_Code)
				{
					MessageBox.Show("Current user is not authorized to update this group!");
					return;
				}

				AddNewGroupForEnglishForm NewGroupForm=new AddNewGroupForEnglishForm();
				NewGroupForm.cmbUsers.DataSource=Super.phonesDataSet.USERS_DATA;
				NewGroupForm.cmbUsers.DisplayMember="U_Full_Name";
				NewGroupForm.cmbUsers.ValueMember="U_Code";
				// The dialog opens with the group's present owner chosen; non-admin users see the
				// list disabled, so SelectedValue stays at that owner when read back below.
				NewGroupForm.cmbUsers.SelectedValue=drgd.User_Code;
				NewGroupForm.cmbUsers.Enabled = (Super.CurrentUser.U_Login_Name=="admin");
				NewGroupForm.txtGroupName.Text=GroupsTreeView.SelectedNode.Text;
				DialogResult diaRes=NewGroupForm.ShowDialog();
				if(diaRes == DialogResult.OK && NewGroupForm.txtGroupName.Text.Trim().Length > 0)
				{
					drgd.User_Code=(short)NewGroupForm.cmbUsers.SelectedValue;
					drgd.Group_Name=NewGroupForm.txtGroupName.Text.Trim();
					Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
					Super.phonesDataSet.GROUPS_DATA.AcceptChanges();					
					GroupsTreeView.SelectedNode.Text=drgd.Group_Name;
					lblCurrentGroupName.Text=drgd.Group_Name;
				}
			}
			catch(Exception ex)
			{
				// The row keeps what is stored, so no later Update sends the failed change again.
				Super.phonesDataSet.GROUPS_DATA.RejectChanges();
				MessageBox.Show("Exception in EnglishForm.btnUpdateGroup_Click: " + ex.Message);
			}
		}

		/// <summary>
		/// Deletes the selected group and all its phones after a Yes confirmation; No is the
		/// default button, so pressing Enter cancels. Phones are removed through Super before the
		/// group row is deleted and written. If the group write then fails, the catch restores only
		/// the group row in memory; the phones are already gone.
		/// </summary>
		private void btnDeleteGroup_Click(object sender, System.EventArgs e)
		{
			try
			{	
				if(GroupsTreeView.SelectedNode == null)
				{
					MessageBox.Show("Please select a group first!");
					return;
				}
				
				short GroupId=(short)GroupsTreeView.SelectedNode.Tag;
				PhonesDataSet.GROUPS_DATARow drgd=Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
				if(Super.CurrentUser.U_Login_Name != "admin" &&  Super.CurrentUser.U_Code != drgd.User_Code)
				{
					MessageBox.Show("Current user is not authorized to delete this group!");
					return;
				}

				DialogResult diaRes=MessageBox.Show("All group's data will be deleted are you sure you want to continue",
					"Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
				if(diaRes != DialogResult.Yes) 
				{
					return;
				}	
				
				Super.DeleteNumbersForGroup(GroupId);

				// The grid showed the deleted group's phones, so its table is emptied and accepted
				// with no pending changes.
				helperDataSet.PhonesInCurrentGroup.Clear();
				helperDataSet.PhonesInCurrentGroup.AcceptChanges();
				
				drgd.Delete();
				Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
				Super.phonesDataSet.GROUPS_DATA.AcceptChanges();
				lblCurrentGroupName.Text="";
				// The node is removed last, after the database write succeeded, so a failed delete
				// keeps the group visible in the tree.
				GroupsTreeView.Nodes.Remove(GroupsTreeView.SelectedNode);
			}
			catch(Exception ex)
			{
				// The row keeps what is stored, so no later Update sends the failed change again.
				Super.phonesDataSet.GROUPS_DATA.RejectChanges();
				MessageBox.Show("Exception in EnglishForm.btnDeleteGroup_Click: " + ex.Message);
			}
		}


		/// <summary>
		/// Edits the name and phone of the grid's current row. The row must be both current and
		/// selected, and the owner check uses the group id read from that row rather than the tree
		/// selection. The database change goes through Super.UpdatePhoneNumber keyed by the old
		/// phone and group, then the same grid row is changed in place.
		/// </summary>
		private void btnUpdatePhone_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(helperDataSet.PhonesInCurrentGroup.Count<1)
				{
					return;
				}

				if(CurrentGroupDataGridView.CurrentRow == null)
				{
					MessageBox.Show("Please select a record first!");
					return;
				}
				if(!CurrentGroupDataGridView.CurrentRow.Selected)
				{
					MessageBox.Show("Please select a record first!");
					return;
				}

				int ind=CurrentGroupDataGridView.CurrentRow.Index;
				// Grid columns are read by position: 0 is the name, 1 the phone and 3 the group
				// id, so reordering the grid's columns breaks these casts.
				string OldName=(string)CurrentGroupDataGridView[0,ind].Value;
				string OldPhone=(string)CurrentGroupDataGridView[1,ind].Value;
				short GroupId=(short)CurrentGroupDataGridView[3,ind].Value;
				PhonesDataSet.GROUPS_DATARow drgd=Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
				if(Super.CurrentUser.U_Login_Name != "admin" && Super.CurrentUser.U_Code != drgd.User_Code)
				{
					MessageBox.Show("Current user is not authorized to update  this group!");
					return;
				}

				AddNewPhoneForEnglishForm frmAddNewPhoneForEnglish=new AddNewPhoneForEnglishForm();
				frmAddNewPhoneForEnglish.txtName.Text=OldName;
				frmAddNewPhoneForEnglish.txtPhone.Text=OldPhone;
				DialogResult diaRes=frmAddNewPhoneForEnglish.ShowDialog();
				// As when adding, the new trimmed phone needs more than 7 characters; a shorter
				// entry closes the dialog with no change and no message.
				if(diaRes == DialogResult.OK && frmAddNewPhoneForEnglish.txtPhone.Text.Trim().Length > 7)
				{
					// The duplicate check is skipped when the phone is unchanged, so editing only
					// the name does not match the row against itself.
					if(frmAddNewPhoneForEnglish.txtPhone.Text.Trim()!=OldPhone && helperDataSet.PhonesInCurrentGroup.FindByPhone(frmAddNewPhoneForEnglish.txtPhone.Text.Trim())!=null)
					{
						MessageBox.Show("The current group contains the same number!");
						return;
					}

					// Unlike adding, an empty name here is saved as "" rather than "-".
					string NewName=frmAddNewPhoneForEnglish.txtName.Text.Trim().Length>0? frmAddNewPhoneForEnglish.txtName.Text.Trim() : "" ;
					Super.UpdatePhoneNumber(frmAddNewPhoneForEnglish.txtPhone.Text.Trim(),NewName,OldPhone,GroupId);

					// The grid row is found by the old phone before it is overwritten; searching
					// after the change would not find it.
					HelperDataSet.PhonesInCurrentGroupRow irow=helperDataSet.PhonesInCurrentGroup.FindByPhone(OldPhone);
					irow.Phone=frmAddNewPhoneForEnglish.txtPhone.Text.Trim();
					irow.Name=NewName;
					// Accepting leaves the grid table without pending edits, as it holds no
					// changes for an adapter to write.
					helperDataSet.PhonesInCurrentGroup.AcceptChanges();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.btnUpdatePhone_Click: "+ex.Message);
			}
		}

		/// <summary>
		/// Deletes every selected row of the current group grid after a Yes confirmation. The owner
		/// check uses only the first selected row's group id. Each phone is removed from the
		/// database by phone and group id, then its grid row is marked deleted; one AcceptChanges
		/// after the loop removes all marked rows from the table.
		/// </summary>
		private void btnDeletePhone_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(helperDataSet.PhonesInCurrentGroup.Count<1)
				{
					return;
				}

				if(CurrentGroupDataGridView.SelectedRows.Count<1)
				{
					return;
				}
				short GroupId=(short)CurrentGroupDataGridView.SelectedRows[0].Cells[3].Value;
				PhonesDataSet.GROUPS_DATARow drgd=Super.phonesDataSet.GROUPS_DATA.FindByGroup_Id(GroupId);
				if(Super.CurrentUser.U_Login_Name != "admin" &&  Super.CurrentUser.U_Code != drgd.User_Code)
				{
					MessageBox.Show("Current user is not authorized to delete group's data!");
					return;
				}
				if(CurrentGroupDataGridView.SelectedRows.Count<1)
				{
					MessageBox.Show("Please select a record first!");
					return;
				}	
				DialogResult diaRes=MessageBox.Show("Are you sure you want to delete the selected recor(s)?",
					"Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
				if(diaRes != DialogResult.Yes) 
				{
					return;
				}	
				foreach(DataGridViewRow drv in CurrentGroupDataGridView.SelectedRows)
				{
					int ind=drv.Index;
					string OldPhone=(string)CurrentGroupDataGridView[1,ind].Value;
					short GrpId=(short)CurrentGroupDataGridView[3,ind].Value;
					Super.DeletePhoneNumber(OldPhone,GrpId);
					((System.Data.DataRowView)drv.DataBoundItem).Delete();
				}
				// Committing turns the rows marked deleted into removed rows so the counters below
				// count only the phones that remain.
				helperDataSet.PhonesInCurrentGroup.AcceptChanges();
				UpdateCountersForCurrentGroup();
				chkDeselectAll.Checked = lblGroupTotalCounter.Text==lblGroupReadyCounter.Text;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception in EnglishForm.btnDeletePhone_Click: "+ex.Message);
			}
		}

		/// <summary>
		/// Replaces the working number list with the matches for the trimmed search key; an empty
		/// or all-space key leaves the list as it is.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if(txtSearchKey.Text.Trim().Length<1)
			{
				return;
			}
			Super.FillNumbersForSearch(helperDataSet.CurrentNumbers,txtSearchKey.Text.Trim());
			UpdateCountersForCurrentNumbers();
		}

		/// <summary>
		/// Disables the sending and balance buttons, shows the busy picture and clears the old
		/// balance before starting an asynchronous call that completes in CallBack_GetBalance. If
		/// starting the call throws, UpdateInterfaceForGetBalance runs in its place so the screen
		/// does not stay in the busy state.
		/// </summary>
		private void btnGetBalance_Click(object sender, System.EventArgs e)
		{
			try
			{
				btnUpdateSender.Enabled=false;
				btnSendSingleMessage.Enabled=false;
				btnSendMessages.Enabled=false;
				btnGetBalance.Enabled=false;
				SendingPictureBox.Visible=true;												
				lblCurrentBalance.Text="";
				BalanceCb = new AsyncCallback(CallBack_GetBalance);
				bd.BeginInvoke(out er,BalanceCb,null);
			}
			catch
			{
				UpdateInterfaceForGetBalance();
			}
		}

		/// <summary>
		/// Removes the selected rows from the working number list only; no adapter is called, so
		/// nothing is written to the database. Errors, including rows with no bound item, are
		/// swallowed.
		/// </summary>
		private void btnDeleteRecord_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(helperDataSet.CurrentNumbers.Count < 1)
				{
					return;
				}
				if(CurrentNumbersDataGridView.SelectedRows.Count < 1)
				{
					MessageBox.Show("Please select a record first!");
					return;
				}
				foreach(DataGridViewRow drv in CurrentNumbersDataGridView.SelectedRows)
				{
					((System.Data.DataRowView)drv.DataBoundItem).Delete();
				}				
				UpdateCountersForCurrentNumbers();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Empties the working number list in memory and refreshes its counters; no confirmation is
		/// asked.
		/// </summary>
		private void btnDeleteAll_Click(object sender, System.EventArgs e)
		{
			helperDataSet.CurrentNumbers.Clear();
			UpdateCountersForCurrentNumbers();
		}

		/// <summary>
		/// Saves the working number list as a new group: the group row is written first, a tree
		/// node is added, then every listed number is staged in PHONES_DATA and written in one
		/// Update. The owner defaults to the current user, and only admin can pick another.
		/// </summary>
		private void btnSaveAsGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(helperDataSet.CurrentNumbers.Count < 1)
				{
					return;
				}
				AddNewGroupForEnglishForm NewGroupForm=new AddNewGroupForEnglishForm();
				NewGroupForm.cmbUsers.DataSource=Super.phonesDataSet.USERS_DATA;
				NewGroupForm.cmbUsers.DisplayMember="U_Full_Name";
				NewGroupForm.cmbUsers.ValueMember="U_Code";
				NewGroupForm.cmbUsers.SelectedValue=Super.CurrentUser.U_Code;
				NewGroupForm.cmbUsers.Enabled = (Super.CurrentUser.U_Login_Name=="admin");
				DialogResult diaRes=NewGroupForm.ShowDialog();
				if(diaRes == DialogResult.OK && NewGroupForm.txtGroupName.Text.Trim().Length > 0)
				{
					PhonesDataSet.GROUPS_DATARow drgd=Super.phonesDataSet.GROUPS_DATA.NewGROUPS_DATARow();
					// The id is one above the current maximum, e.g. a maximum of 12 gives 13; the
					// sum is cast to short because Group_Id is a short.
					drgd.Group_Id=(short)(Super.GetMaxGroupId()+1);
					drgd.User_Code=(short)NewGroupForm.cmbUsers.SelectedValue;
					drgd.Group_Name=NewGroupForm.txtGroupName.Text.Trim();
					Super.phonesDataSet.GROUPS_DATA.AddGROUPS_DATARow(drgd);
					Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
					Super.phonesDataSet.GROUPS_DATA.AcceptChanges();					
					TreeNode tn=new TreeNode(drgd.Group_Name);
					// The tag is the boxed short id, the form the other handlers cast back with
					// (short)Tag.
					tn.Tag=drgd.Group_Id;
					GroupsTreeView.Nodes.Add(tn);
					// Rows marked deleted in CurrentNumbers are still in the table until accepted,
					// so reading their Name or Phone here would throw and jump to the catch.
					foreach(HelperDataSet.CurrentNumbersRow row in helperDataSet.CurrentNumbers)
					{
						PhonesDataSet.PHONES_DATARow drpd=Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
						drpd.Group_Id=drgd.Group_Id;
						drpd.Name=row.Name;
						drpd.Phone=row.Phone;
						Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(drpd);
					}
					Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
					// As when adding one phone, the staging table is emptied and accepted so the
					// saved rows are not sent again.
					Super.phonesDataSet.PHONES_DATA.Clear();
					Super.phonesDataSet.PHONES_DATA.AcceptChanges();
				}
			}
			catch(Exception ex)
			{
				// If anything fails, unsaved phone rows are dropped so they are not sent by a
				// later Update, and so is a group row that was not written.
				Super.phonesDataSet.PHONES_DATA.Clear();
				Super.phonesDataSet.PHONES_DATA.AcceptChanges();				
				Super.phonesDataSet.GROUPS_DATA.RejectChanges();
				MessageBox.Show("Exception in EnglishForm.btnSaveAsGroup_Click: "+ex.Message);
			}
		}

		/// <summary>
		/// Copies the selected template's fields into the editor and highlights its node in silver
		/// with all other top-level nodes in white smoke. It reads TemplateTreeView.SelectedNode
		/// instead of the event arguments, which lets AddNewTemplate and UpdateCurrentTemplate call
		/// it with null arguments to refresh the editor. With no node selected the Tag cast throws,
		/// the empty catch ends the method, and the load and delete buttons keep their state.
		/// </summary>
		private void TemplateTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				short TempCode=(short)TemplateTreeView.SelectedNode.Tag;
				PhonesDataSet.TEMPLATES_DATARow drtd=Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TempCode);
				TxtTemplateName.Text=drtd.Template_Name;
				txtTemplateBody.Text=drtd.Template_Body;
				chkTemplateHasInitial.Checked=drtd.Template_Has_Initial;
				txtTemplateInitial.Text=drtd.Template_Initial;
				rdoTemplateIsArabic.Checked=drtd.Template_Is_Arabic;
				// Template_Type 1 means text; any other value leaves the text option unchecked.
				rdoTemplateIsText.Checked =drtd.Template_Type ==1;
				try
				{
					TreeNode treeNode=TemplateTreeView.SelectedNode;
					foreach(TreeNode tn1 in TemplateTreeView.Nodes)
					{
						tn1.BackColor=Color.WhiteSmoke;
					}
					
					treeNode.BackColor=Color.Silver;
					TemplateTreeView.SelectedNode=treeNode;
					TemplateTreeView.Refresh();
				}
				catch
				{
				}
				btnLoadTemplate.Enabled=true;
				btnDeleteTemplate.Enabled=true;
			}
			catch
			{	
			}
		}

		/// <summary>
		/// Clears the editor for a new template. Setting SelectedNode to null is what makes the
		/// next save take the add path in btnSaveTemplate_Click, and disables load and delete since
		/// nothing is chosen.
		/// </summary>
		private void btnNewTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				TxtTemplateName.Text="";
				chkTemplateHasInitial.Checked=false;
				txtTemplateInitial.Text="";
				txtTemplateBody.Text="";
				rdoTemplateIsArabic.Checked=false;
				rdoTemplateIsEnglish.Checked=true;
				rdoTemplateIsText.Checked=true;
				btnDeleteTemplate.Enabled=false;
				btnLoadTemplate.Enabled=false;
				TemplateTreeView.SelectedNode=null;
				foreach(TreeNode tn1 in TemplateTreeView.Nodes)
				{
					tn1.BackColor=Color.WhiteSmoke;
				}
				TxtTemplateName.Focus();
			}
			catch
			{	
			}
		}

		/// <summary>
		/// Saves the editor: with no tree node selected a new template is added, otherwise the
		/// selected one is overwritten. Both paths show their own messages and return false on
		/// failure, so the result is not checked here.
		/// </summary>
		private void btnSaveTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(TemplateTreeView.SelectedNode==null)
				{
					AddNewTemplate();
				}
				else
				{
					UpdateCurrentTemplate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.UpdateCurrentTemplate: "+ex.Message);
			}
		}

		/// <summary>
		/// Validates the editor and stores it as a new template, then adds, selects and reloads its
		/// tree node. Returns false without writing on any failed check or exception. Checks run in
		/// order: no selection, trimmed name of at least 3 characters, name not already used by a
		/// top-level node, prefix present and valid when enabled, body present and, for English,
		/// valid.
		/// </summary>
		private bool AddNewTemplate()
		{
			try
			{
				if(TemplateTreeView.SelectedNode != null)
				{
					MessageBox.Show("Invalid Operation");
					return false;
				}
				if(TxtTemplateName.Text.Trim().Length < 3)
				{
					MessageBox.Show("Template name can't be less than 3 char(s)!");
					TxtTemplateName.Focus();
					return false;
				}
				foreach(TreeNode tn in TemplateTreeView.Nodes)
				{
					// The comparison is exact and case-sensitive, so "Promo" and "promo" both
					// pass.
					if(tn.Text==TxtTemplateName.Text.Trim())
					{
						MessageBox.Show("Duplicated template name!");
						TxtTemplateName.Focus();
						return false;
					}
				}

				if(chkTemplateHasInitial.Checked)
				{
					// The prefix and body are checked and stored without trimming, so a body of
					// only spaces counts as present.
					if(txtTemplateInitial.Text.Length<1)
					{
						MessageBox.Show("Please type a template prefix first!");
						txtTemplateInitial.Focus();
						return false;
					}
					if(rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateInitial.Text))
					{
						MessageBox.Show("English template prefix can't contain uunicode char(s)!");
						txtTemplateInitial.Focus();
						return false;
					}
				}
				if(txtTemplateBody.Text.Length<1)
				{
					MessageBox.Show("Please type a template body first!");
					txtTemplateBody.Focus();
					return false;
				}
				if(rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateBody.Text))
				{
					MessageBox.Show("English template body can't contain uunicode char(s)!");
					txtTemplateBody.Focus();
					return false;
				}
				PhonesDataSet.TEMPLATES_DATARow drtd=Super.phonesDataSet.TEMPLATES_DATA.NewTEMPLATES_DATARow();
				// The code is one above the current maximum, the same scheme as new group ids.
				drtd.Template_Code=(short)(Super.GetMaxTemplateId()+1);
				drtd.Template_Owner=Super.CurrentUser.U_Code;
				// Text maps to type 1 and anything else to 2; TemplateTreeView_AfterSelect and
				// btnLoadTemplate_Click read type 1 back as text.
				drtd.Template_Type=(short)(rdoTemplateIsText.Checked? 1 : 2);
				drtd.Template_Is_Arabic=rdoTemplateIsArabic.Checked;
				drtd.Template_Has_Initial=chkTemplateHasInitial.Checked;
				// When the prefix option is off, any typed prefix is discarded and "" is stored.
				drtd.Template_Initial=chkTemplateHasInitial.Checked? txtTemplateInitial.Text : "";
				drtd.Template_Name=TxtTemplateName.Text.Trim();
				drtd.Template_Body=txtTemplateBody.Text;
				Super.phonesDataSet.TEMPLATES_DATA.AddTEMPLATES_DATARow(drtd);		
				Super.TemplatesData_DA.Update(Super.phonesDataSet.TEMPLATES_DATA);
				Super.phonesDataSet.TEMPLATES_DATA.AcceptChanges();
				TreeNode newNode=new TreeNode(drtd.Template_Name);
				newNode.Tag=drtd.Template_Code;
				TemplateTreeView.Nodes.Add(newNode);
				TemplateTreeView.SelectedNode=newNode;
				TemplateTreeView_AfterSelect(null,null);
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception Un EnglishForm.AddNewTemplate: "+ex.Message);
				return false;
			}
		}



		/// <summary>
		/// Overwrites the selected template with the editor's values after the same checks as
		/// AddNewTemplate, and returns true only when the write succeeds. btnLoadTemplate_Click
		/// relies on this result to decide whether to load.
		/// </summary>
		private bool UpdateCurrentTemplate()
		{
			try
			{
				if(TemplateTreeView.SelectedNode==null)
				{
					MessageBox.Show("Please select a template first!");
					return false;
				}
				if(TxtTemplateName.Text.Trim().Length < 3)
				{
					MessageBox.Show("Template name can't be less than 3 char(s)!");
					TxtTemplateName.Focus();
					return false;
				}
				foreach(TreeNode tn in TemplateTreeView.Nodes)
				{
					// A name matching another node fails, but keeping the selected node's own name
					// passes; e.g. with "Promo" and "Other" present, saving "Promo" as "Promo"
					// passes and as "Other" fails.
					if(tn.Text==TxtTemplateName.Text.Trim() && TxtTemplateName.Text.Trim()!=TemplateTreeView.SelectedNode.Text)
					{
						MessageBox.Show("Duplicated template name!");
						TxtTemplateName.Focus();
						return false;
					}
				}

				if(chkTemplateHasInitial.Checked)
				{
					if(txtTemplateInitial.Text.Length<1)
					{
						MessageBox.Show("Please type a template prefix first!");
						txtTemplateInitial.Focus();
						return false;
					}
					if(rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateInitial.Text))
					{
						MessageBox.Show("English template prefix can't contain uunicode char(s)!");
						txtTemplateInitial.Focus();
						return false;
					}
				}
				if(txtTemplateBody.Text.Length<1)
				{
					MessageBox.Show("Please type a template body first!");
					txtTemplateBody.Focus();
					return false;
				}
				if(rdoTemplateIsEnglish.Checked && !Super.IsValidEnglishText(txtTemplateBody.Text))
				{
					MessageBox.Show("English template body can't contain uunicode char(s)!");
					txtTemplateBody.Focus();
					return false;
				}

				short CurTemCode=(short)TemplateTreeView.SelectedNode.Tag;
				PhonesDataSet.TEMPLATES_DATARow drtd=Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(CurTemCode);
				// Ownership passes to whoever saves the template, replacing the previous owner.
				drtd.Template_Owner=Super.CurrentUser.U_Code;
				drtd.Template_Type=(short)(rdoTemplateIsText.Checked? 1 : 2);
				drtd.Template_Is_Arabic=rdoTemplateIsArabic.Checked;
				drtd.Template_Has_Initial=chkTemplateHasInitial.Checked;
				drtd.Template_Initial=chkTemplateHasInitial.Checked? txtTemplateInitial.Text: "";
				drtd.Template_Name=TxtTemplateName.Text.Trim();
				drtd.Template_Body=txtTemplateBody.Text;
				
				Super.TemplatesData_DA.Update(Super.phonesDataSet.TEMPLATES_DATA);
				Super.phonesDataSet.TEMPLATES_DATA.AcceptChanges();
				TemplateTreeView.SelectedNode.Tag=drtd.Template_Code;
				TemplateTreeView.SelectedNode.Text=drtd.Template_Name;
				TemplateTreeView_AfterSelect(null,null);
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception Un EnglishForm.UpdateCurrentTemplate: "+ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Keeps the English option the opposite of Arabic, and sets the prefix and body boxes to
		/// right-to-left only when Arabic is chosen.
		/// </summary>
		private void rdoArabic_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoTemplateIsEnglish.Checked=!rdoTemplateIsArabic.Checked;
			if(rdoTemplateIsArabic.Checked)
			{
				txtTemplateBody.RightToLeft=RightToLeft.Yes;
				txtTemplateInitial.RightToLeft=RightToLeft.Yes;
			}
			else
			{
				txtTemplateBody.RightToLeft=RightToLeft.No;
				txtTemplateInitial.RightToLeft=RightToLeft.No;
			}
		}

		/// <summary>
		/// Keeps the flash option the opposite of the text option.
		/// </summary>
		private void rdoText_CheckedChanged(object sender, System.EventArgs e)
		{
			rdoTemplateIsFlash.Checked=!rdoTemplateIsText.Checked;
		}

		/// <summary>
		/// Deletes the selected template after a Yes confirmation (No is the default), then removes
		/// its node and clears the editor through btnNewTemplate_Click so the next save adds a new
		/// template.
		/// </summary>
		private void btnDeleteTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(TemplateTreeView.Nodes.Count < 1)
				{
					return;
				}
				if(TemplateTreeView.SelectedNode==null)
				{
					MessageBox.Show("Please select a template first!");
					return;
				}
				DialogResult diaRes=MessageBox.Show("Selected template will be deleted, Are you sure?",
					"Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
				if(diaRes != DialogResult.Yes) 
				{ 
					return; 
				}
				short TempCode=(short)TemplateTreeView.SelectedNode.Tag;
				PhonesDataSet.TEMPLATES_DATARow drtd=Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TempCode);
				drtd.Delete();
				Super.TemplatesData_DA.Update(Super.phonesDataSet.TEMPLATES_DATA);
				Super.phonesDataSet.TEMPLATES_DATA.AcceptChanges();
				TemplateTreeView.Nodes.Remove(TemplateTreeView.SelectedNode);
				btnNewTemplate_Click(null,null);
			}
			catch(Exception ex)
			{
				// The row keeps what is stored, so no later Update sends the failed change again.
				Super.phonesDataSet.TEMPLATES_DATA.RejectChanges();
				MessageBox.Show("Exception in EnglishForm.btnDeleteTemplate_Click: " + ex.Message);
			}
		}

		/// <summary>
		/// Starts a new template from the message being composed: the editor is cleared and
		/// unselected, then filled with the body from the active message tab, the prefix when the
		/// advanced option is on, and the text or flash type. If that body is empty the method
		/// returns early, leaving a cleared editor and staying on the current tab.
		/// </summary>
		private void btnSaveAsTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				TxtTemplateName.Text="";
				chkTemplateHasInitial.Checked=false;
				txtTemplateInitial.Text="";
				txtTemplateBody.Text="";
				rdoTemplateIsArabic.Checked=true;
				rdoTemplateIsText.Checked=true;
				btnDeleteTemplate.Enabled=false;
				btnLoadTemplate.Enabled=false;
				TemplateTreeView.SelectedNode=null;
				
				foreach(TreeNode tn1 in TemplateTreeView.Nodes)
				{
					tn1.BackColor=Color.WhiteSmoke;
				}
				// Tab index 1 of MessageBodyTab holds the Arabic body; btnLoadTemplate_Click uses
				// the same mapping in reverse.
				if(MessageBodyTab.SelectedIndex==1)
				{
					if(txtArabicMessageBody.Text=="")
					{
						return;
					}
					txtTemplateBody.Text=txtArabicMessageBody.Text;
					rdoTemplateIsArabic.Checked=true;
				}
				else
				{
					if(txtEnglishMessageBody.Text=="")
					{
						return;
					}
					txtTemplateBody.Text=txtEnglishMessageBody.Text;
					rdoTemplateIsEnglish.Checked=true;
				}
				if(chkAdvancedOption.Checked)
				{
					chkTemplateHasInitial.Checked=true;
					txtTemplateInitial.Text=txtStartWithText.Text;
				}
				// Message type index 0 maps to text and any other index to flash, matching the
				// mapping btnLoadTemplate_Click uses.
				if(cmbMessageType.SelectedIndex==0)
				{
					rdoTemplateIsText.Checked=true;
				}
				else
				{
					rdoTemplateIsFlash.Checked=true;
				}
				// The tab is switched only after a body was copied, and the name box gets focus
				// for the user to name the template.
				tabControl1.SelectedIndex=3;
				TxtTemplateName.Focus();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception in EnglishForm.btnSaveAsTemplate_Click: "+ex.Message);
			}
		}

		/// <summary>
		/// Loads the selected template into the message composer. The editor is saved first through
		/// UpdateCurrentTemplate, so loading also stores pending edits to the template; if that
		/// save fails validation, nothing is loaded.
		/// </summary>
		private void btnLoadTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(TemplateTreeView.Nodes.Count < 1)
				{
					return;
				}
				if(TemplateTreeView.SelectedNode == null)
				{
					MessageBox.Show("Please select a template first!");
					return;
				}
				if(!UpdateCurrentTemplate())
				{
					return;
				}
				short TemID=(short)TemplateTreeView.SelectedNode.Tag;
				PhonesDataSet.TEMPLATES_DATARow drtd=Super.phonesDataSet.TEMPLATES_DATA.FindByTemplate_Code(TemID);
				// Arabic templates go to tab 1 and English ones to tab 0; type 1 selects message
				// type index 0 and any other type index 1.
				MessageBodyTab.SelectedIndex=drtd.Template_Is_Arabic? 1 : 0;
				cmbMessageType.SelectedIndex=drtd.Template_Type==1? 0 : 1;
				if(drtd.Template_Is_Arabic)
				{
					txtArabicMessageBody.Text=drtd.Template_Body;
				}
				else
				{
					txtEnglishMessageBody.Text=drtd.Template_Body;
				}
				chkAdvancedOption.Checked=drtd.Template_Has_Initial;
				// Without a prefix the start text is cleared, so a previous message's prefix does
				// not carry over.
				txtStartWithText.Text=drtd.Template_Has_Initial? drtd.Template_Initial : "";
				tabControl1.SelectedIndex=0;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.btnLoadTemplate_Click: "+ex.Message);
			}
		}


		/// <summary>
		/// Fills SENT_MESSAGES through Super and refreshes its counter; PrintedReportType is set
		/// only when both steps succeed.
		/// </summary>
		private void btnLast10Message_Click(object sender, System.EventArgs e)
		{
			try
			{
				Super.FillLast10Messages(helperDataSet.SENT_MESSAGES);
				UpdateSentMessagesCounter();
				PrintedReportType=1;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception in EnglishForm.btnLast10Message_Click: "+ex.Message);
			}
		}

		/// <summary>
		/// Starts an asynchronous status lookup for exactly one selected sent message; zero or
		/// several selected rows only show a message. The button is disabled and the busy picture
		/// shown until CallBack_QueryMessage runs, and if starting the call throws,
		/// UpdateInterfaceForQueryMessage runs instead.
		/// </summary>
		private void btnQueryMessage_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(helperDataSet.SENT_MESSAGES.Count < 1)
				{
					return;
				}

				if(MessagesReportDataGridView.SelectedRows==null)
				{
					MessageBox.Show("Please select a record first!");
					return;
				}
				if(MessagesReportDataGridView.SelectedRows.Count!=1)
				{
					MessageBox.Show("Please select a record first!");
					return;
				}

				
				// Column 4 holds the message serial as an int, and the message id sent to the
				// lookup comes from the SENT_MESSAGES row with that serial, not from the grid.
				int MsgSerial=(int)MessagesReportDataGridView.SelectedRows[0].Cells[4].Value;
				string MsgId=helperDataSet.SENT_MESSAGES.FindByMsg_Serial(MsgSerial).Msg_Id;

				btnQueryMessage.Enabled=false;
				QueryMessagePictureBox.Visible=true;												
				lblMessageStatus.Text="";
				QueryMegCb = new AsyncCallback(CallBack_QueryMessage);
				qmd.BeginInvoke(MsgId,out er,QueryMegCb,null);
			}
			catch
			{
				UpdateInterfaceForQueryMessage();
			}
		}

		/// <summary>
		/// Opens the help page with the system's default handler; if that fails, the error is
		/// ignored.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://textportal.example/ar/help.aspx?key=3");
			}
			catch
			{
			}
		}


	}
}
