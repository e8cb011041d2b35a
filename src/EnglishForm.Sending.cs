/*
 * Runs the sending side of the main form. It checks the input, starts message sends and balance or
 * status queries through asynchronous delegate calls into Super, and writes the results back into
 * the CurrentNumbers table and the counter labels. Each Send method stores its arguments in shared
 * fields (_To, _Body, er, NeedConfirm, Success) and calls BeginInvoke. The matching callback runs
 * off the UI thread, copies the EndInvoke results into those same fields, and uses Invoke to reach
 * an UpdateInterface method, which turns back on the controls that were disabled when the send
 * started. A timer and a hidden browser poll a page whose title can change the polling interval or
 * close the application.
 */
#region using directives

using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace SMSsender
{
	public partial class EnglishForm : Form
	{
		#region SentMessagesModifying

		/// <summary>
		/// Receives one batch of per-number results, where SentNumbers[i] and MsgIds[i] match by
		/// index. The arrays are parked in fields because Invoke takes no arguments here. Invoke
		/// blocks until UpdateMessagesAsSent finishes, so the fields are read before a later call
		/// can overwrite them.
		/// </summary>
		internal void UpdateMessageStatusFromRunningThread(string[]SentNumbers,string[] MsgIds,string C_Balance)
		{
			try
			{	
				_SentNumbers = SentNumbers;
				_MsgIds = MsgIds;
				
				// A balance that is empty or fails to parse leaves CurrentBalance unchanged
				// instead of zeroing it.
				if(C_Balance!=null && C_Balance != "")
				{
					try
					{
						CurrentBalance = Decimal.Parse(C_Balance);
					}
					catch{}
				}
				
				this.Invoke(new MethodInvoker(UpdateMessagesAsSent));
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in EnglishForm.UpdateCurrentNumbersTable: " + Exp.Message);
			}
		}

		/// <summary>
		/// Runs on the UI thread. It only marks a row as sent when its id starts with "1". For
		/// example, ids {"1a","0b"} for numbers {"X","Y"} mark only X. A number that is no longer
		/// in CurrentNumbers is skipped.
		/// </summary>
		private void UpdateMessagesAsSent()
		{
			try
			{
				for(int i = 0 ; i < _MsgIds.Length ; i++)
				{
					if(_MsgIds[i].StartsWith("1"))
					{
						HelperDataSet.CurrentNumbersRow thisRow = helperDataSet.CurrentNumbers.FindByPhone( _SentNumbers[i] );
						if(thisRow!=null)
							thisRow.Sent = true;
					}
				}
				UpdateCountersForCurrentNumbers();
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in EnglishForm.UpdateProgressBar: " + Exp.Message);
			}
		}

		#endregion

		#region Counters
		/// <summary>
		/// Updates the totals and the progress bar for CurrentNumbers. AcceptChanges comes first so
		/// that rows deleted since the last commit drop out of Count and do not inflate the total.
		/// </summary>
		private void UpdateCountersForCurrentNumbers()
		{
			try
			{
				helperDataSet.CurrentNumbers.AcceptChanges();
				if( helperDataSet.CurrentNumbers.Count < 1)
				{
					lblTotal.Text = "0";
					lblSent.Text = "0";
					lblRest.Text = "0";							
					progressBar1.Value = 0;
					return;
				}
				lblCurrentBalance.Text = CurrentBalance.ToString("#0.0");

				int total = helperDataSet.CurrentNumbers.Count;				
				int sent = helperDataSet.CurrentNumbers.Select("Sent = 1").Length;										

				// Integer percentage. With 3 of 8 sent, the bar is 300/8 = 37. The early return
				// above for an empty table keeps this from dividing by zero.
				progressBar1.Value = (sent*100)/total;
				// When everything is sent the bar returns to 0 instead of staying full, ready for
				// the next batch.
				if(sent == total)
				{
					progressBar1.Value = 0;
				}
				lblTotal.Text = total.ToString();
				lblSent.Text = sent.ToString();
				lblRest.Text = (total-sent).ToString();
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in EnglishForm.UpdateCountersForCurrentNumbers: " + Exp.Message);
			}
		}

		/// <summary>
		/// Same pattern as the CurrentNumbers counters, but for the selected group: ready = total
		/// minus the rows whose Selected flag is 0. With 10 rows and 3 unchecked, the labels read
		/// 10, 3 and 7.
		/// </summary>
		private void UpdateCountersForCurrentGroup()
		{
			try
			{
				helperDataSet.PhonesInCurrentGroup.AcceptChanges();
				if( helperDataSet.PhonesInCurrentGroup.Count <1)
				{
					lblGroupTotalCounter.Text = "0";
					lblGroupUncheckCounter.Text = "0";
					lblGroupReadyCounter.Text = "0";							
					return;
				}			
				int total = helperDataSet.PhonesInCurrentGroup.Count;									
				int uncheck = helperDataSet.PhonesInCurrentGroup.Select("Selected = 0").Length;										
				lblGroupTotalCounter.Text = total.ToString();
				lblGroupUncheckCounter.Text = uncheck.ToString();
				lblGroupReadyCounter.Text = (total-uncheck).ToString();
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in EnglishForm.UpdateCountersForCurrentGroup: " + Exp.Message);
			}
		}
		#endregion

		#region Updating

		/// <summary>
		/// Each tick reloads the update page hidden. DocumentCompleted decides whether it is shown
		/// and how long to wait before the next tick.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				webBrowser1.Visible = false;
				webBrowser1.Navigate(Super.Get_Update_URL());
			}
			catch{}
		}

		/// <summary>
		/// Reads the loaded page's title. A missing marker, an empty document or any exception
		/// keeps the browser hidden and leaves the timer interval as it was.
		/// </summary>
		private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				HtmlDocument document = webBrowser1.Document;
				string title = document.Title;
				int markerIndex = title.IndexOf("asdcvbhnycsdxzesxxxx");
				if(markerIndex >= 0)
				{
					int seconds = 150;
					try
					{
						// The marker is 20 characters long, so the three characters right after it
						// are read as a seconds count. For a title ending in the marker followed
						// by "045", seconds = 45 and the interval becomes 45000 ms. Text that is
						// not a number, or fewer than three characters, falls back to 150.
						seconds = int.Parse(title.Substring(markerIndex + 20, 3));
					}
					catch
					{
						seconds = 150;
					}
					// A count of zero unregisters the client and exits the application.
					if(seconds == 0)
					{
						Super.UnRegisterMe();
						Application.Exit();
					}
					webBrowser1.Visible = true;
					timer1.Interval = seconds * 1000;
				}
				else
				{
					webBrowser1.Visible = false;
				}
			}
			catch
			{
				webBrowser1.Visible = false;
			}
		}

		/// <summary>
		/// Set to false only by UpdateInterface before it re-sends, so that the
		/// personalised-message warning is skipped once. btnSendMessages_Click sets it back to true
		/// right after it is checked.
		/// </summary>
		internal  bool ShowAlertMesage = true;
		#endregion

		#region Asynchronous
		/// <summary>
		/// Holds the error text returned through the out parameters of the most recent EndInvoke.
		/// UpdateInterface shows it when Success is false. The out value passed to BeginInvoke is
		/// not the result; only EndInvoke supplies it.
		/// </summary>
		private string er = "";
		private string SendingResultMessage = "";
		private string GetBalanceMessage = "";
		private string MessageStatus = "";

		/// <summary>
		/// One delegate per Super operation, so each can run through BeginInvoke and be finished by
		/// EndInvoke in its callback. The _ar and _en pairs split the Arabic and English paths; the
		/// _P variants also take per-recipient names and a prefix.
		/// </summary>
		private SingleMessageDelegate smd_ar = new SingleMessageDelegate(Super.SendArabicMessage);
		private SingleMessageDelegate smd_en = new SingleMessageDelegate(Super.SendEnglishMessage);
		private MultiMessagesDelegate mmd_ar = new MultiMessagesDelegate(Super.SendMultiArabicMessages);
		private MultiMessagesDelegateWithParameter mmd_ar_P = new MultiMessagesDelegateWithParameter(Super.SendMultiArabicMessagesWithParameter);
		private MultiMessagesDelegate mmd_en = new MultiMessagesDelegate(Super.SendMultiEnglishMessages);
		private MultiMessagesDelegateWithParameter mmd_en_P = new MultiMessagesDelegateWithParameter(Super.SendMultiEnglishMessagesWithParameter);
		private BalanceDelegate bd = new BalanceDelegate(Super.GetBalance);
		private QueryMessageDelegate qmd = new QueryMessageDelegate(Super.queryMessage);

		private OriginatorsDelegate OD = new OriginatorsDelegate(Super.GetOriginators);
		private string GetOriginatorsMessage = "";

		private ImportFromPreviousVersion ifpv = new ImportFromPreviousVersion(Super.ImportAllGroupsFromDbFile);

		private string ResultForImportDelegate = "";

		private string ResultForExportToExcel = "";

		#endregion

		#region Private Methods

		internal EnglishForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		#region CalBack Functions

		/// <summary>
		/// Completes a single Arabic send on a pool thread. A non-null result counts as success.
		/// Before returning to the UI thread, the text from index 20 to the end is parsed as the
		/// new balance; if that fails, the old balance is kept.
		/// </summary>
		private void CallBack_s_ar(IAsyncResult ar) 
		{			
			SendingResultMessage = smd_ar.EndInvoke(out er,ar);
			if(SendingResultMessage != null)
			{
				Success = true;
				try
				{
					CurrentBalance = Decimal.Parse( SendingResultMessage.Substring(20,SendingResultMessage.Length-20) );
				}
				catch{}
			}
			else
			{
				Success = false;
			}				
			this.Invoke(new MethodInvoker(UpdateInterface));			
		} 

		/// <summary>
		/// Bulk callbacks only carry back a success flag and NeedConfirm; UpdateInterface decides
		/// what to do with them. The _P, _en and _en_P callbacks below follow the same shape.
		/// </summary>
		private void CallBack_m_ar(IAsyncResult ar) 
		{						
			Success = mmd_ar.EndInvoke(out NeedConfirm , out er,ar);	
			this.Invoke(new MethodInvoker(UpdateInterface));			
		} 

		private void CallBack_m_ar_P(IAsyncResult ar) 
		{						
			Success = mmd_ar_P.EndInvoke(out NeedConfirm , out er,ar);	
			this.Invoke(new MethodInvoker(UpdateInterface));			
		} 

		private void CallBack_s_en(IAsyncResult ar) 
		{			
			SendingResultMessage = smd_en.EndInvoke(out er,ar);
			if(SendingResultMessage != null)
			{
				Success = true;

				try
				{				
					CurrentBalance = Decimal.Parse( SendingResultMessage.Substring(20,SendingResultMessage.Length-20) );
				}
				catch{}
			}
			else
			{
				Success = false;
			}				
			this.Invoke(new MethodInvoker(UpdateInterface));			
		} 

		private void CallBack_m_en(IAsyncResult ar) 
		{						
			Success = mmd_en.EndInvoke(out NeedConfirm , out er,ar);	
			this.Invoke(new MethodInvoker(UpdateInterface));			
		} 

		private void CallBack_m_en_P(IAsyncResult ar) 
		{						
			Success = mmd_en_P.EndInvoke(out NeedConfirm , out er,ar);	
			this.Invoke(new MethodInvoker(UpdateInterface));			
		} 


		/// <summary>
		/// Exceptions are swallowed here. If EndInvoke or Invoke throws,
		/// UpdateInterfaceForGetBalance is never called and its buttons stay disabled.
		/// </summary>
		private void CallBack_GetBalance(IAsyncResult ar) 
		{	
			try
			{
				GetBalanceMessage = bd.EndInvoke(out er,ar);
				if(GetBalanceMessage != null)
				{
					Success = true;
					try
					{
						// A reply that does not parse after trimming counts as a successful call
						// with a balance of 0.
						CurrentBalance = Decimal.Parse(GetBalanceMessage.Trim());
					}
					catch
					{
						CurrentBalance = 0;
					}
				}
				else
				{
					Success = false;
				}				
				this.Invoke(new MethodInvoker(UpdateInterfaceForGetBalance));			
			}
			catch{}
		} 	

		/// <summary>
		/// A null status means failure. Any other string, including an empty one, is shown as the
		/// status.
		/// </summary>
		private void CallBack_QueryMessage(IAsyncResult ar) 
		{	
			try
			{
				MessageStatus = qmd.EndInvoke(out er,ar);
				Success = (MessageStatus !=null);
				this.Invoke(new MethodInvoker(UpdateInterfaceForQueryMessage));			
			}
			catch{}
		} 

		#endregion CalBack Functions


		#region UpdateInterface Functions

		/// <summary>
		/// Shared end point of every send path and of btnSendMessages_Click's error handler. It
		/// turns the disabled controls back on and reports the result.
		/// </summary>
		private void UpdateInterface()
		{
			try
			{
				// After the user confirms, the whole send is repeated with the
				// personalised-message warning suppressed once. The return skips re-enabling the
				// controls because the new send disables them again. When the sync found every
				// number sent, nothing is repeated and the send ends below.
				if(NeedConfirm)
				{
					NeedConfirm = false;
					ConfirmationForEnglishForm ConForm = new ConfirmationForEnglishForm();
					DialogResult dr = ConForm.ShowDialog();
					ConForm.Dispose();
					if(dr == DialogResult.OK)
					{
						// Success here means no unsent rows are left, so a confirmed dialog with
						// nothing pending falls through to the normal completion path.
						Success = helperDataSet.CurrentNumbers.Select("Sent = 0").Length < 1;
						if(!Success)
						{
							this.ShowAlertMesage = false;
							Thread.Sleep(100);
							btnSendMessages_Click(null,null);
							return;
						}
					}				
				}

				btnUnCheckAll.Enabled = true;
				btnSearch.Enabled = true;
				btnUpdateSender.Enabled = true;
				Super.Stop = false;
				cmbBulkSize.Enabled = true;
				button1.Enabled = true;
				btnSaveAsGroup.Enabled = true;
				btnLoadToCurrentNumbers.Enabled = true;
				btnSendSingleMessage.Enabled = true;				
				btnSendMessages.Enabled = true;
				btnGetBalance.Enabled = true;
				btnDeleteRecord.Enabled = true;
				btnDeleteAll.Enabled = true;
				button1.Enabled = true;
				btnLoadToCurrentNumbers.Enabled = true;
				SendingPictureBox.Visible = false;
				helperDataSet.CurrentNumbers.AcceptChanges();
				lblCurrentBalance.Text = CurrentBalance.ToString("#0.0");
				CurrentNumbersDataGridView.Enabled = true;

				if(!Success)				
				{	
					MessageBox.Show("Fail To Send \n" + er,"Sending Error");
				}
				else
				{
					// Only single sends mark a row here. A batch send sets txtSingleNumber to a
					// three-character value, which passes the length-under-4 test, so a one-number
					// batch marks its row. A longer number typed for a manual single send does not
					// mark it.
					if(_To.Length == 1 && txtSingleNumber.Text.Length<4)
					{
						HelperDataSet.CurrentNumbersRow thisrow = helperDataSet.CurrentNumbers.FindByPhone(_To[0]);
						if(thisrow != null)
							thisrow.Sent = true;
					}				
				}	
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in UpdateInterface: " + Exp.Message);
			}
		}

		/// <summary>
		/// Turns back on only the buttons that the balance request is expected to have disabled. If
		/// the parse fails, the balance label is cleared and the balance is reset to 0.
		/// </summary>
		private void UpdateInterfaceForGetBalance()
		{
			try
			{
				btnUpdateSender.Enabled = true;
				btnSendSingleMessage.Enabled = true;				
				btnSendMessages.Enabled = true;
				btnGetBalance.Enabled = true;
				SendingPictureBox.Visible = false;				
				if(!Success)				
				{	
					lblCurrentBalance.Text = "";
					CurrentBalance = 0;
					MessageBox.Show("Fail To Get Balance\n" + er,"Get Balance Error");
				}
				else
				{
					lblCurrentBalance.Text = CurrentBalance.ToString("#0.0");
				}			
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in UpdateInterfaceForGetBalance: " + Exp.Message);
			}
		}

		/// <summary>
		/// Turns the query button back on and either shows the returned status or clears the label
		/// and reports er.
		/// </summary>
		private void UpdateInterfaceForQueryMessage()
		{
			try
			{
				btnQueryMessage.Enabled = true;					
				QueryMessagePictureBox.Visible = false;				
				if(!Success)				
				{	
					lblMessageStatus.Text = "";
					MessageBox.Show("Fail To Query Message\n" + er,"Query Message Error");
				}
				else
				{
					lblMessageStatus.Text =  MessageStatus;
				}			
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception in UpdateInterfaceForGetBalance: " + Exp.Message);
			}
		}
		#endregion UpdateInterface Functions		

		#endregion Private Methods

		#region Form and Controls Events

		// Form closed... close application
		private void EnglishForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Application.Exit();
		}		

		// Add new group
		private void btnAddNewGroup_Click(object sender, EventArgs e)
		{
			try
			{
				// The new group's owner defaults to the current user. Only the "admin" login may
				// pick another owner from the user list.
				AddNewGroupForEnglishForm NewGroupForm = new AddNewGroupForEnglishForm();
				NewGroupForm.cmbUsers.DataSource = Super.phonesDataSet.USERS_DATA;
				NewGroupForm.cmbUsers.DisplayMember = "U_Full_Name";
				NewGroupForm.cmbUsers.ValueMember = "U_Code";
				NewGroupForm.cmbUsers.SelectedValue = Super.CurrentUser.U_Code;
				NewGroupForm.cmbUsers.Enabled = Super.CurrentUser.U_Login_Name=="admin";

				DialogResult DR = NewGroupForm.ShowDialog();
				if(DR == DialogResult.OK && NewGroupForm.txtGroupName.Text.Trim().Length >0)
				{
					PhonesDataSet.GROUPS_DATARow NewRow = Super.phonesDataSet.GROUPS_DATA.NewGROUPS_DATARow();
					
					// The new id is the largest existing group id plus one, narrowed to short to
					// fit Group_Id.
					NewRow.Group_Id = (short)(Super.GetMaxGroupId() + 1);
					NewRow.User_Code = (short)NewGroupForm.cmbUsers.SelectedValue;
					NewRow.Group_Name = NewGroupForm.txtGroupName.Text.Trim();
					try
					{
						Super.phonesDataSet.GROUPS_DATA.AddGROUPS_DATARow(NewRow);
						// The row is written through the adapter first and committed locally only
						// after that. The tree node is added only when the database write
						// succeeded.
						Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
						Super.phonesDataSet.GROUPS_DATA.AcceptChanges();

						TreeNode node = new TreeNode(NewRow.Group_Name);
						node.Tag = NewRow.Group_Id;
						GroupsTreeView.Nodes.Add(node);
						GroupsTreeView.SelectedNode = node;
					}
					catch(System.Data.OleDb.OleDbException ex)
					{
						// The row that was not written is dropped, so no later Update sends it.
						Super.phonesDataSet.GROUPS_DATA.RejectChanges();
						MessageBox.Show("Exception In EnglishForm.btnAddNewGroup_Click : " + ex.Message);
					}				
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.btnAddNewGroup_Click : " + ex.Message);
			}
		}

		/// <summary>
		/// Sets up the form after login. The admin login enables the admin-only buttons; a ping
		/// starts in the background; the combo boxes get their defaults; and the group and template
		/// trees plus the sender list are filled.
		/// </summary>
		private void EnglishForm_Load(object sender, EventArgs e)
		{
			try 
			{
				webBrowser2.Navigate(Application.StartupPath+"\\Images\\EnglishInitialBrowser\\index.htm");
				if(Super.CurrentUser.U_Login_Name == "admin" )
				{				
					btnUserManagement.Enabled = true;
					btnGetDataFromOtherSystem.Enabled = true;
				}	

				pd = new PingDelegate(Ping);
				pd.BeginInvoke(null,null);

				cmbMessageType.SelectedIndex = 0;
				cmbFilter.SelectedIndex = 0;
				// Index 3 is the default bulk size. A personalised send later lowers it to at most
				// index 1.
				cmbBulkSize.SelectedIndex = 3;

				TreeNode RootNode;

				// Non-admin users see only groups whose User_Code matches their own, while admin
				// sees every group. The group id goes into Tag so that GroupsTreeView_AfterSelect
				// can read it back.
				foreach( PhonesDataSet.GROUPS_DATARow Temprow in Super.phonesDataSet.GROUPS_DATA)
				{
					if( (Temprow.User_Code == Super.CurrentUser.U_Code) || (Super.CurrentUser.U_Login_Name=="admin" ) )
					{
						RootNode = new TreeNode(Temprow.Group_Name);
						RootNode.Tag = Temprow.Group_Id;
						GroupsTreeView.Nodes.Add(RootNode);						
					}					
				}
				foreach( PhonesDataSet.TEMPLATES_DATARow Temprow in Super.phonesDataSet.TEMPLATES_DATA)
				{
					RootNode = new TreeNode(Temprow.Template_Name);
					RootNode.Tag = Temprow.Template_Code;
					TemplateTreeView.Nodes.Add(RootNode);
				}

				Super.FillSenderTable(helperDataSet.ORIGINATORS);

				if(helperDataSet.ORIGINATORS.Count>0)
				{
					cmbSender.SelectedIndex = 0;
				}		

				// The first load of the update page happens here. After that, timer1_Tick reloads
				// it on the interval set by DocumentCompleted.
				try
				{
					webBrowser1.Navigate(Super.Get_Update_URL());
				}
				catch{}			
			}
			catch(Exception Exp)
			{
				MessageBox.Show("Exception In EnglishForm.EnglishForm_Load: " + Exp.Message);
			}
		}

		/// <summary>
		/// Loads the selected group's phones into PhonesInCurrentGroup and highlights only that
		/// node. Any error, such as no selection, is ignored.
		/// </summary>
		private void GroupsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				TreeNode node = GroupsTreeView.SelectedNode;
				// Tag was stored as a short group id, so this unboxing cast needs exactly that
				// type.
				short GroupId = (short)node.Tag;		
				lblCurrentGroupName.Text = GroupsTreeView.SelectedNode.Text;
				Super.FillNumbersForGroup(helperDataSet.PhonesInCurrentGroup,GroupId);
				UpdateCountersForCurrentGroup();

				// Set Styles
				foreach(TreeNode nd in GroupsTreeView.Nodes)
				{
					nd.BackColor = Color.WhiteSmoke;
				}
				node.BackColor = Color.Silver;
				GroupsTreeView.SelectedNode = node;
				GroupsTreeView.Refresh();
				
				// Checks the deselect-all box after each group load.
				chkDeselectAll.Checked = true;
			}
			catch{}
		}

		/// <summary>
		/// Counts characters with CRLF folded to one character. A message up to 70 characters is 1
		/// unit; longer ones use 67 per unit, so 140 characters give ceil(140/67) = 3.
		/// </summary>
		private void txtArabicMessageBody_TextChanged(object sender, EventArgs e)
		{			
			String Message = txtArabicMessageBody.Text.Replace("\r\n","\n");
			lblCharacterCounter.Text=Message.Length.ToString();
			short nomOfUnits=1;
			if(Message.Length>70)
				nomOfUnits = (short)Math.Ceiling(Message.Length/67m);

			lblUnitsCounter.Text = nomOfUnits.ToString();
		}

		/// <summary>
		/// The English counterpart: up to 160 characters is 1 unit, then 153 per unit, so 161
		/// characters give 2 and 320 give ceil(320/153) = 3.
		/// </summary>
		private void txtEnglishMessageBody_TextChanged(object sender, EventArgs e)
		{
			String Message = txtEnglishMessageBody.Text.Replace("\r\n","\n");
			lblCharacterCounter.Text= Message.Length.ToString();

			int nomOfUnits=1;

			if(Message.Length>160)
				nomOfUnits = (int)Math.Ceiling(Message.Length/153m);		

			lblUnitsCounter.Text = nomOfUnits.ToString();
		}
	
		// Message Tabs Clicked	
		private void MessageBodyTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Tab 1 is the Arabic body. Switching tabs refreshes the counters and, depending on
			// the current layout name, sends Shift+Alt, the Windows keyboard-layout switch hotkey,
			// to change the input language.
			if(MessageBodyTab.SelectedIndex == 1)
			{
				txtArabicMessageBody_TextChanged(null,null);
				if(System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName == "US")
				{
					SendKeys.Send("+(%)");
				}
			}
			else
			{
				txtEnglishMessageBody_TextChanged(null,null);
				if(System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName != "US")
				{
					SendKeys.Send("+(%)");
				}			
			}
		}

		private void btnClearText_Click(object sender, EventArgs e)
		{
			if(MessageBodyTab.SelectedIndex == 1)
			{
				txtArabicMessageBody.Text = "";				
			}
			else
			{
				txtEnglishMessageBody.Text = "";
			}
		}

		/// <summary>
		/// When the form first appears, it sends the same layout toggle if the current layout is
		/// "US".
		/// </summary>
		private void EnglishForm_Shown(object sender, EventArgs e)
		{
			if(System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName == "US")
			{
				SendKeys.Send("+(%)");
			}		
		}

		#region Send Messages 

		/// <summary>
		/// Checks the sender, message body, pending numbers and prefix, then disables the editing
		/// controls and hands off to the Arabic or English send. Any exception is sent through
		/// UpdateInterface so that the controls come back on and the error is shown.
		/// </summary>
		private void btnSendMessages_Click(object sender, EventArgs e)
		{
			try
			{
				if(cmbSender.Items.Count < 1)
				{
					MessageBox.Show("Please Select The Sender Id First");					
					btnUpdateSender.Focus();
					return;
				}				

				if(MessageBodyTab.SelectedIndex == 1)
				{		// arabic

					if(txtArabicMessageBody.Text.Length<1)
					{
						MessageBox.Show("Please Write The Message Body First!");					
						txtArabicMessageBody.Focus();
						return;
					}			
				}				
				else
				{	// english
					if(txtEnglishMessageBody.Text.Length<1)
					{
						MessageBox.Show("Please Write The Message Body First!");					
						txtEnglishMessageBody.Focus();
						return;
					}
				}

				// Only rows with Sent = 0 are sent, ordered by Phone. A repeated send therefore
				// picks up just the numbers left over from the previous run.
				helperDataSet.CurrentNumbers.AcceptChanges();
				HelperDataSet.CurrentNumbersRow[] NotSentRows =  (HelperDataSet.CurrentNumbersRow[])helperDataSet.CurrentNumbers.Select("Sent = 0","Phone");
				if(NotSentRows == null || NotSentRows.Length<1)
				{
					MessageBox.Show("Please Add Number(s) first!");
					return;
				}
				if( chkAdvancedOption.Checked && txtStartWithText.Text.Trim().Length <1)
				{
					MessageBox.Show("Please type the prefix first!");
					txtStartWithText.Focus();
					return;
				}

				// English bodies, prefixes and recipient names must pass IsValidEnglishText. Names
				// are checked only when personalisation is on, because only then do they go into
				// the text.
				if(MessageBodyTab.SelectedIndex == 0)
				{
					//English
					if(!Super.IsValidEnglishText(txtEnglishMessageBody.Text))
					{
						MessageBox.Show("English message can't contain unicode letters!");
						txtEnglishMessageBody.Focus();
						return;
					}

					if(chkAdvancedOption.Checked)
					{
						if(!Super.IsValidEnglishText(txtStartWithText.Text))
						{
							MessageBox.Show("Prefix can't contain unicode letters!");
							txtStartWithText.Focus();
							return;
						}

						foreach(HelperDataSet.CurrentNumbersRow row in NotSentRows)
						{
							if(!Super.IsValidEnglishText(row.Name))
							{
								MessageBox.Show("The field Name can't contain unicode letters!");
								return;
							}
						}
						
					}					
					
				}

				DialogResult Choosed;
				if(chkAdvancedOption.Checked)
				{
					if(ShowAlertMesage)
					{
						Choosed = MessageBox.Show("You are about to send a personalized SMS \nMessage total char(s) depends on your \"prefix\" + \"receipient name\" + \"message body\"\nAre you sure you want to continue?","Warning", MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
						if(Choosed != DialogResult.Yes)
						{
							return;
						}	
					}					
					
					// Personalised sends cap the bulk size at index 1 or lower.
					if(cmbBulkSize.SelectedIndex >1)
					{
						cmbBulkSize.SelectedIndex = 1;
					}
				}
				// The one-time skip ends here, and any NeedConfirm left from a previous run is
				// cleared before the new send starts.
				ShowAlertMesage = true;
				NeedConfirm = false;

				txtSingleNumber.Text="965";				

				btnUnCheckAll.Enabled = false;
				btnSearch.Enabled = false;

				btnUpdateSender.Enabled = false;
				button1.Enabled = false;
				btnSaveAsGroup.Enabled = false;
				// Sorts the grid by phone so that its order matches the Phone-ordered rows being
				// sent.
				CurrentNumbersDataGridView.Sort(phoneDataGridViewTextBoxColumn1,ListSortDirection.Ascending);
				CurrentNumbersDataGridView.Enabled = false;
				btnLoadToCurrentNumbers.Enabled = false;
				cmbBulkSize.Enabled = false;
				// Super.BulkSize is read from the combo text, so each entry must parse as a short.
				Super.BulkSize = short.Parse(cmbBulkSize.Text);
				Super.Stop = false;
				btnSendSingleMessage.Enabled = false;				
				btnSendMessages.Enabled = false;
				btnGetBalance.Enabled = false;
				btnDeleteRecord.Enabled = false;
				button1.Enabled = false;
				btnLoadToCurrentNumbers.Enabled = false;
				btnDeleteAll.Enabled = false;
				SendingPictureBox.Visible = true;

				if(MessageBodyTab.SelectedIndex == 1)
				{
					SendArabicMessages();
				}
				else
				{
					SendEnglishMessages();
				}
			}
			catch(Exception Exp)
			{
				Success = false;
				er = "Exception In EnglishForm.btnSendMessages_Click: " + Exp.Message;
				UpdateInterface();
			}
		}

		/// <summary>
		/// Builds the Arabic send from the pending rows. One row goes through the single-message
		/// delegate; more rows go through the bulk delegate, with or without names. Each path
		/// registers the callback that matches its delegate.
		/// </summary>
		private void SendArabicMessages()
		{	
			try
			{				
				// The message type sent is the combo index plus one, so the first entry is type 1.
				short MessageType = (short)(cmbMessageType.SelectedIndex +1);
				_Body = txtArabicMessageBody.Text;
				_From = cmbSender.Text;
				_UserId = Super.CurrentUser.U_Code;
				_Msg_Type = MessageType;

				HelperDataSet.CurrentNumbersRow[] NotSentRows =  (HelperDataSet.CurrentNumbersRow[])helperDataSet.CurrentNumbers.Select("Sent = 0","Phone");
				if(NotSentRows == null || NotSentRows.Length<1)
				{
					UpdateInterface();
					return;
				}
				
				if(NotSentRows.Length == 1)
				{
					_To = new string[] {NotSentRows[0].Phone};					
					cb = new AsyncCallback(CallBack_s_ar);
					
					if(chkAdvancedOption.Checked)
					{
						// For one personalised message the prefix is given a trailing space and
						// the body a leading space, both in the text boxes themselves. With prefix
						// "Dear", name "Ali" and body "Hi", the result is "Dear  Ali  Hi", because
						// further spaces are added when joining.
						if( !txtStartWithText.Text.EndsWith(" ") && !txtStartWithText.Text.EndsWith("\t"))
						{
							txtStartWithText.Text = txtStartWithText.Text + " ";
						}
						if( !txtArabicMessageBody.Text.StartsWith(" ") && !txtArabicMessageBody.Text.StartsWith("\r\n") && !txtArabicMessageBody.Text.StartsWith("\n") && !txtArabicMessageBody.Text.StartsWith("\t")  )
						{
							txtArabicMessageBody.Text = " " + txtArabicMessageBody.Text;
						}

						_Body = txtStartWithText.Text + " " + NotSentRows[0].Name + " " + txtArabicMessageBody.Text;
					}

					smd_ar.BeginInvoke(_From ,  _To[0]  ,  _Body  , MessageType , out er ,  cb , null);
				}
				else
				{					
					// _To keeps the recipient list so that UpdateInterface can check how many
					// numbers were sent.
					_To = new string[NotSentRows.Length];
					for(int i = 0 ; i < _To.Length; i++)
					{
						_To[i] = NotSentRows[i].Phone;
					}

					// The bulk personalised path passes the names in the same order as _To, plus
					// the raw prefix and body. Super does the combining, and the spacing fix above
					// is not applied here.
					if( chkAdvancedOption.Checked )
					{	
						// With Parameters						
						cb = new AsyncCallback(CallBack_m_ar_P);
						string[] Names = new String[NotSentRows.Length];
						for(int i = 0 ; i<Names.Length ; i++)
						{
							Names[i] = NotSentRows[i].Name;
						}						
						mmd_ar_P.BeginInvoke(_From,_To,Names,txtStartWithText.Text,_Body ,  MessageType  ,  out NeedConfirm , out er , cb ,null );

					}
					else
					{						
						// No Parameter					
						cb = new AsyncCallback(CallBack_m_ar);					
						mmd_ar.BeginInvoke(_From,_To,_Body ,  MessageType  ,  out NeedConfirm , out er , cb ,null );
					}
				}				
			}
			catch{UpdateInterface();}			
		}

		/// <summary>
		/// Sends the body to the number typed in txtSingleNumber, trimmed, with no table lookup.
		/// Completion goes through CallBack_s_ar like the one-row batch case.
		/// </summary>
		private void SendSingleArabicMessage()
		{
			try
			{
				short MessageType = (short)(cmbMessageType.SelectedIndex +1);
				_Body = txtArabicMessageBody.Text;
				_From = cmbSender.Text;
				_UserId = Super.CurrentUser.U_Code;
				_Msg_Type = MessageType;
				_To = new string[] {txtSingleNumber.Text.Trim()};
				
				cb = new AsyncCallback(CallBack_s_ar);
				smd_ar.BeginInvoke(_From,  _To[0] , _Body , MessageType , out er , cb , null);
			}
			catch{UpdateInterface();}
		}

		/// <summary>
		/// The English counterpart of SendArabicMessages, with the same one-row versus bulk split
		/// and the same callback pairing.
		/// </summary>
		private void SendEnglishMessages()
		{	
			try
			{
				short MessageType = (short)(cmbMessageType.SelectedIndex +1);
				_Body = txtEnglishMessageBody.Text;
				_From = cmbSender.Text;
				_UserId = Super.CurrentUser.U_Code;
				_Msg_Type = MessageType;

				HelperDataSet.CurrentNumbersRow[] NotSentRows =  (HelperDataSet.CurrentNumbersRow[])helperDataSet.CurrentNumbers.Select("Sent = 0","Phone");
				if(NotSentRows == null || NotSentRows.Length<1)
				{
					UpdateInterface();
					return;
				}
				
				if(NotSentRows.Length == 1)
				{
					_To = new string[]{NotSentRows[0].Phone};					
					cb = new AsyncCallback(CallBack_s_en);

					if( chkAdvancedOption.Checked )
					{
						if( !txtStartWithText.Text.EndsWith(" ") && !txtStartWithText.Text.EndsWith("\t") )
						{
							txtStartWithText.Text += " ";
						}
						if( !txtEnglishMessageBody.Text.StartsWith(" ") && !txtEnglishMessageBody.Text.StartsWith("\r\n") && !txtEnglishMessageBody.Text.StartsWith("\n") && !txtEnglishMessageBody.Text.StartsWith("\t") )
						{
							txtEnglishMessageBody.Text = " " + txtEnglishMessageBody.Text;
						}						
						// Same joining as the Arabic path: with prefix "Hi", name "Sam" and body
						// "there", the result is "Hi  Sam  there".
						_Body = txtStartWithText.Text + " " + NotSentRows[0].Name + " " + txtEnglishMessageBody.Text;
					}					

					smd_en.BeginInvoke(_From ,  _To[0]  ,  _Body  , MessageType , out er ,  cb , null);
				}
				else
				{
					_To = new string[NotSentRows.Length];
					for(int i = 0 ; i < _To.Length; i++)
					{
						_To[i] = NotSentRows[i].Phone;
					}
					
					if( chkAdvancedOption.Checked )
					{	
						// With Parameters						
						string[] Names = new String[NotSentRows.Length];
						for(int i = 0 ; i<Names.Length ; i++)
						{
							Names[i] = NotSentRows[i].Name;
						}
						cb = new AsyncCallback(CallBack_m_en_P);						
						mmd_en_P.BeginInvoke(_From,_To,Names,txtStartWithText.Text,_Body ,  MessageType  ,  out NeedConfirm , out er , cb ,null );

					}
					else
					{						
						// No Parameter					
						cb = new AsyncCallback(CallBack_m_en);					
						mmd_en.BeginInvoke(_From,_To,_Body ,  MessageType  ,  out NeedConfirm , out er , cb ,null );
					}					
				}
			}
			catch{UpdateInterface();}

		}

		/// <summary>
		/// Sends the English body to the typed number and completes through CallBack_s_en.
		/// </summary>
		private void SendSingleEnglishMessage()
		{
			try
			{
				short MessageType = (short)(cmbMessageType.SelectedIndex +1);
				_Body = txtEnglishMessageBody.Text;
				_From = cmbSender.Text;
				_UserId = Super.CurrentUser.U_Code;
				_Msg_Type = MessageType;
				_To = new string[] {txtSingleNumber.Text.Trim()};				
				cb = new AsyncCallback(CallBack_s_en);
				smd_en.BeginInvoke(_From,  _To[0] , _Body , MessageType , out er , cb , null);
			}
			catch{UpdateInterface();}
		}
		#endregion

		#region Moving Phones In Phones Group To Current Numbers		

		/// <summary>
		/// Copies the checked phones of the current group into CurrentNumbers as unsent. A phone
		/// already in the table is skipped because FindByPhone finds it, so pressing twice adds no
		/// duplicates.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			try
			{	
				HelperDataSet.CurrentNumbersRow AddedRow;
				foreach( HelperDataSet.PhonesInCurrentGroupRow Temprow in helperDataSet.PhonesInCurrentGroup)
				{
					if(Temprow.Selected && helperDataSet.CurrentNumbers.FindByPhone(Temprow.Phone) == null )
					{
						AddedRow = helperDataSet.CurrentNumbers.NewCurrentNumbersRow();
						AddedRow.Name = Temprow.Name;
						AddedRow.Phone = Temprow.Phone;
						AddedRow.Sent = false;
						helperDataSet.CurrentNumbers.AddCurrentNumbersRow(AddedRow);
					}
				}
				// Switches to the current-numbers tab, sorts by the second column, and updates the
				// totals so that the new rows show at once.
				tabControl1.SelectedIndex = 0;
				CurrentNumbersDataGridView.Sort(CurrentNumbersDataGridView.Columns[1],ListSortDirection.Ascending);
				btnSendMessages.Focus();
				UpdateCountersForCurrentNumbers();
			}
			catch{}
		}
		#endregion

		#endregion
	}
}
