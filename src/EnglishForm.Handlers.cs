/*
 * Handles the English form's user actions for sending SMS, managing phone groups, reporting sent
 * messages and changing account settings. Slow work (loading sent messages, fetching sender ids,
 * importing an older database) starts through a delegate's BeginInvoke, and the callback marshals
 * the UI update back with Invoke. While that work runs, the action buttons are disabled and a busy
 * picture is shown. Closing the form and resetting the Sent flags check those same controls. Phone
 * numbers pasted from the clipboard are normalized the same way for the quick-send list and for
 * saved groups, and each is added only once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Threading;

namespace SMSsender
{
    public partial class EnglishForm : System.Windows.Forms.Form
    {
        #region --Sent Messages--
        /// <summary>
        /// Validates the date range, clears the previous result, then loads SENT_MESSAGES on a
        /// thread-pool thread so the UI stays responsive. Equal From and To dates are allowed and
        /// mean a single day.
        /// </summary>
        private void btnGetSentMessages_Click(object sender, System.EventArgs e)
        {
            try
            {
                DateTime From = dtpFromDate.Value.Date;
                DateTime To = dtpToDate.Value.Date;
                if (To < From)
                {
                    MessageBox.Show("from date must be less than or equal to date");
                    return;
                }
                // AcceptChanges after Clear leaves the table with no pending row states before the
                // worker refills it.
                helperDataSet.SENT_MESSAGES.Clear();
                helperDataSet.SENT_MESSAGES.AcceptChanges();
                UpdateSentMessagesCounter();
                // Report type 2 tells btnPrint_Click to print the date-range subtitle for this
                // grid.
                PrintedReportType = 2;
                // The filter index is captured here on the UI thread so the worker reads a stored
                // field instead of the combo box.
                SelectedIndexForcmbFilter = cmbFilter.SelectedIndex;
                FillSentMessagspictureBox.Visible = true;
                btnGetSentMessages.Enabled = false;
                MessagesReportDataGridView.Visible = false;
                // The grid is unbound while the worker writes into SENT_MESSAGES, and is bound
                // again in UpdateInterfaceForFillSentMessagesTable.
                MessagesReportDataGridView.DataSource = null;
                // CallBackForFillSentMessagesTable runs when FillSentMessagesTable returns, on the
                // worker thread.
                new PingDelegate(this.FillSentMessagesTable).BeginInvoke(new AsyncCallback(CallBackForFillSentMessagesTable), null);
            }
            catch (Exception exc)
            {
                // Restores the controls hidden or disabled above when starting the load fails.
                FillSentMessagspictureBox.Visible = false;
                btnGetSentMessages.Enabled = true;
                MessagesReportDataGridView.Visible = true;
                MessageBox.Show("Exception In EnglishForm.btnGetSentMessages_Click: " + exc.Message);
            }
        }
        /// <summary>
        /// Body of the background load. The To date is moved forward one day, so a From and To of
        /// the same day are passed as that day's midnight and the next day's midnight, which covers
        /// the whole end day.
        /// </summary>
        private void FillSentMessagesTable()
        {
            try
            {
                DateTime From = dtpFromDate.Value.Date;
                DateTime To = dtpToDate.Value.Date;
                To = To.AddDays(1);
                Super.FillSentMessagesTable(helperDataSet.SENT_MESSAGES, From, To, SelectedIndexForcmbFilter);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception In EnglishForm.FillSentMessagesTable: " + exc.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread, so the UI update is marshalled to the form's thread with
        /// Invoke, which blocks until it finishes.
        /// </summary>
        private void CallBackForFillSentMessagesTable(IAsyncResult ar)
        {
            this.Invoke(new MethodInvoker(this.UpdateInterfaceForFillSentMessagesTable));
        }

        /// <summary>
        /// Shows the loaded rows and the updated totals, and gives back the button and grid that
        /// the click handler disabled. Errors here are ignored.
        /// </summary>
        private void UpdateInterfaceForFillSentMessagesTable()
        {
            try
            {
                UpdateSentMessagesCounter();
                FillSentMessagspictureBox.Visible = false;
                btnGetSentMessages.Enabled = true;
                MessagesReportDataGridView.Visible = true;
                MessagesReportDataGridView.DataSource = helperDataSet.SENT_MESSAGES;
            }
            catch { }
        }


        #endregion

        /// <summary>
        /// Checks, in order, the number, that sender ids were loaded, and the message body for the
        /// selected tab. Only then does it lock the sending controls and start the send. Each
        /// failed check focuses the control to correct.
        /// </summary>
        private void btnSendSingleMessage_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!Super.IsValidPhoneNumber(txtSingleNumber.Text))
                {
                    MessageBox.Show("Invalid mobile number! please click the sample below");
                    txtSingleNumber.Focus();
                    return;
                }
                if (cmbSender.Items.Count < 1)
                {
                    MessageBox.Show("Please click to refresh the sender id first!");
                    btnUpdateSender.Focus();
                    return;
                }
                // Tab index 1 is the Arabic body; any other tab is treated as English.
                if (MessageBodyTab.SelectedIndex == 1)
                {
                    if (txtArabicMessageBody.Text.Length < 1)
                    {
                        MessageBox.Show("Please type your message body first!");
                        txtArabicMessageBody.Focus();
                        return;
                    }
                }
                else
                {
                    if (txtEnglishMessageBody.Text.Length < 1)
                    {
                        MessageBox.Show("Please type your message body first!");
                        txtEnglishMessageBody.Focus();
                        return;
                    }
                    // The English body gets an extra check through Super.IsValidEnglishText before
                    // it is accepted.
                    if (!Super.IsValidEnglishText(txtEnglishMessageBody.Text))
                    {
                        MessageBox.Show("English message can't contain a unicode char(s)!");
                        txtEnglishMessageBody.Focus();
                        return;
                    }
                }

                // These four buttons and SendingPictureBox act as the busy state. FormClosing,
                // btnClose and the Sent-flag reset all look at them.
                btnUpdateSender.Enabled = false;
                btnSendSingleMessage.Enabled = false;
                btnSendMessages.Enabled = false;
                btnGetBalance.Enabled = false;
                SendingPictureBox.Visible = true;
                if (MessageBodyTab.SelectedIndex == 1)
                {
                    SendSingleArabicMessage();
                }
                else
                {  
                    SendSingleEnglishMessage();
                }
            }
            catch
            {
                // Gives back the controls if anything in validation or starting the send throws.
                UpdateInterface();
            }
        }


        /// <summary>
        /// The current password is checked against the stored value, and the new one must be at
        /// least 6 characters and match the confirmation. Only its hash is written to USERS_DATA.
        /// </summary>
        private void btnUpdatePassword_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!Super.CheckPassword(txtOldPassword.Text, Super.CurrentUser.U_Password))
                {
                    MessageBox.Show("Current password is invalid!");
                    txtOldPassword.Focus();
                    return;
                }
                if (txtNewPassword.Text.Length < 6)
                {
                    MessageBox.Show("Password must be more than or equal 6 char(s)!");
                    txtNewPassword.Focus();
                    return;
                }
                if (txtNewPassword.Text != txtConfirmPassword.Text)
                {
                    MessageBox.Show("Password is not the same!");
                    return;
                }
                Super.CurrentUser.U_Password = Super.HashPassword(txtNewPassword.Text);
                // The adapter update must come before AcceptChanges, because AcceptChanges marks
                // the modified row unchanged and the adapter would then send nothing.
                Super.UsersData_DA.Update(Super.phonesDataSet.USERS_DATA);
                Super.phonesDataSet.USERS_DATA.AcceptChanges();
                MessageBox.Show("your password has been updated successfully");
                txtOldPassword.Text = "";
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
            }
            catch (Exception exc)
            {
                // The user keeps the password that is stored.
                Super.phonesDataSet.USERS_DATA.RejectChanges();
                MessageBox.Show("Exception in EnglisgForm.btnUpdatePassword_Click: " + exc.Message);
            }
        }

        /// <summary>
        /// radioButton1 means the active interface flag is true and radioButton2 means false. If
        /// the choice already matches the stored flag, nothing is saved.
        /// </summary>
        private void btnUpdateInterface_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Super.CurrentUser.U_Active_Interface && radioButton1.Checked)
                    return;
                if (!Super.CurrentUser.U_Active_Interface && radioButton2.Checked)
                    return;
                Super.CurrentUser.U_Active_Interface = radioButton1.Checked;
                // The same order as the password update: save through the adapter first, then
                // AcceptChanges. The new interface applies only after a restart, as the message
                // says.
                Super.UsersData_DA.Update(Super.phonesDataSet.USERS_DATA);
                Super.phonesDataSet.USERS_DATA.AcceptChanges();
                MessageBox.Show("تم تحديث واجهة تطبيق المستخدم\n للعمل على واجهة التطبيق الجديدة قم بإغلاق البرنامج وتشغيله مرة ثانية\nUser interface has been updated. \nPlease restart the application");
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception In EnglishForm.btnUpdateInterface_Click: " + exc.Message);
            }
        }

        /// <summary>
        /// Pastes clipboard lines into the quick-send list (CurrentNumbers). Each line gives at
        /// most one normalized phone number and an optional name taken from the text before a tab.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                button1.Enabled = false;
                // Splitting on both '\r' and '\n' leaves empty entries between CRLF pairs; they
                // fail the digit match and are skipped.
                string[] LinesInClipboard = Clipboard.GetText().Split('\r', '\n');
                System.Text.RegularExpressions.Match MatchResult;
                HelperDataSet.CurrentNumbersRow NewRow;
                int start, TabPosition;
                string Phone, Name;
                // Counts only rows actually added, so the final message reports the added count
                // and not the number of lines.
                long Counter = 0;

                for (long t = 0; t < LinesInClipboard.Length; t++)
                {
                    try
                    {
                        Name = "NA";
                        // Takes the first run of 7 or more digits. In "Ali 99123456 x" that is
                        // "99123456"; a line with only shorter digit runs adds nothing.
                        MatchResult = System.Text.RegularExpressions.Regex.Match(LinesInClipboard[t], @"\d{7,}");
                        if (MatchResult.Success)
                        {
                            Phone = MatchResult.Value;
                            // Leading zeros are removed while more than 6 digits remain. For
                            // example, "0096599123456" becomes "96599123456".
                            while (Phone.Length > 6 && Phone.StartsWith("0"))
                                Phone = Phone.Substring(1);
                            // After stripping, only 7 to 16 digits are kept.
                            if (Phone.Length > 16 || Phone.Length < 7)
                                continue;
                            // A 7-digit number gets "9659" or "9656", depending on whether
                            // Super.IsZainNumber or Super.IsWataniyaNumber accepts it with "965"
                            // in front. Otherwise the line is dropped. For example, "9123456"
                            // becomes "96599123456" when the first check passes.
                            if (Phone.Length == 7)
                            {
                                if (Super.IsZainNumber("965" + Phone))
                                {
                                    Phone = "9659" + Phone;
                                }
                                else if (Super.IsWataniyaNumber("965" + Phone))
                                {
                                    Phone = "9656" + Phone;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // A number starting with 965 may have at most 11 digits.
                            if (Phone.StartsWith("965") && Phone.Length > 11)
                                continue;
                            // A 10-digit 965 number has its 7 local digits re-prefixed. For
                            // example, "9651234567" becomes "96591234567" or "96561234567", or is
                            // dropped if neither check accepts it.
                            if (Phone.StartsWith("965") && Phone.Length == 10)
                            {
                                if (Super.IsZainNumber(Phone))
                                {
                                    Phone = "9659" + Phone.Substring(3);
                                }
                                else if (Super.IsWataniyaNumber(Phone))
                                {
                                    Phone = "9656" + Phone.Substring(3);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // An 8-digit local number gets the 965 prefix, so "99123456" becomes
                            // "96599123456". Longer numbers with other prefixes are kept as they
                            // are.
                            if (Phone.Length == 8)
                                Phone = "965" + Phone;
                            // Numbers already in the list are skipped, so pasting the same text
                            // twice adds nothing the second time.
                            if (helperDataSet.CurrentNumbers.FindByPhone(Phone) != null)
                            {
                                continue;
                            }
                            // The name is the text before the first tab, used only when that tab
                            // comes before the number and not at position 0. For example,
                            // "Ali\t96599123456" gives "Ali".
                            start = LinesInClipboard[t].IndexOf(MatchResult.Value);
                            TabPosition = LinesInClipboard[t].IndexOf('\t');
                            if (TabPosition > 0 && TabPosition < start)
                            {
                                Name = LinesInClipboard[t].Substring(0, TabPosition).Trim();
                            }
                            // A blank or whitespace-only name becomes "NA".
                            if (Name.Length < 1)
                                Name = "NA";
                            NewRow = helperDataSet.CurrentNumbers.NewCurrentNumbersRow();
                            NewRow.Name = Name;
                            NewRow.Phone = Phone;
                            NewRow.Sent = false;
                            // New rows start with Sent false, so they count as not yet sent.
                            helperDataSet.CurrentNumbers.AddCurrentNumbersRow(NewRow);
                            Counter++;
                        }
                    }
                    catch { }
                }

                button1.Enabled = true;
                UpdateCountersForCurrentNumbers();
                if (Counter > 0)
                {
                    MessageBox.Show(Counter + " Record(s) pasted");
                }
                else
                {
                    MessageBox.Show("Invalid data structure!");
                }
            }
            catch
            {
                UpdateCountersForCurrentNumbers();
                MessageBox.Show("Invalid data structure!");
                button1.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the tooltip when the link is clicked; it shows on the next hover over the link.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            toolTip1.SetToolTip(linkLabel2, "To send to Kuwait : 965xxxxxxx" + "\n" +"UAE : 971xxxxxxxxx"+ "\n" +"K.S.A : 966xxxxxxx");
        }

        /// <summary>
        /// Pastes clipboard numbers into the group selected in the tree. The parsing and
        /// normalization are the same as button1_Click. Each new number is written both to
        /// PHONES_DATA for saving and to PhonesInCurrentGroup for the grid.
        /// </summary>
        private void btnPaste_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("Please select a group first!");
                    return;
                }
                // The group id comes from the node's Tag, which must hold a boxed short for this
                // cast to succeed.
                short id = (short)GroupsTreeView.SelectedNode.Tag;
                btnPaste.Enabled = false;
                string[] LinesInClipboard = Clipboard.GetText().Split('\r', '\n');
                System.Text.RegularExpressions.Match MatchResult;
                PhonesDataSet.PHONES_DATARow NewRow;
                HelperDataSet.PhonesInCurrentGroupRow NewRow2;
                int start, TabPosition;
                string Phone, Name;
                long Counter = 0;

                for (long t = 0; t < LinesInClipboard.Length; t++)
                {
                    try
                    {
                        Name = "NA";
                        MatchResult = System.Text.RegularExpressions.Regex.Match(LinesInClipboard[t], @"\d{7,}");
                        if (MatchResult.Success)
                        {
                            Phone = MatchResult.Value;
                            while (Phone.Length > 6 && Phone.StartsWith("0"))
                                Phone = Phone.Substring(1);
                            if (Phone.Length > 16 || Phone.Length < 7)
                                continue;
                            if (Phone.Length == 7)
                            {
                                if (Super.IsZainNumber("965" + Phone))
                                {
                                    Phone = "9659" + Phone;
                                }
                                else if (Super.IsWataniyaNumber("965" + Phone))
                                {
                                    Phone = "9656" + Phone;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            if (Phone.StartsWith("965") && Phone.Length > 11)
                                continue;
                            if (Phone.StartsWith("965") && Phone.Length == 10)
                            {
                                if (Super.IsZainNumber(Phone))
                                {
                                    Phone = "9659" + Phone.Substring(3);
                                }
                                else if (Super.IsWataniyaNumber(Phone))
                                {
                                    Phone = "9656" + Phone.Substring(3);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            if (Phone.Length == 8)
                                Phone = "965" + Phone;
                            // Duplicates are checked only against the numbers of the group
                            // currently shown.
                            if (helperDataSet.PhonesInCurrentGroup.FindByPhone(Phone) != null)
                            {
                                continue;
                            }
                            start = LinesInClipboard[t].IndexOf(MatchResult.Value);
                            TabPosition = LinesInClipboard[t].IndexOf('\t');
                            if (TabPosition > 0 && TabPosition < start)
                            {
                                Name = LinesInClipboard[t].Substring(0, TabPosition).Trim();
                            }
                            if (Name.Length < 1)
                                Name = "NA";
                            NewRow = Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
                            NewRow.Group_Id = id;
                            NewRow.Phone = Phone;
                            NewRow.Name = Name;
                            Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(NewRow);
                            NewRow2 = helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
                            NewRow2.Group_Id = id;
                            NewRow2.Phone = Phone;
                            NewRow2.Name = Name;
                            // Pasted numbers start selected, so they count as ready in the group
                            // counters.
                            NewRow2.Selected = true;
                            helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow(NewRow2);
                            Counter++;
                        }
                    }
                    catch { }
                }

                // PHONES_DATA serves only as a staging table for inserts. After the adapter saves
                // the new rows it is emptied. The grid keeps showing PhonesInCurrentGroup.
                Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
                Super.phonesDataSet.PHONES_DATA.Clear();
                Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                UpdateCountersForCurrentGroup();
                // The select-all box is checked only when every number in the group is selected,
                // by comparing the total and ready counter labels.
                chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
                if (Counter > 0)
                {
                    MessageBox.Show(Counter + " Record(s) pasted");
                }
                btnPaste.Enabled = true;
            }

            catch
            {
                MessageBox.Show("Invalid data structure!");
                btnPaste.Enabled = true;
            }
        }

        /// <summary>
        /// On focus, sends Shift+Alt (the standard Windows shortcut to switch the input language)
        /// when the current layout name is anything other than "US".
        /// </summary>
        private void txtFrom_Enter(object sender, System.EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName != "US")
                // Change to English
                SendKeys.Send("+(%)");
        }

        /// <summary>
        /// On focus, sends the same Shift+Alt shortcut when the current layout name is exactly
        /// "US".
        /// </summary>
        private void txtArabicMessageBody_Enter(object sender, System.EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName == "US")
                // Change to Arabic
                SendKeys.Send("+(%)");
        }

        /// <summary>
        /// The English body gets the same check as txtFrom_Enter.
        /// </summary>
        private void txtEnglishMessageBody_Enter(object sender, System.EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName != "US")
                // Change to English
                SendKeys.Send("+(%)");
        }

        /// <summary>
        /// Opens a help page in the default browser; failures to start it are ignored.
        /// </summary>
        private void linkLabel6_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sms-help.example/ar/help.aspx?key=4");
            }
            catch { }

        }


    
        /// <summary>
        /// Shows the row count and the sums of Msg_Parts and Msg_Cost over SENT_MESSAGES. If
        /// reading the rows throws, only the count label is blanked.
        /// </summary>
        private void UpdateSentMessagesCounter()
        {
            try
            {
                lblSentCounter.Text = helperDataSet.SENT_MESSAGES.Count.ToString();
                int Parts = 0;
                int Cost = 0;
                foreach (HelperDataSet.SENT_MESSAGESRow row in helperDataSet.SENT_MESSAGES)
                {
                    Parts += row.Msg_Parts;
                    Cost += row.Msg_Cost;
                }
                lblSentParts.Text = Parts.ToString();
                lblSentCost.Text = Cost.ToString();

            }
            catch
            {
                lblSentCounter.Text = "";
                return;
            }

        }

        /// <summary>
        /// Opens the import dialog for the selected group. When the user confirms, every row
        /// selected in the dialog that is not already in the current group is added, saved and
        /// shown, the same way btnPaste_Click adds rows.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("Please select a group first!");
                    return;
                }
                short id = (short)GroupsTreeView.SelectedNode.Tag;
                E_ImportForm importForm = new E_ImportForm();
                importForm.GroupId = id;
                DialogResult result = importForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    PhonesDataSet.PHONES_DATARow NewRow;
                    HelperDataSet.PhonesInCurrentGroupRow NewRow2;
                    int Counter = 0;
                    foreach (HelperDataSet.PhonesInCurrentGroupRow row in importForm.helperDataSet.PhonesInCurrentGroup)
                    {
                        // Skips rows the user left unselected and phones already shown for the
                        // group.
                        if (row.Selected && helperDataSet.PhonesInCurrentGroup.FindByPhone(row.Phone) == null)
                        {
                            NewRow = Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
                            NewRow.Group_Id = id;
                            NewRow.Phone = row.Phone;
                            NewRow.Name = row.Name;
                            Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(NewRow);
                            NewRow2 = helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
                            NewRow2.Group_Id = id;
                            NewRow2.Phone = row.Phone;
                            NewRow2.Name = row.Name;
                            NewRow2.Selected = true;
                            helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow(NewRow2);
                            Counter++;

                        }
                    }
                    // The same save-then-empty sequence as btnPaste_Click, so PHONES_DATA holds no
                    // rows afterwards.
                    Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
                    Super.phonesDataSet.PHONES_DATA.Clear();
                    Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                    UpdateCountersForCurrentGroup();
                    chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
                    if (Counter > 0)
                    {
                        MessageBox.Show(Counter + " Record(s) imported");
                    }

                }
                importForm.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Only sets the shared Super.Stop flag; the code that reads it decides when sending
        /// actually halts.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            Super.Stop = true;
        }

        /// <summary>
        /// Turning the option off also clears the text, so an old value is not left behind in the
        /// disabled box.
        /// </summary>
        private void chkAdvancedOption_CheckedChanged(object sender, System.EventArgs e)
        {
            txtStartWithText.Enabled = chkAdvancedOption.Checked;
            if (!chkAdvancedOption.Checked)
                txtStartWithText.Text = "";
        }

        /// <summary>
        /// Marks every quick-send number as not sent, unless a send is in progress. AcceptChanges
        /// clears the row states afterwards.
        /// </summary>
        private void linkLabel7_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (SendingPictureBox.Visible)
                return;
            foreach (HelperDataSet.CurrentNumbersRow row in helperDataSet.CurrentNumbers)
            {
                row.Sent = false;
            }
            helperDataSet.CurrentNumbers.AcceptChanges();
        }

        /// <summary>
        /// Uses the same layout check as txtArabicMessageBody_Enter.
        /// </summary>
        private void txtStartWithText_Enter(object sender, System.EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName == "US")
                // Change to Arabic
                SendKeys.Send("+(%)");
        }

        /// <summary>
        /// Locks the sending controls and starts the OD call with BeginInvoke.
        /// CallBack_GetOriginator is passed as the callback, which gets the result.
        /// </summary>
        private void btnUpdateSender_Click(object sender, System.EventArgs e)
        {
            try
            {
                btnUpdateSender.Enabled = false;
                btnSendSingleMessage.Enabled = false;
                btnSendMessages.Enabled = false;
                btnGetBalance.Enabled = false;
                SendingPictureBox.Visible = true;
                OriginatorsCb = new AsyncCallback(CallBack_GetOriginator);
                OD.BeginInvoke(out er, OriginatorsCb, null);
            }
            catch
            {
                UpdateInterfaceForGetOriginators();
            }
        }
        private void CallBack_GetOriginator(IAsyncResult ar)
        {
            try
            {
                // EndInvoke stores the result in GetOriginatorsMessage and fills er before the UI
                // update is marshalled to the form thread.
                GetOriginatorsMessage = OD.EndInvoke(out er, ar);
                this.Invoke(new MethodInvoker(this.UpdateInterfaceForGetOriginators));
            }
            catch { }
        }
        /// <summary>
        /// Unlocks the controls first, so they are given back on both success and failure. A null
        /// result shows the er text. Otherwise the ORIGINATORS table is refilled and the first
        /// sender is selected.
        /// </summary>
        private void UpdateInterfaceForGetOriginators()
        {
            btnUpdateSender.Enabled = true;
            btnSendSingleMessage.Enabled = true;
            btnSendMessages.Enabled = true;
            btnGetBalance.Enabled = true;
            SendingPictureBox.Visible = false;
            if (GetOriginatorsMessage == null)
            {
                MessageBox.Show("Fail To Get Senders" + "\n" + er, "Get Senders Error");
                return;
            }
            Super.FillSenderTable(helperDataSet.ORIGINATORS);
            if (helperDataSet.ORIGINATORS.Count > 0) cmbSender.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the bulk size from the combo text; any text that is not a valid short sets it to
        /// 20.
        /// </summary>
        private void cmbBulkSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Super.BulkSize = short.Parse(cmbBulkSize.Text);
            }
            catch
            {
                Super.BulkSize = 20;
            }
        }

        /// <summary>
        /// Closing is cancelled while either send button is disabled, which includes a sender-id
        /// refresh because that also disables them.
        /// </summary>
        private void EnglishForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!btnSendMessages.Enabled || !btnSendSingleMessage.Enabled)
            {
                e.Cancel = true;
                MessageBox.Show("Please wait to finish sending first!");
            }

        }

        /// <summary>
        /// The close and minimise buttons show image 0 while hovered and image 1 otherwise,
        /// including while pressed.
        /// </summary>
        private void btnClose_MouseHover(object sender, System.EventArgs e)
        {

            btnClose.ImageIndex = 0;
        }

        private void btnClose_MouseLeave(object sender, System.EventArgs e)
        {
            btnClose.ImageIndex = 1;
        }

        private void btnClose_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnClose.ImageIndex = 1;
        }

        private void btnMin_MouseLeave(object sender, System.EventArgs e)
        {
            btnMin.ImageIndex = 1;
        }

        private void btnMin_MouseEnter(object sender, System.EventArgs e)
        {
            btnMin.ImageIndex = 0;
        }

        private void btnMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnMin.ImageIndex = 1;
        }

        /// <summary>
        /// Applies the same busy check as FormClosing before closing.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            if (!btnSendMessages.Enabled || !btnSendSingleMessage.Enabled)
            {
                MessageBox.Show("Please wait to finish sending first!");
                return;
            }
            this.Close();
        }

        private void btnMin_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sms-help.example/ar/help.aspx?key=3");
            }
            catch { }
        }

        /// <summary>
        /// A left-button press in the top 35 pixels releases mouse capture and sends
        /// WM_NCLBUTTONDOWN with HT_CAPTION. Windows then treats the drag as a drag on a title bar
        /// and moves the form.
        /// </summary>
        private void EnglishForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Y > 35)
                return;
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void btnGroups_Help_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sms-help.example/ar/help.aspx?key=4");
            }
            catch { }
        }

        /// <summary>
        /// Replaces the group grid's rows with the numbers matching the trimmed search text; empty
        /// or whitespace-only text does nothing.
        /// </summary>
        private void btnSeachInGroups_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtSearchInGroups.Text.Trim().Length < 1)
                    return;
                Super.FillNumbersForSearch_Groups(helperDataSet.PhonesInCurrentGroup, txtSearchInGroups.Text.Trim());
                UpdateCountersForCurrentGroup();
                chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
                lblCurrentGroupName.Text = "Search result for " + txtSearchInGroups.Text.Trim();
                // Resets the colour of the top-level nodes and clears the selection, so paste and
                // import will require choosing a group again.
                foreach (TreeNode node in GroupsTreeView.Nodes)
                {
                    node.BackColor = Color.WhiteSmoke;
                }
                GroupsTreeView.SelectedNode = null;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception In EnglishForm.btnSeachInGroups_Click: " + exc.Message);
            }

        }

        /// <summary>
        /// Applies the select-all box's new state to every row shown, then recounts.
        /// </summary>
        private void chkDeselectAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                foreach (HelperDataSet.PhonesInCurrentGroupRow row in helperDataSet.PhonesInCurrentGroup)
                {
                    row.Selected = chkDeselectAll.Checked;
                }
                UpdateCountersForCurrentGroup();
            }
            catch { }

        }

        /// <summary>
        /// Shows the balance in red at 100 or less and in green above 100. Empty text is skipped,
        /// and text that fails to parse leaves the colour unchanged.
        /// </summary>
        private void lblCurrentBalance_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (lblCurrentBalance.Text == "")
                    return;
                decimal currentBalance = decimal.Parse(lblCurrentBalance.Text);
                if (currentBalance <= 100)
                {
                    lblCurrentBalance.ForeColor = Color.Red;
                }
                else
                {
                    lblCurrentBalance.ForeColor = Color.Green;
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs an endless loop, so it must be on its own thread. Every 20 seconds it checks the
        /// connection and pushes the result to the UI. A failed check or update is ignored so the
        /// loop keeps running.
        /// </summary>
        private void Ping()
        {
            try
            {
                MethodInvoker MIE = new MethodInvoker(this.UpdateInterfaceFromPingThread);
                while (true)
                {
                    try
                    {
                        // PingSuccess is a field shared with UpdateInterfaceFromPingThread. Invoke
                        // blocks until the UI thread has read it.
                        PingSuccess = Super.PingConnection();
                        this.Invoke(MIE);
                    }
                    catch { }
                    Thread.Sleep(20000);
                }
            }
            catch { }
        }



        /// <summary>
        /// Shows or hides the five connection indicators from the last check result.
        /// </summary>
        private void UpdateInterfaceFromPingThread()
        {
            try
            {
                PingImageforTab1.Visible = PingSuccess;
                PingImageforTab2.Visible = PingSuccess;
                PingImageforTab3.Visible = PingSuccess;
                PingImageforTab4.Visible = PingSuccess;
                PingImageforTab5.Visible = PingSuccess;
            }
            catch { }
        }

        /// <summary>
        /// Resets all Sent flags to false. This happens only when no send is running, at least one
        /// row is marked sent, and the user answers No to the prompt; any other answer leaves the
        /// flags as they are.
        /// </summary>
        private void btnUnCheckAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (SendingPictureBox.Visible)
                    return;
                // "Sent = 1" is a DataTable filter expression; the method returns early when no
                // row matches it.
                if (helperDataSet.CurrentNumbers.Select("Sent = 1").Length < 1)
                    return;
                DialogResult result = MessageBox.Show("You are about to change all records as not sent. Discard operation?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (result != DialogResult.No)
                    return;
                foreach (HelperDataSet.CurrentNumbersRow row in helperDataSet.CurrentNumbers)
                {
                    row.Sent = false;
                }
                UpdateCountersForCurrentNumbers();
            }
            catch { }
        }

        /// <summary>
        /// A click in column 2 toggles the selection of the row whose phone is in column 1, found
        /// by its phone number. Header clicks have row index -1 and are ignored.
        /// </summary>
        private void CurrentGroupDataGridView_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // selected / deselect

            try
            {
                if (e.ColumnIndex != 2)
                    return;
                if (e.RowIndex < 0)
                    return;
                string phone = (string)CurrentGroupDataGridView.Rows[e.RowIndex].Cells[1].Value;
                HelperDataSet.PhonesInCurrentGroupRow row = helperDataSet.PhonesInCurrentGroup.FindByPhone(phone);
                if (row == null)
                    return;
                row.Selected = !row.Selected;
                UpdateCountersForCurrentGroup();
                chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception In EnglishForm.CurrentGroupDataGridView_CellClick: " + exc.Message);
            }
        }

        private void chkTemplateHasInitial_CheckedChanged(object sender, System.EventArgs e)
        {
            txtTemplateInitial.Enabled = chkTemplateHasInitial.Checked;
            if (!chkTemplateHasInitial.Checked)
                txtTemplateInitial.Text = "";
        }

        /// <summary>
        /// Counts characters with each CRLF as one character and estimates message parts. Arabic
        /// fits 70 in one part and then takes 67 per part, so 140 characters gives ceil(140/67) =
        /// 3. English fits 160 in one part and then takes 153 per part, so 320 characters gives
        /// ceil(320/153) = 3.
        /// </summary>
        private void txtTemplateBody_TextChanged(object sender, System.EventArgs e)
        {
            string input = txtTemplateBody.Text.Replace("\r\n","\n");
            lblTemplateCharCounter.Text = input.Length.ToString();
            short parts = 1;
            if (rdoTemplateIsArabic.Checked)
            {

                if (input.Length > 70)
                    parts = (short)Math.Ceiling((decimal)input.Length / 67);
                lblTemplatePartCounter.Text = parts.ToString();
                return;
            }
            else
            {
                if (input.Length > 160)
                    parts = (short)Math.Ceiling((decimal)input.Length / 153);
                lblTemplatePartCounter.Text = parts.ToString();
            }

        }

        private void btnTemplateHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sms-help.example/ar/help.aspx?key=6");
            }
            catch { }
        }

        /// <summary>
        /// Prints the sent-messages grid with a subtitle chosen by PrintedReportType. Type 0 prints
        /// nothing, type 2 uses the date range and type 3 uses the searched number. Any other value
        /// keeps the "last 10 messages" subtitle.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (PrintedReportType == 0)
                {
                    return;
                }
                // Nothing is printed while a load is running or when the table is empty.
                if (FillSentMessagspictureBox.Visible)
                    return;
                if (helperDataSet.SENT_MESSAGES.Count < 1)
                {
                    return;
                }
                DGVPrinter PR = new DGVPrinter();
                PR.Title = "SMS Business Messaging Report";
                string SubTitle = "Report For The Last 10 Messages Sent" + ",    Printed At: "
                                + DateTime.Now.ToString() + ",    Printed By: " + Super.CurrentUser.U_Full_Name;
                if (PrintedReportType == 2)
                {
                    SubTitle = "Sent Messages From " + dtpFromDate.Value.ToShortDateString() + "    To "
                        + dtpToDate.Value.ToShortDateString() + " , Printed At: " + DateTime.Now.ToString()
                        + " Printed By: " + Super.CurrentUser.U_Full_Name;

                }
                if (PrintedReportType == 3)
                {
                    SubTitle = "Sent Messages To Numbers Containing " + TextFortxtSearchByNumber + ",    Printed At: "
                        + DateTime.Now.ToString() + ",    Printed By: " + Super.CurrentUser.U_Full_Name;
                }
                PR.SubTitle = SubTitle;
                // LineLimit with NoClip lets a long subtitle wrap onto further whole lines without
                // being cut off.
                PR.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PR.PageNumbers = true;
                PR.PageNumberInHeader = false;
                PR.PorportionalColumns = true;
                PR.HeaderCellAlignment = StringAlignment.Near;
                PR.Footer = "Northwind Apps Ltd. Tel:5550100 Fax:5550101";
                PR.FooterSpacing = 15;
                PR.PrintDataGridView(MessagesReportDataGridView);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        private void SentMessagesReportHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sms-help.example/ar/help.aspx?key=5");
            }
            catch { }
        }

        private void btnOptionsHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sms-help.example/ar/help.aspx?key=6");
            }
            catch { }
        }

        /// <summary>
        /// Imports an older database. The chosen file's name must end with "Phones.mdb", compared
        /// case-sensitively. The import runs through ifpv's BeginInvoke, and its text result comes
        /// back through ResultForImportDelegate.
        /// </summary>
        private void btnGetDataFromOtherSystem_Click(object sender, System.EventArgs e)
        {
            try
            {
                openFileDialog1.Title = "Import previous version database backup ";
                DialogResult openFileDialog1_result = openFileDialog1.ShowDialog();
                if (openFileDialog1_result != DialogResult.OK)
                    return;
                if (!openFileDialog1.FileName.EndsWith("Phones.mdb"))
                {
                    MessageBox.Show("Invalid database file name" + "\n" + "The default name is " + "\n" + "Phones.mdb");
                    return;
                }
                btnGetDataFromOtherSystem.Enabled = false;
                ImportpictureBox.Visible = true;
                ifpv.BeginInvoke(openFileDialog1.FileName, out ResultForImportDelegate, new AsyncCallback(CallBackForImportDataFromPreviousVersion), null);
            }
            catch (Exception exc)
            {
                // If starting fails, the error text takes the place of the import result, and the
                // UI update runs directly on this thread.
                ResultForImportDelegate = "Exception in EnglishForm.btnGetDataFromOtherSystem_Click: " + exc.Message;
                UpdateInterfaceForImportDataFromPreviousVersion();
            }
        }

        private void CallBackForImportDataFromPreviousVersion(IAsyncResult ar)
        {
            try
            {
                // EndInvoke fills ResultForImportDelegate before the UI update reads it on the
                // form thread.
                ifpv.EndInvoke(out ResultForImportDelegate, ar);
                this.Invoke(new MethodInvoker(this.UpdateInterfaceForImportDataFromPreviousVersion));
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception In EnglishForm.CallBackForImportDataFromPreviousVersion: " + exc.Message);
            }

        }

    }
}
