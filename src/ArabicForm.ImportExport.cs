/*
 * Handles the form's report printing, help links, import from a Phones.mdb file, Excel export of
 * two grids, and the search of sent messages by number. Each long step (the import, building and
 * saving a workbook, filling SENT_MESSAGES) is started with BeginInvoke on a delegate, so it runs
 * on a worker thread. Its completion callback calls EndInvoke to collect the out-string result
 * into a form field. It then uses Invoke to return to the form's thread, where an UpdateInterface
 * method hides the busy picture box, re-enables the button and shows that text. The group tree's
 * context menu items reuse the matching button handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;

namespace SMSsender
{
	public partial class ArabicForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Prints MessagesReportDataGridView through DGVPrinter, using a subtitle chosen by
        /// PrintedReportType and filled with the current user's full name and the print time.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Any failure, including one raised by the printer library, is caught and shown only
            // as its message.
            try
            {
                // Report types 1 to 3 are printed; 0 means no report has been loaded yet. Type 1
                // is set by the last 10 messages, type 2 uses the date range from the two pickers
                // in the subtitle, and type 3 the number searched for.
                if (PrintedReportType == 0) return;
                // The busy picture box is visible while a background fill of SENT_MESSAGES is
                // running, so printing is skipped until that fill is done.
                if (FillSentMessagspictureBox.Visible) return;
                // An empty SENT_MESSAGES table leaves nothing to print, so no page is produced.
                if (helperDataSet.SENT_MESSAGES.Count < 1) return;
                //**********************************************************************
                DGVPrinter Printer = new DGVPrinter();
                Printer.Title = "SMS Business Messaging Report";
                // The default subtitle names the last 10 messages; report types 2 and 3 replace it
                // below.
                String SubTitleText = "Report For The Last 10 Messages Sent,    Printed At: " + DateTime.Now.ToString() + ",    Printed By: " + Super.CurrentUser.U_Full_Name;
                if (PrintedReportType == 2) SubTitleText = "Sent Messages From " + dtpFromDate.Value.ToShortDateString() + "    To " + dtpToDate.Value.ToShortDateString() + " , Printed At: " + DateTime.Now.ToString() + " Printed By: " + Super.CurrentUser.U_Full_Name;
                if (PrintedReportType == 3) SubTitleText = "Sent Messages To Numbers Containing " + TextFortxtSearchByNumber + ",    Printed At: " + DateTime.Now.ToString() + ",    Printed By: " + Super.CurrentUser.U_Full_Name;
                Printer.SubTitle = SubTitleText;
                // LineLimit lays out only whole lines of the long subtitle, and NoClip lets text
                // that overhangs the layout box still show.
                Printer.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                Printer.PageNumbers = true;
                Printer.PageNumberInHeader = false;
                Printer.PorportionalColumns = true;
                Printer.HeaderCellAlignment = StringAlignment.Near;
                Printer.Footer = "Northwind Ltd. Tel:5550100 Fax:5550101";
                Printer.FooterSpacing = 15;
                Printer.PrintDataGridView(MessagesReportDataGridView);
                //**********************************************************************
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); 
            }
        }

		/// <summary>
		/// Opens the sent messages report help page through the shell; any failure to start it is
		/// ignored without a message.
		/// </summary>
		private void SentMessagesReportHelp_Click(object sender, System.EventArgs e)
		{
            // لعرض ملف مساعدة الآن
            try
            {
                System.Diagnostics.Process.Start("http://help.example/ar/help.aspx?key=5");
            }
            catch { }
		}

		/// <summary>
		/// Works like the report help handler with a different key, and a failure is likewise
		/// ignored.
		/// </summary>
		private void btnOptionsHelp_Click(object sender, System.EventArgs e)
		{
            // لعرض ملف مساعدة الآن
            try
            {
                System.Diagnostics.Process.Start("http://help.example/ar/help.aspx?key=6");
            }
            catch { }
		}

        //**********************************************************************
        // Import Stored Numbers From Previous Versions - Begin
        private void btnGetDataFromOtherSystem_Click(object sender, EventArgs e)
        {
            // Asks for the Phones.mdb data file of an earlier install and starts the import on a
            // worker thread through ifpv; UpdateInterfaceForImportDataFromPreviousVersion later
            // shows the result and restores the controls.
            try
            {
                openFileDialog1.Title = "إستيراد كافة المجموعات من إصدارات سابقة للبرنامج";
                DialogResult Res = openFileDialog1.ShowDialog();
                if (Res != DialogResult.OK) { return; }
                // Only the end of the chosen path is checked, and the check is case-sensitive:
                // OldPhones.mdb passes, while phones.mdb is rejected with a message naming the
                // expected file.
                if (!openFileDialog1.FileName.EndsWith("Phones.mdb"))
                {
                    MessageBox.Show("اسم ملف البيانات غير صحيح\nاسم الملف الصحيح هو \nPhones.mdb");
                    return;
                }
                // The button stays disabled until the import result is shown, so a second import
                // cannot be started over a running one.
                btnGetDataFromOtherSystem.Enabled = false;
                ImportpictureBox.Visible = true;
                // The out argument given to BeginInvoke is not filled at this point. The result
                // string reaches ResultForImportDelegate only when the callback calls EndInvoke on
                // the same ifpv field, since no async state is passed.
                ifpv.BeginInvoke(openFileDialog1.FileName, out ResultForImportDelegate, new AsyncCallback(CallBackForImportDataFromPreviousVersion), null);
            }
            catch (Exception ee)
            {
                // A failure before the import starts puts its error text in place of the import
                // result. The same interface update then runs directly, which shows the text,
                // hides the busy picture and re-enables the button.
                ResultForImportDelegate = "Exception in ArabicForm.btnGetDataFromOtherSystem_Click: " + ee.Message;
                UpdateInterfaceForImportDataFromPreviousVersion();
            }
        }

        /// <summary>
        /// Runs on the worker thread once the import ends; the control updates are moved to the
        /// form's thread with Invoke.
        /// </summary>
        private void CallBackForImportDataFromPreviousVersion(IAsyncResult ar)
        {
            try
            {
                // EndInvoke writes the import's message into ResultForImportDelegate, and it
                // rethrows any exception that escaped the import method, which lands in the catch
                // below.
                ifpv.EndInvoke(out ResultForImportDelegate, ar);
                this.Invoke(new MethodInvoker(UpdateInterfaceForImportDataFromPreviousVersion));
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In Arabic Form.CallBackForImportDataFromPreviousVersion: " + ee.Message);
            }
        }

        /// <summary>
        /// Runs on the form's thread after an import. It shows the result, restores the button, and
        /// rebuilds the group tree from Super.phonesDataSet so that imported groups are listed.
        /// </summary>
        private void UpdateInterfaceForImportDataFromPreviousVersion()
        {
            try
            {
                MessageBox.Show(ResultForImportDelegate);
                ImportpictureBox.Visible = false;
                btnGetDataFromOtherSystem.Enabled = true;
                // The tree is cleared first so that the groups already listed are not added a
                // second time by the rebuild.
                GroupsTreeView.Nodes.Clear();

                //**********************************************************************
                //Refill the group tree
                TreeNode NewNode;
                foreach (PhonesDataSet.GROUPS_DATARow rowGROUPS_DATA in Super.phonesDataSet.GROUPS_DATA)
                {
                    // A group is listed when its User_Code matches the current user's U_Code; the
                    // login name admin sees every group. Each node carries its Group_Id in Tag.
                    if (Super.CurrentUser.U_Code == rowGROUPS_DATA.User_Code || Super.CurrentUser.U_Login_Name == "admin")
                    {
                        NewNode = new TreeNode(rowGROUPS_DATA.Group_Name);
                        NewNode.Tag = rowGROUPS_DATA.Group_Id;
                        GroupsTreeView.Nodes.Add(NewNode);
                    }
                }
                //**********************************************************************
                //Refill the templates tree    
                TxtTemplateName.Text = String.Empty;
                // The template editor is reset to empty text and default options, with its delete
                // and load buttons disabled, because no template stays selected after the refresh.
                chkTemplateHasInitial.Checked = false;
                txtTemplateInitial.Text = String.Empty;
                txtTemplateBody.Text = String.Empty;
                rdoTemplateIsArabic.Checked = true;
                rdoTemplateIsText.Checked = true;
                btnDeleteTemplate.Enabled = false;
                btnLoadTemplate.Enabled = false;
                // With the selection cleared, every template node goes back to the WhiteSmoke
                // background, so no node stays marked.
                TemplateTreeView.SelectedNode = null;
                foreach (TreeNode TheNode in TemplateTreeView.Nodes)
                {
                    TheNode.BackColor = Color.WhiteSmoke;
                }
                GroupsTreeView.Refresh();
                //**********************************************************************
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In Arabic Form.UpdateInterfaceForImportDataFromPreviousVersion: " + ee.Message);
            }
        }
        // Import Stored Numbers From Previous Versions - End
        //**********************************************************************

        private void btnUserManagement_Click(object sender, EventArgs e)
        {
            try
            {
                // The user management dialog is modal, so this handler waits until it closes.
                UsersManagementForArabicForm fm = new UsersManagementForArabicForm();
                fm.ShowDialog();
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In ArabicForm.btnUserManagement_Click: " + ee.Message);
            }
        }

        private void btnOnlineServices_Click(object sender, EventArgs e)
        {
            try
            {
                // A null URL is treated as having no connection: a message is shown and the
                // browser is not navigated.
                String URL = Super.Get_OnlineServices_URL();
                if (URL == null) { MessageBox.Show("تأكد من اتصال جهازك بالانترنت أولا"); return; }
                // The page opens inside the form's own webBrowser2 control.
                webBrowser2.Navigate(URL);
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception in ArabicForm.btnOnlineServices_Click: " + ee.Message);
                return;
            }
        }

        //**********************************************************************
        // Export Sent Messages Report as Excel BEGIN

        private void btnExportAsExcel_Click(object sender, EventArgs e)
        {
            // Asks where to save the sent messages report and starts ExportToExcel on a worker
            // thread. The busy picture and disabled button stay until
            // UpdateInterfaceForExportToExcel runs.
            try
            {
                SaveFileDialog fdlg = new SaveFileDialog();
                fdlg.CheckPathExists = true;
                // AddExtension with DefaultExt means that a name typed as report is saved as
                // report.xls.
                fdlg.AddExtension = true;
                fdlg.ValidateNames = true;
                fdlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fdlg.DefaultExt = ".xls";
                fdlg.Filter = "Microsoft Excel Workbook (*.xls)|*.xls";
                // Cancelling the dialog returns before the busy picture or the button are touched.
                if (fdlg.ShowDialog(this) != DialogResult.OK) { return; }
                QueryMessagePictureBox.Visible = true;
                btnExportAsExcel.Enabled = false;
                // ETE is shared by both Excel exports, so each call hands its own delegate to its
                // callback, which calls EndInvoke on it.
                ETE = new ImportFromPreviousVersion(ExportToExcel);
                ETE.BeginInvoke(fdlg.FileName, out ResultForExportToExcel, new AsyncCallback(CallBackForExportToExcel), ETE);
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception in ArabicForm.btnExportAsExcel_Click: " + ee.Message);
            }
        }

        /// <summary>
        /// Runs on a worker thread; MessagesReportDataGridView is read on the form's thread. The
        /// message returned through er becomes the text of the completion dialog.
        /// </summary>
        private Boolean ExportToExcel(String FileName, out String er)
        {
            try
            {
                // ExcelGenerator.Generate reads the grid, so it runs on the form's thread through
                // Invoke. The worker blocks until the workbook is built, and only the save to disk
                // stays on the worker.
                Workbook wb = (Workbook)this.Invoke(new Func<DataGridView, Workbook>(ExcelGenerator.Generate), MessagesReportDataGridView);
                wb.Save(FileName);
                er = "تم تصدير البيانات بنجاح إلى الملف\n" + FileName;
                return true;
            }
            catch (Exception ee)
            {
                // Errors come back as text rather than being thrown, so EndInvoke in the callback
                // does not rethrow them and the user always gets a message.
                er = "Exception in ArabicForm.ExportToExcel: " + ee.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs on the worker thread: it ends the delegate carried in AsyncState, then moves to the
        /// form's thread to update the controls.
        /// </summary>
        private void CallBackForExportToExcel(IAsyncResult ar)
        {
            try
            {
                ((ImportFromPreviousVersion)ar.AsyncState).EndInvoke(out ResultForExportToExcel, ar);
                this.Invoke(new MethodInvoker(UpdateInterfaceForExportToExcel));
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In ArabicForm.CallBackForExportToExcel: " + ee.Message);
            }
        }

        /// <summary>
        /// The busy picture and button are restored before the modal result dialog opens.
        /// </summary>
        private void UpdateInterfaceForExportToExcel()
        {
            try
            {
                QueryMessagePictureBox.Visible = false;
                btnExportAsExcel.Enabled = true;
                MessageBox.Show(ResultForExportToExcel);
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In ArabicForm.UpdateInterfaceForExportToExcel: " + ee.Message);
            }
        }

        // Export Sent Messages Report as Excel END
        //**********************************************************************

        //**********************************************************************
        // Export Current Group as Excel BEGIN

        private void btnGroupExportAsExcel_Click(object sender, EventArgs e)
        {
            // Follows the same flow as the report export, but for CurrentGroupDataGridView. The
            // dialog proposes the current group's name as the file name, so a group shown as
            // Clients is offered as Clients.xls.
            try
            {
                SaveFileDialog fdlg = new SaveFileDialog();
                fdlg.CheckPathExists = true;
                fdlg.AddExtension = true;
                fdlg.ValidateNames = true;
                fdlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fdlg.DefaultExt = ".xls";
                fdlg.Filter = "Microsoft Excel Workbook (*.xls)|*.xls";
                fdlg.FileName = lblCurrentGroupName.Text;
                if (fdlg.ShowDialog(this) != DialogResult.OK) { return; }
                ExportGroupPictureBox.Visible = true;
                btnGroupExportAsExcel.Enabled = false;
                ETE = new ImportFromPreviousVersion(ExportGroupToExcel);
                // The group export reuses the same ETE field and result field as the report
                // export.
                ETE.BeginInvoke(fdlg.FileName, out ResultForExportToExcel, new AsyncCallback(CallBackForExportGroupToExcel), ETE);
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception in ArabicForm.btnExportAsExcel_Click: " + ee.Message);
            }
        }

        private Boolean ExportGroupToExcel(String FileName, out String er)
        {
            try
            {
                // The group grid is read on the form's thread through Invoke, for the same reason
                // as in ExportToExcel.
                Workbook wb = (Workbook)this.Invoke(new Func<DataGridView, Workbook>(ExcelGenerator.Generate), CurrentGroupDataGridView);
                wb.Save(FileName);
                er = "تم حفظ البيانات بنجاح في الملف\n" + FileName;
                return true;
            }
            catch (Exception ee)
            {
                er = "Exception in ArabicForm.ExportGroupToExcel: " + ee.Message;
                return false;
            }
        }

        /// <summary>
        /// Completion callback for the group export; it differs from the report callback only in
        /// the interface update it invokes.
        /// </summary>
        private void CallBackForExportGroupToExcel(IAsyncResult ar)
        {
            try
            {
                ((ImportFromPreviousVersion)ar.AsyncState).EndInvoke(out ResultForExportToExcel, ar);
                this.Invoke(new MethodInvoker(UpdateInterfaceForExportGroupToExcel));
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In ArabicForm.CallBackForExportGroupToExcel: " + ee.Message);
            }
        }

        /// <summary>
        /// Restores the group export's own busy picture and button, then shows the saved-file or
        /// error message.
        /// </summary>
        private void UpdateInterfaceForExportGroupToExcel()
        {
            try
            {
                ExportGroupPictureBox.Visible = false;
                btnGroupExportAsExcel.Enabled = true;
                MessageBox.Show(ResultForExportToExcel);
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In ArabicForm.UpdateInterfaceForExportGroupToExcel: " + ee.Message);
            }
        }

        // Export Current Group as Excel END
        //**********************************************************************

        private void GroupsTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The clicked node is selected for any mouse button, because a TreeView does not
                // move its selection on a right click by default.
                GroupsTreeView.SelectedNode = e.Node;
                if (e.Button == MouseButtons.Right)
                {
                    // Attaching contextMenuStrip1 to the node on a right click makes the TreeView
                    // show that menu for the node.
                    e.Node.ContextMenuStrip = contextMenuStrip1;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception In ArabicForm.GroupsTreeView_NodeMouseClick: " + ee.Message);
            }
        }

        /// <summary>
        /// The menu items call the button handlers with null sender and arguments, so those
        /// handlers must not depend on either.
        /// </summary>
        private void UpdateMenuItem_Click(object sender, EventArgs e)
        {
            btnUpdateGroup_Click(null, null);
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            btnDeleteGroup_Click(null, null);
        }

        private void AddMenuItem_Click(object sender, EventArgs e)
        {
            btnAddNewPhone_Click(null, null);
        }

        private void PasteMenuItem_Click(object sender, EventArgs e)
        {
            btnPaste_Click(null, null);
        }

        private void ImportMenuItem_Click(object sender, EventArgs e)
        {
            btnImport_Click(null, null);
        }

        private void btnShowSentMsgByNumber_Click(object sender, EventArgs e)
        {
            try
            {
                // Text that is only whitespace counts as empty, so a search for two spaces does
                // nothing.
                if (txtSearchByNumber.Text.Trim().Length < 1) { return; }
                // Old rows are cleared and committed before the counter is refreshed, so the
                // counter is computed from an empty table while the search runs.
                helperDataSet.SENT_MESSAGES.Clear();
                helperDataSet.SENT_MESSAGES.AcceptChanges();
                UpdateSentMessagesCounter();
                // Type 3 marks the data as a search by number, which prints the number in its
                // subtitle.
                PrintedReportType = 3;
                SelectedIndexForcmbFilter = cmbFilter.SelectedIndex;
                // The trimmed text is copied into a field, and the worker uses this copy instead
                // of reading the text box.
                TextFortxtSearchByNumber = txtSearchByNumber.Text.Trim();
                FillSentMessagspictureBox.Visible = true;
                btnGetSentMessages.Enabled = false;
                MessagesReportDataGridView.Visible = false;
                // The grid is hidden and unbound while the worker writes to SENT_MESSAGES, so it
                // is not drawn from a table that is changing on another thread.
                MessagesReportDataGridView.DataSource = null;
                new PingDelegate(FillSentMessagesTable_ByNumber).BeginInvoke(new AsyncCallback(CallBackForFillSentMessagesTable), null);
            }
            catch (Exception ee)
            {
                // If starting the search fails, the busy picture, button and grid are restored
                // here, because the completion callback will not run.
                FillSentMessagspictureBox.Visible = false;
                btnGetSentMessages.Enabled = true;
                MessagesReportDataGridView.Visible = true;
                MessageBox.Show("Exception In ArabicForm.btnGetSentMessages_Click: " + ee.Message);
            }
        }

        /// <summary>
        /// Runs on a worker thread. A failed search is shown, leaves the table empty and still
        /// reaches the completion callback.
        /// </summary>
        private void FillSentMessagesTable_ByNumber()
        {
            try
            {
                // The trimmed search text as it was at the click.
                Super.FillSentMessagesTable_ByNumber(helperDataSet.SENT_MESSAGES, TextFortxtSearchByNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception In ArabicForm.FillSentMessagesTable_ByNumber: " + ex.Message);
            }
        }

        //************************************************************************************
        private delegate Boolean ImportFromPreviousVersion(String FileName, out String er);

    }
}
