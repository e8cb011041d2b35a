/*
 * Drives several actions of the English form: it refreshes the interface after an import, opens
 * user management and online services, exports the message report grid or the current group grid
 * to an Excel workbook off the form's thread, forwards group context menu items to the matching
 * buttons, and starts a sent-messages search by number. Both exports share the ETE delegate field
 * and the ResultForExportToExcel string. The click handler starts the delegate with BeginInvoke,
 * and the worker builds the workbook on the form's thread through Invoke and saves it. The
 * callback then calls EndInvoke and marshals an interface update back, which re-enables the button
 * and shows the result text.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Reflection;

namespace SMSsender
{
	public partial class EnglishForm : System.Windows.Forms.Form
	{
		#region UpdateInterfaceForImportDataFromPreviousVersion
		/// <summary>
		/// Touches controls directly, so it has to run on the form's thread; it shows
		/// ResultForImportDelegate, hides the busy picture, re-enables the import button, rebuilds
		/// the group tree and resets the template editor.
		/// </summary>
		private void UpdateInterfaceForImportDataFromPreviousVersion()
		{
			try
			{
				MessageBox.Show(ResultForImportDelegate);
				ImportpictureBox.Visible = false;
				btnGetDataFromOtherSystem.Enabled = true;

				// Fill groups list
				GroupsTreeView.Nodes.Clear();
				TreeNode GroupTreeNode;
				// A row becomes a node only if its User_Code equals the current user's code, or if
				// the login name is exactly "admin", which lists every group; with user code 5,
				// only groups whose User_Code is 5 appear.
				foreach(PhonesDataSet.GROUPS_DATARow GroupRow in Super.phonesDataSet.GROUPS_DATA)
				{					
					if(
						GroupRow.User_Code == Super.CurrentUser.U_Code
						|| Super.CurrentUser.U_Login_Name == @"admin"
						)
					{
						GroupTreeNode = new TreeNode(GroupRow.Group_Name);
						// save the code in the tree node tag
						GroupTreeNode.Tag = GroupRow.Group_Id;
						GroupsTreeView.Nodes.Add(GroupTreeNode);
					}
				}

				// clear messages template
				TxtTemplateName.Text = "";
				chkTemplateHasInitial.Checked = false;
				txtTemplateInitial.Text = "";
				txtTemplateBody.Text = "";
				// Resets the language and type choices to their defaults along with the cleared
				// fields above.
				rdoTemplateIsArabic.Checked = true;
				rdoTemplateIsText.Checked = true;
				btnDeleteTemplate.Enabled = false;
				btnLoadTemplate.Enabled = false;				
				// Clears the template selection and sets every template node back to WhiteSmoke,
				// so no template appears highlighted after the reset.
				TemplateTreeView.SelectedNode = null;
				foreach(TreeNode TempNode in TemplateTreeView.Nodes)
				{
					TempNode.BackColor = Color.WhiteSmoke;
				}
				
				GroupsTreeView.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.UpdateInterfaceForImportDataFromPreviousVersion: " + ex.Message);
			}
		}
		#endregion UpdateInterfaceForImportDataFromPreviousVersion

		#region btnUserManagement_Click
		private void btnUserManagement_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ShowDialog is modal, so this handler blocks until the user management window
				// closes.
				UsersManagementForEnglishForm Form = new UsersManagementForEnglishForm();
				Form.ShowDialog();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Exception In EnglishForm.btnUserManagement_Click: " + ex.Message);
			}
		}
		#endregion btnUserManagement_Click

		#region btnOnlineServices_Click
		private void btnOnlineServices_Click(object sender, System.EventArgs e)
		{
			try
			{
				string URL = Super.Get_OnlineServices_URL();
				// A null URL is treated as no connection: the message is shown and the browser is
				// left where it was.
				if(URL == null)
				{
					MessageBox.Show("Please connect to the internet first!");
					return;
				}
				webBrowser2.Navigate(URL);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception in EnglishForm.btnOnlineServices_Click: " + ex.Message);
			}
		}
		#endregion btnOnlineServices_Click

		#region btnExportAsExcel_Click
		/// <summary>
		/// Signature shared by both exports: the target file name goes in, success comes back, and
		/// a message for the user comes through the out string.
		/// </summary>
		delegate bool ImportFromPreviousVersion(string FileName, out string er);
		private void btnExportAsExcel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Get file name from user
				SaveFileDialog fdlg = new SaveFileDialog();
				fdlg.CheckPathExists = true;
				fdlg.AddExtension = true;
				fdlg.ValidateNames = true;
				fdlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				fdlg.DefaultExt = ".xls";
				fdlg.Filter = "Microsoft Excel Workbook (*.xls)|*.xls";

				// Cancelling returns before any control changes, so nothing needs restoring.
				if( fdlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				// The busy picture and disabled button stay until UpdateInterfaceForExportToExcel
				// restores them, so this button cannot start a second export meanwhile.
				QueryMessagePictureBox.Visible = true;
				btnExportAsExcel.Enabled = false;

				ETE = new ImportFromPreviousVersion(ExportToExcel) ;
				// The out argument here only fills the signature; the worker's message reaches
				// ResultForExportToExcel through EndInvoke in the callback.
				ETE.BeginInvoke(fdlg.FileName, out ResultForExportToExcel, new AsyncCallback(CallBackForExportToExcel), ETE);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception in EnglishForm.btnExportAsExcel_Click: " + ex.Message);
			}
		}

		/// <summary>
		/// Runs on a pool thread; Save writes the file from that thread, and er is set on both
		/// success and failure, so the callback always has text to show.
		/// </summary>
		bool ExportToExcel(string FileName, out string er)
		{
			try
			{
				// The grid is read on the form's thread.
				CarlosAg.ExcelXmlWriter.Workbook book = (CarlosAg.ExcelXmlWriter.Workbook)this.Invoke(new Func<DataGridView, CarlosAg.ExcelXmlWriter.Workbook>(ExcelGenerator.Generate), MessagesReportDataGridView);
				book.Save(FileName);
				
				er = "Data exported successfully to file\n" + FileName;
				return true;
			}
			catch (Exception ex)
			{
				er = "Exception in EnglishForm.ExportToExcel: " + ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Runs on the thread that finished the delegate, not the form's thread, which is why the
		/// interface update goes through Invoke.
		/// </summary>
		void CallBackForExportToExcel(IAsyncResult ar)
		{
			try
			{
				// EndInvoke must be called with the same delegate that started the call, which
				// BeginInvoke handed over as the state, since the group export reuses ETE; it
				// returns the result text from ExportToExcel into ResultForExportToExcel before
				// the interface update reads it.
				((ImportFromPreviousVersion)ar.AsyncState).EndInvoke(out ResultForExportToExcel, ar);

				this.Invoke(new MethodInvoker(UpdateInterfaceForExportToExcel));				
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Exception In EnglishForm.CallBackForExportToExcel: " + Ex.Message );
			}
		}

		/// <summary>
		/// Runs on the form's thread and shows whatever text ExportToExcel left, success or
		/// exception.
		/// </summary>
		private void UpdateInterfaceForExportToExcel()
		{
			try
			{
				QueryMessagePictureBox.Visible = false;
				btnExportAsExcel.Enabled = true;
				MessageBox.Show(ResultForExportToExcel);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.UpdateInterfaceForExportToExcel: " + ex.Message);
			}
		}
		#endregion btnExportAsExcel_Click

		#region btnGroupExportAsExcel_Click
		private void btnGroupExportAsExcel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Get file name from user
				SaveFileDialog fdlg = new SaveFileDialog();
				fdlg.CheckPathExists = true;
				fdlg.AddExtension = true;
				fdlg.ValidateNames = true;
				fdlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				fdlg.DefaultExt = ".xls";
				fdlg.Filter = "Microsoft Excel Workbook (*.xls)|*.xls";
				// Offers the current group's name as the default file name; AddExtension appends
				// .xls if the user omits it.
				fdlg.FileName = lblCurrentGroupName.Text;

				if( fdlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				ExportGroupPictureBox.Visible = true;
				btnGroupExportAsExcel.Enabled = false;

				ETE = new ImportFromPreviousVersion(ExportGroupToExcel) ;
				// This reuses the same ETE field and result string as the message report export,
				// with a different target method and callback; the callback ends the call through
				// the delegate handed over as the state.
				ETE.BeginInvoke(fdlg.FileName, out ResultForExportToExcel, new AsyncCallback(CallBackForExportGroupToExcel), ETE);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception in EnglishForm.btnExportAsExcel_Click: " + ex.Message);
			}
		}
		#endregion btnGroupExportAsExcel_Click

		#region ExportGroupToExcel
		/// <summary>
		/// Same flow as ExportToExcel, but builds the workbook from CurrentGroupDataGridView and
		/// reports with different success text.
		/// </summary>
		bool ExportGroupToExcel(string FileName, out string er)
		{
			try
			{
				// The grid is read on the form's thread.
				CarlosAg.ExcelXmlWriter.Workbook book = (CarlosAg.ExcelXmlWriter.Workbook)this.Invoke(new Func<DataGridView, CarlosAg.ExcelXmlWriter.Workbook>(ExcelGenerator.Generate), CurrentGroupDataGridView);
				book.Save(FileName);
				
				er = "Data saved successfully to file\n" + FileName;
				return true;
			}
			catch (Exception ex)
			{
				er = "Exception in EnglishForm.ExportGroupToExcel: " + ex.Message;
				return false;
			}
		}
		#endregion ExportGroupToExcel

		#region CallBackForExportGroupToExcel
		/// <summary>
		/// Mirrors CallBackForExportToExcel but marshals the group update, so the group's busy
		/// picture and button are the ones restored.
		/// </summary>
		void CallBackForExportGroupToExcel(IAsyncResult ar)
		{
			try
			{
				((ImportFromPreviousVersion)ar.AsyncState).EndInvoke(out ResultForExportToExcel, ar);

				this.Invoke(new MethodInvoker(UpdateInterfaceForExportGroupToExcel));				
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Exception In EnglishForm.CallBackForExportGroupToExcel: " + Ex.Message );
			}
		}
		#endregion CallBackForExportGroupToExcel

		#region UpdateInterfaceForExportGroupToExcel
		/// <summary>
		/// Restores the group export controls and shows the result left by ExportGroupToExcel.
		/// </summary>
		private void UpdateInterfaceForExportGroupToExcel()
		{
			try
			{
				ExportGroupPictureBox.Visible = false;
				btnGroupExportAsExcel.Enabled = true;
				MessageBox.Show(ResultForExportToExcel);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.UpdateInterfaceForExportGroupToExcel: " + ex.Message);
			}
		}
		#endregion UpdateInterfaceForExportGroupToExcel	

		#region GroupsTreeView_NodeMouseClick
		private void GroupsTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				// Selecting on every click makes a right-clicked node the selected one, which a
				// TreeView does not do by itself.
				GroupsTreeView.SelectedNode = e.Node;
				if(e.Button == MouseButtons.Right)
				{
					// The one contextMenuStrip1 is attached to whichever node was right-clicked.
					e.Node.ContextMenuStrip = contextMenuStrip1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.GroupsTreeView_NodeMouseClick: " + ex.Message);
			}
		}
		#endregion GroupsTreeView_NodeMouseClick

		#region UpdateMenuItem_Click
		private void UpdateMenuItem_Click(object sender, System.EventArgs e)
		{
			// Menu items reuse the button handlers with null sender and arguments, so those
			// handlers must not rely on either.
			btnUpdateGroup_Click(null, null);
		}
		#endregion UpdateMenuItem_Click

		#region DeleteMenuItem_Click
		private void DeleteMenuItem_Click(object sender, System.EventArgs e)
		{
			btnDeleteGroup_Click(null, null);
		}
		#endregion DeleteMenuItem_Click

		#region AddMenuItem_Click
		private void AddMenuItem_Click(object sender, System.EventArgs e)
		{
			btnAddNewPhone_Click(null, null);
		}
		#endregion AddMenuItem_Click

		#region PasteMenuItem_Click
		private void PasteMenuItem_Click(object sender, System.EventArgs e)
		{
			btnPaste_Click(null, null);
		}
		#endregion PasteMenuItem_Click

		#region ImportMenuItem_Click
		private void ImportMenuItem_Click(object sender, System.EventArgs e)
		{
			btnImport_Click(null, null);
		}
		#endregion ImportMenuItem_Click

		#region btnShowSentMsgByNumber_Click
		private void btnShowSentMsgByNumber_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Empty or whitespace-only text returns without clearing the current results.
				if(txtSearchByNumber.Text.Trim().Length < 1)
				{
					return;
				}

				// Clear followed by AcceptChanges empties the table with no pending row states,
				// and the counter is refreshed before the fill starts.
				helperDataSet.SENT_MESSAGES.Clear();
				helperDataSet.SENT_MESSAGES.AcceptChanges();
				UpdateSentMessagesCounter();

				// Report type 3 marks the results as coming from the by-number search.
				PrintedReportType = 3;
				// The filter index and trimmed search text are copied into fields before the
				// worker starts, so the worker does not read the controls from another thread.
				SelectedIndexForcmbFilter = cmbFilter.SelectedIndex;
				TextFortxtSearchByNumber = txtSearchByNumber.Text.Trim();
				FillSentMessagspictureBox.Visible = true;
				btnGetSentMessages.Enabled = false;
				// The grid is hidden and unbound while the worker fills the table.
				MessagesReportDataGridView.Visible = false;
				MessagesReportDataGridView.DataSource = null;

				// Unlike the exports, no state object is passed, so the callback cannot reach this
				// delegate through AsyncState.
				new PingDelegate(FillSentMessagesTable_ByNumber).BeginInvoke(new AsyncCallback(CallBackForFillSentMessagesTable), null);
			}
			catch (Exception ex)
			{
				// Restores the busy picture, button and grid that were changed before the failure.
				FillSentMessagspictureBox.Visible = false;
				btnGetSentMessages.Enabled = true;
				MessagesReportDataGridView.Visible = true;

				MessageBox.Show("Exception In ArabicForm.btnGetSentMessages_Click: " + ex.Message);
			}
		}
		#endregion btnShowSentMsgByNumber_Click

		#region FillSentMessagesTable_ByNumber
		/// <summary>
		/// Runs on a pool thread; exceptions are caught and shown here, so the delegate returns
		/// normally to its callback.
		/// </summary>
		private void FillSentMessagesTable_ByNumber()
		{
			try
			{
				// The search text as the click trimmed it for the empty check above.
				Super.FillSentMessagesTable_ByNumber(helperDataSet.SENT_MESSAGES, TextFortxtSearchByNumber);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception In EnglishForm.FillSentMessagesTable_ByNumber: " + ex.Message);
			}
		}
		#endregion FillSentMessagesTable_ByNumber
	}
}
