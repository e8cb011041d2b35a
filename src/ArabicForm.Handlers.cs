/*
 * Event handlers for the Arabic main form of an SMS sending client. They validate user input,
 * normalise phone numbers pasted from the clipboard or imported through E_ImportForm, and save new
 * numbers through the Super data adapters. Slow service calls run on delegate threads started with
 * BeginInvoke; their callbacks marshal back with Invoke so that only the UI thread touches
 * controls and bound grids. A long-running ping loop updates the connection icons. Disabled send
 * buttons act as the shared 'busy' marker: closing the form checks them.
 */
#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Web;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data;
using System.Management;
using CarlosAg.ExcelXmlWriter;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
#endregion

namespace SMSsender
{
	/// <summary>
	/// Summary description for ArabicForm.
	/// </summary>
	public partial class ArabicForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Starts an asynchronous status query for the one selected row of the sent-messages grid.
        /// The call runs on the qmd delegate's thread and reports through CallBack_QueryMessage.
        /// The button stays disabled and the progress picture stays visible until that callback
        /// path restores them.
        /// </summary>
        private void btnQueryMessage_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 MsgSerial;
                string MessageId;
                // With no sent messages loaded there is nothing to query, so this returns silently
                // without a prompt.
                if (helperDataSet.SENT_MESSAGES.Count <1 )
                {
                    return ;
                }
                if (MessagesReportDataGridView.SelectedRows == null)
                {
                    MessageBox.Show("حدد الرسالة المرادالاستعلام عنها") ;
                    return;
                }
                // Asking for exactly one row keeps SelectedRows[0] below pointing at the message
                // the user meant; zero or several selected rows get the same prompt.
                if (MessagesReportDataGridView.SelectedRows.Count != 1)
                {
                    MessageBox.Show("حدد الرسالة المرادالاستعلام عنها");
                    return;
                }
                // Cell 4 must hold the Msg_Serial boxed as Int32, or the cast throws. It is used
                // to look up the Msg_Id the service needs. If FindByMsg_Serial returns null, the
                // next line throws, and the catch below restores the interface.
                MsgSerial = (Int32)MessagesReportDataGridView.SelectedRows[0].Cells[4].Value;
                MessageId = helperDataSet.SENT_MESSAGES.FindByMsg_Serial(MsgSerial).Msg_Id;
                btnQueryMessage.Enabled = false;
                this.QueryMessagePictureBox.Visible = true;
                this.lblMessageStatus.Text = "";
                this.QueryMegCb = new AsyncCallback(CallBack_QueryMessage);
                // er is a form field passed as the out argument, so the query's error text is
                // available to the callback that finishes the call.
                this.qmd.BeginInvoke(MessageId,out er , QueryMegCb, null);
            }

            catch 
            {
                // Any failure before or during BeginInvoke re-enables the button and hides the
                // progress picture through the same routine the callback path uses.
                UpdateInterfaceForQueryMessage();
            }
           
        }

        /// <summary>
        /// Opens the help page in the default browser. Failures such as no registered browser are
        /// ignored.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://help.example/ar/help.aspx?key=3") ;
            }
            catch { }
        }

        /// <summary>
        /// Reloads the sent-messages report for the chosen date range on a background thread. The
        /// flow is this click, then FillSentMessagesTable on a delegate thread, then
        /// CallBackForFillSentMessagesTable, then UpdateInterfaceForFillSentMessagesTable on the UI
        /// thread.
        /// </summary>
        private void btnGetSentMessages_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime fromD = this.dtpFromDate.Value.Date;
                DateTime toD = this.dtpToDate.Value.Date;
                
                // Dates are compared without time of day, so a range of one day is allowed. For
                // example, from 5 to 5 passes and from 6 to 5 is rejected.
                if (toD < fromD)
                {
                    MessageBox.Show("يجب ان يكون تاريخ بداية الفترة اقل من او يساوي نهايتها");
                    return;
                }
                // Clearing and accepting changes empties the table without leaving pending
                // deletions, so the counters just below show zero while the reload runs.
                helperDataSet.SENT_MESSAGES.Clear();
                helperDataSet.SENT_MESSAGES.AcceptChanges();
                UpdateSentMessagesCounter();
                PrintedReportType = 2;
                // The filter index is read here on the UI thread and stored in a field, and the
                // worker thread reads the field instead of the combo box.
                SelectedIndexForcmbFilter = this.cmbFilter.SelectedIndex;
                FillSentMessagspictureBox.Visible = true;
                btnGetSentMessages.Enabled = false;
                MessagesReportDataGridView.Visible = false;
                // The grid is unbound before the worker fills the table, so the table's change
                // events during the fill do not reach the grid from a non-UI thread. It is rebound
                // in UpdateInterfaceForFillSentMessagesTable.
                MessagesReportDataGridView.DataSource = null;
                // BeginInvoke on the PingDelegate runs FillSentMessagesTable on a thread-pool
                // thread and calls CallBackForFillSentMessagesTable when it ends. EndInvoke is not
                // called there.
                new PingDelegate(FillSentMessagesTable).BeginInvoke(new AsyncCallback(CallBackForFillSentMessagesTable), null) ;

            }

            catch (Exception ex)
            {
                // This undoes the busy state set above, because on this path no callback will run.
                FillSentMessagspictureBox.Visible = false;
                btnGetSentMessages.Enabled = true;
                MessagesReportDataGridView.Visible = true;
                MessageBox.Show("Exception In ArabicForm.btnGetSentMessages_Click: " + ex.Message);
            }
            
        }

        /// <summary>
        /// Runs on the background thread and fills helperDataSet.SENT_MESSAGES through Super for
        /// the selected dates and the filter index captured in the click handler.
        /// </summary>
        private void FillSentMessagesTable()
        {

            try
            {
                DateTime fromD = this.dtpFromDate.Value.Date;
                DateTime toD = this.dtpToDate.Value.Date;
                // One day is added to the end date so that times anywhere on the chosen last day
                // fall below the upper bound. For example, a range of 5 to 5 becomes 5 00:00 to 6
                // 00:00.
                toD = toD.AddDays(1);
                
                Super.FillSentMessagesTable(helperDataSet.SENT_MESSAGES,fromD, toD, SelectedIndexForcmbFilter);
                
            }

            catch (Exception ex)
            {
                // The error box is raised from the worker thread. The completion callback still
                // runs afterwards and restores the interface.
                MessageBox.Show("Exception In ArabicForm.FillSentMessagesTable: " + ex.Message);
            }
        }

        /// <summary>
        /// Completion callback on the worker thread. Invoke blocks until the UI update has run on
        /// the form's thread.
        /// </summary>
        private void CallBackForFillSentMessagesTable(IAsyncResult ar)
        {
            this.Invoke(new MethodInvoker(UpdateInterfaceForFillSentMessagesTable));
        }

        /// <summary>
        /// Runs on the UI thread after the fill. It recounts the rows, ends the busy state and
        /// rebinds the grid that was unbound before the fill.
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

            catch
            {
            }
            
        }

        /// <summary>
        /// Validates the single-message inputs in a fixed order: phone number, sender list, then
        /// the body of the active tab. It then disables the send-related buttons and sends either
        /// an Arabic or an English message, depending on the tab. Each failed check focuses the
        /// field to correct and returns before anything is disabled.
        /// </summary>
        private void btnSendSingleMessage_Click(object sender, EventArgs e)
        {
            try
            {
                if (Super.IsValidPhoneNumber(txtSingleNumber.Text) == false)
                {
                    MessageBox.Show("رقم التليفون غير ملائم إضغط على كلمة مثال لعرض كيفية كتابة رقم التليفون بالطريقة الصحيحة ");
                    this.txtSingleNumber.Focus();
                    return;
                }
                // This checks only that the sender list has entries, which are loaded by
                // btnUpdateSender_Click. It does not check which entry is selected.
                if (cmbSender.Items.Count < 1)
                {
                    MessageBox.Show("حدد اسم المرسل أولا");
                    this.btnUpdateSender.Focus();
                    return;
                }
                // Tab index 0 is the Arabic body and any other index is the English body. The same
                // index chooses the send method below, so the body that is checked is the body
                // that is sent.
                if (MessageBodyTab.SelectedIndex == 0)
                {
                    if (txtArabicMessageBody.Text.Length < 1)
                    {
                        MessageBox.Show("قم بكتابة نص الرسالة أولا");
                        this.txtArabicMessageBody.Focus();
                        return;
                    }
                }
                else
                {
                    if (this.txtEnglishMessageBody.Text.Length < 1)
                    {
                        MessageBox.Show("قم بكتابة نص الرسالة أولا");
                        this.txtEnglishMessageBody.Focus();
                        return;
                    }

                    // English bodies must pass Super.IsValidEnglishText, which this branch uses to
                    // reject Arabic letters in the English message.
                    if (Super.IsValidEnglishText(this.txtEnglishMessageBody.Text) == false)
                    {
                        MessageBox.Show("لا يمكن ان تتضمن الرسالة الانجليزية حروف عربية");
                        this.txtEnglishMessageBody.Focus();
                        return;
                    }

                }
                
                // The four buttons are disabled together. While btnSendMessages or
                // btnSendSingleMessage is disabled, closing the form is refused in
                // ArabicForm_FormClosing and btnClose_Click.
                btnUpdateSender.Enabled = false;
                btnSendSingleMessage.Enabled = false;
                btnSendMessages.Enabled = false;
                btnGetBalance.Enabled = false;
                SendingPictureBox.Visible = true;

                if (MessageBodyTab.SelectedIndex == 0)
                {
                    this.SendSingleArabicMessage();
                }
                else
                {
                    this.SendSingleEnglishMessage();
                }
                
            }

            catch
            {
               
                // If starting the send throws, UpdateInterface is expected to undo the disabled
                // state set above.
                UpdateInterface();
            }
        }

        /// <summary>
        /// Changes the current user's password. The old password must match the stored hash, the
        /// new one must be at least 6 characters, and it must equal the confirmation. The hashed
        /// value is written back through the users data adapter.
        /// </summary>
        private void btnUpdatePassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Super.CheckPassword(txtOldPassword.Text, Super.CurrentUser.U_Password))
                {
                    MessageBox.Show("كلمة المرور القديمة غير صحيحة");
                    txtOldPassword.Focus();
                    return;

                }
                // Only the minimum length is enforced here.
                if (txtNewPassword.Text.Length < 6)
                {
                    MessageBox.Show("يجب ان لا تقل كلمة المرور عن 6 احرف ولا تزيد عن 50 حرف");
                    txtNewPassword.Focus();
                    return;
                }
                if (txtNewPassword.Text != txtConfirmPassword.Text)
                {
                    MessageBox.Show("لا يوجد تطابق بين كلمة المرور الجديدة وخانة التأكيد");
                    return;
                }
                // Only the hash from Super.HashPassword is stored in the row, never the typed
                // text. The adapter then writes the modified USERS_DATA rows to the data store.
                Super.CurrentUser.U_Password = Super.HashPassword(txtNewPassword.Text);
                Super.UsersData_DA.Update(Super.phonesDataSet.USERS_DATA);
                // AcceptChanges after a successful Update marks the row as unchanged, so a later
                // Update does not write it again.
                Super.phonesDataSet.USERS_DATA.AcceptChanges();
                MessageBox.Show("تم تحديث كلمة المرور بنجاح لا تنسى ان تستخدم كلمة المرور الجديدة في المرة التالية لإستخدام البرنامج");
                // The three boxes are cleared only after the save succeeds. On failure the catch
                // below leaves them filled.
                txtOldPassword.Text = "";
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
          
            }
            catch
            {
                // The user keeps the password that is stored.
                Super.phonesDataSet.USERS_DATA.RejectChanges();
                MessageBox.Show("فشل تحديث كلمة المرور");
            }
            
        }

        /// <summary>
        /// Saves which interface the user starts with next time. radioButton1 checked means
        /// U_Active_Interface is true. Saving is skipped when the choice already matches the stored
        /// value, so no database write and no message happen.
        /// </summary>
        private void btnUpdateInterface_Click(object sender, EventArgs e)
        {
            try
            {
                if ((Super.CurrentUser.U_Active_Interface == true) && (radioButton1.Checked == true))
                {
                    return;
                }
                if ((Super.CurrentUser.U_Active_Interface == false) && (radioButton2.Checked == true))
                {
                    return;
                }
                // The new value is only persisted here. The running form is not switched, which is
                // why the message asks for a restart.
                Super.CurrentUser.U_Active_Interface = radioButton1.Checked;
                Super.UsersData_DA.Update(Super.phonesDataSet.USERS_DATA);
                Super.phonesDataSet.USERS_DATA.AcceptChanges();
                MessageBox.Show("تم تحديث واجهة تطبيق المستخدم\n" + " للعمل على واجهة التطبيق الجديدة قم بإغلاق البرنامج وتشغيله مرة ثانية" + "\n"+"User interface has been updated. \n"+" to work with updated interface please restart the application");
            
            
            }
            catch(Exception ex)
            {
                MessageBox.Show("Exception In ArabicForm.btnUpdateInterface_Click: " + ex.Message);

            }
        }

        /// <summary>
        /// Pastes phone numbers from the clipboard into the CurrentNumbers send list, each marked
        /// not sent. Every line is handled on its own: lines without a usable number, lines whose
        /// number is already in the list, and lines that throw are skipped. The count of added rows
        /// chooses the result message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                button1.Enabled = false;
                // Splitting on both '\r' and '\n' leaves an empty entry between them on CRLF text.
                // Those entries fail the digit match and are skipped.
                string[] lines = System.Windows.Forms.Clipboard.GetText().Split(new char[] { '\r', '\n' });
                HelperDataSet.CurrentNumbersRow newrow;
                Int32 start = 0;
                Int32 tabPosition = 0;
                Int64 count = 0;
                for (Int64 i = 0; i < lines.Length; i++)
                {
                    try
                    {
                        string name = "NA";
                        // Only the first run of seven or more digits in the line is taken. Shorter
                        // digit groups, such as a short code in a name column, are ignored.
                        Match match = Regex.Match(lines[i], @"\d{7,}");
                        if (!match.Success)
                        {
                            continue;
                        }
                        string txplus965 = match.Value;
                        // Leading zeros are stripped while the number is longer than six digits.
                        // For example, 0096512345678 becomes 96512345678.
                        while (txplus965.Length > 6)
                        {
                            if (txplus965.StartsWith("0"))
                            {
                                txplus965 = txplus965.Substring(1);
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (txplus965.Length > 16)
                        {
                            continue;
                        }
                        if (txplus965.Length < 7)
                        {
                            continue;
                        }
                        // A bare seven-digit number gets a prefix: "9659" or "9656", depending on
                        // which of the two Super number checks accepts it with 965 in front. A
                        // number neither check accepts is dropped.
                        if (txplus965.Length == 7)
                        {
                            if (Super.IsZainNumber("965"+ txplus965))
                            {
                                txplus965 = "9659" + txplus965;
                            }
                            else if (Super.IsWataniyaNumber("965"+txplus965))
                            {
                                txplus965 = "9656" + txplus965;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Numbers starting with 965 may have at most 11 digits. Longer ones are
                        // skipped, while numbers that do not start with 965 may have up to 16.
                        if ((txplus965.StartsWith("965")) && (txplus965.Length > 11))
                        {
                            continue;
                        }
                        // A ten-digit 965 number is missing one digit after the prefix. For
                        // example, 9651234567 becomes 96591234567 or 96561234567, depending on the
                        // same two checks; if neither accepts it, the line is dropped.
                        if ((txplus965.StartsWith("965")) && (txplus965.Length == 10))
                        {
                            if (Super.IsZainNumber(txplus965))
                            {
                                txplus965 = "9659" + txplus965.Substring(3);
                            }
                            else if (Super.IsWataniyaNumber(txplus965))
                            {
                                txplus965 = "9656" + txplus965.Substring(3);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // An eight-digit local number gets the 965 prefix, for example 55123456
                        // becomes 96555123456. Lengths not handled above, such as 9 or 12, pass
                        // through unchanged.
                        if (txplus965.Length == 8)
                        {
                            txplus965 = "965" + txplus965;
                        }

                        // The lookup covers rows added earlier in this same paste, so a number
                        // repeated in the clipboard is added only once.
                        if (helperDataSet.CurrentNumbers.FindByPhone(txplus965) != null)
                        {
                            continue;
                        }


                     
                        // The name is the text before the first tab, and only when that tab comes
                        // before the number. A tab at position 0, or a missing name, gives "NA".
                        start = lines[i].IndexOf(match.Value);
                        tabPosition = lines[i].IndexOf('\t');
                        if ((tabPosition > 0) && (tabPosition < start))
                        {
                            name = lines[i].Substring(0, tabPosition).Trim();
                        }
                        name = name.Trim();
                        if (name.Length < 1)
                        {
                            name = "NA";
                        }

                        newrow = helperDataSet.CurrentNumbers.NewCurrentNumbersRow();
                        newrow.Name = name;
                        newrow.Phone = txplus965;
                        newrow.Sent = false;
                        // Each row is added to the in-memory table only. CurrentNumbers is not
                        // saved through a data adapter here.
                        helperDataSet.CurrentNumbers.AddCurrentNumbersRow(newrow);
                        count = count + 1;

                    }

                    catch { }
                }
               
                
                button1.Enabled = true;
                UpdateCountersForCurrentNumbers();
                // count is 0 when every line was skipped, including an empty clipboard, and that
                // case shows the failure message.
                if (count >0)
                {
                    MessageBox.Show("تم لصق عدد " + count + " سجل");
                }
                else
                {
                    MessageBox.Show("فشلت عملية لصق البيانات تأكد من تنسيق البيانات المنسوخة");
                }

               

            }

            catch 
            {
                UpdateCountersForCurrentNumbers();
                MessageBox.Show("فشلت عملية لصق البيانات تأكد من تنسيق البيانات المراد لصقها");
                button1.Enabled = true;
                
            }

        }

        /// <summary>
        /// The tooltip with the number formats is attached only when the link is clicked, so it
        /// shows on the following hover.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.toolTip1.SetToolTip(this.linkLabel2,
                    "للإرسال إلى دولة الكويت يكون الرقم على الصورة \n" +
                    "965xxxxxxx\n" +
                    "للإرسال إلى الإمارات العربية يكون الرقم على الصورة\n"+
                    "971xxxxxxxxx\n"+
                    "للإرسال إلى المملكة العربية السعودية يكون الرقم على الصورة\n"+
                    "966xxxxxxx");
        }

        /// <summary>
        /// Pastes clipboard numbers into the group selected in GroupsTreeView. It uses the same
        /// per-line normalisation as button1_Click. Each accepted number is added both to
        /// Super.phonesDataSet.PHONES_DATA, which is saved to the data store, and to
        /// helperDataSet.PhonesInCurrentGroup, which the grid shows, already selected.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد المجموعة المراد اضافة الأرقام إليها أولا");
                    return;
                }
                
                // The node's Tag must be a boxed Int16 group id, or the cast throws into the outer
                // catch. After a search the selected node is cleared, so a group has to be picked
                // again.
                Int16 GROUP_ID = (Int16)(GroupsTreeView.SelectedNode.Tag);
                btnPaste.Enabled = false;
                
                  
                    string[] lines = System.Windows.Forms.Clipboard.GetText().Split(new char[] { '\r', '\n' });
                    PhonesDataSet.PHONES_DATARow newrow;
                    HelperDataSet.PhonesInCurrentGroupRow groupsNewrow;
                    Int32 start = 0;
                    Int32 tabPosition = 0;
                    Int64 count = 0;

                    for (Int64 i = 0; i < lines.Length; i++)
                    {
                        try
                        {
                            string name = "NA";

                            Match match = Regex.Match(lines[i], @"\d{7,}");
                            if (!match.Success)
                            {
                                continue;
                            }
                            string txplus965 = match.Value;
                            while (txplus965.Length > 6)
                            {
                                if (txplus965.StartsWith("0"))
                                {
                                    txplus965 = txplus965.Substring(1);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (txplus965.Length > 16)
                            {
                                continue;
                            }
                            if (txplus965.Length < 7)
                            {
                                continue;
                            }
                            if (txplus965.Length == 7)
                            {
                                if (Super.IsZainNumber("965" + txplus965))
                                {
                                    txplus965 = "9659" + txplus965;
                                }
                                else if (Super.IsWataniyaNumber("965" + txplus965))
                                {
                                    txplus965 = "9656" + txplus965;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            if ((txplus965.StartsWith("965")) && (txplus965.Length > 11))
                            {
                                continue;
                            }
                            if ((txplus965.StartsWith("965")) && (txplus965.Length == 10))
                            {
                                if (Super.IsZainNumber(txplus965))
                                {
                                    txplus965 = "9659" + txplus965.Substring(3);
                                }
                                else if (Super.IsWataniyaNumber(txplus965))
                                {
                                    txplus965 = "9656" + txplus965.Substring(3);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            if (txplus965.Length == 8)
                            {
                                txplus965 = "965" + txplus965;
                            }
                            

                            // Duplicates are checked against the rows currently loaded in
                            // PhonesInCurrentGroup, including rows added earlier in this paste.
                            if (helperDataSet.PhonesInCurrentGroup.FindByPhone(txplus965) != null)
                            {
                                continue;
                            }

                            
                            
                            start =lines[i].IndexOf(match.Value);
                            tabPosition = lines[i].IndexOf('\t');
                            
                            if ((tabPosition > 0) && (tabPosition <start))
                            {
                                name = lines[i].Substring(0, tabPosition).Trim();
                            }
                            name =name.Trim();
                            if (name.Length < 1)
                            {
                                name = "NA";
                            }

                            

                            // The same number and name go into two tables. PHONES_DATA is the
                            // table that is saved, and PhonesInCurrentGroup keeps the displayed
                            // group in step without a reload.
                            newrow = Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
                            newrow.Group_Id = GROUP_ID;
                            newrow.Phone = txplus965;
                            newrow.Name = name;
                            Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(newrow);
                            groupsNewrow = helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
                            groupsNewrow.Group_Id = GROUP_ID;
                            groupsNewrow.Phone = txplus965;
                            groupsNewrow.Name = name;
                            groupsNewrow.Selected = true;
                            helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow(groupsNewrow);
                            count = count + 1;

                        }

                        catch { }
                    }
                    // All new rows are inserted through the adapter in one Update call.
                    // PHONES_DATA is then emptied and accepted, so it holds no rows between
                    // operations, while the helper table keeps showing the group.
                    Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
                    Super.phonesDataSet.PHONES_DATA.Clear();
                    Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                    UpdateCountersForCurrentGroup();
                    // The 'select all' box is ticked only when the total and ready counter labels
                    // show the same text, meaning every row in the group is selected.
                    this.chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text) ;
                    if (count > 0)
                    {
                        MessageBox.Show("تم نسخ " + count + " سجل");  
                    }
                    
                    btnPaste.Enabled = true;
                
                
                
            }

            catch
            {
                // A failing Update or a bad Tag ends here. Only the message and the button are
                // restored.
                MessageBox.Show("فشلت عملية لصق البيانات تأكد من تنسيق البيانات المراد لصقها من ملف الإكسل");
                btnPaste.Enabled = true;
            }
        }

        /// <summary>
        /// SendKeys "+(%)" sends Shift+Alt, the Windows key combination that switches to the next
        /// input language. Entering this field switches once when the current layout is not "US".
        /// </summary>
        private void txtFrom_Enter(object sender, EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName != "US")
            {
                System.Windows.Forms.SendKeys.Send("+(%)");
            }
            
        }

        /// <summary>
        /// The Arabic body does the reverse: it switches away from the "US" layout on entry. With
        /// more than two installed layouts, one switch may not land on the wanted layout.
        /// </summary>
        private void txtArabicMessageBody_Enter(object sender, EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName == "US")
            {
                System.Windows.Forms.SendKeys.Send("+(%)");
            }
            
        }

        private void txtEnglishMessageBody_Enter(object sender, EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName != "US")
            {
                System.Windows.Forms.SendKeys.Send("+(%)");
            }
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.example/ar/help.aspx?key=4");
            }
            catch { }
        }

        /// <summary>
        /// Fills the report labels from SENT_MESSAGES: the row count, the sum of Msg_Parts and the
        /// sum of Msg_Cost. For example, two rows with 2 and 3 parts show 5 parts. On an exception
        /// only the row counter is blanked, and the other labels keep their old text.
        /// </summary>
        private void UpdateSentMessagesCounter()
        {
            try
            {
                lblSentCounter.Text = helperDataSet.SENT_MESSAGES.Count.ToString();
                Int32 parts = 0;
                Int32 costs = 0;
                foreach (HelperDataSet.SENT_MESSAGESRow r in helperDataSet.SENT_MESSAGES)
                {
                    parts += r.Msg_Parts;
                    costs += r.Msg_Cost;
                }
                lblSentParts.Text = parts.ToString();
                lblSentCost.Text = costs.ToString();



            }

            catch
            {
                lblSentCounter.Text = "";
            }
        }

        /// <summary>
        /// Opens E_ImportForm for the selected group. If it returns OK, its selected rows whose
        /// phone is not already in the displayed group are copied into PHONES_DATA for saving and
        /// into PhonesInCurrentGroup for display, following the same save-then-clear steps as
        /// btnPaste_Click.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (GroupsTreeView.SelectedNode == null)
                {
                    MessageBox.Show("حدد المجموعة المراد إستيراد البيانات إليها أولا");
                    return;
                }
                System.Int16 GROUP_ID = (System.Int16)(GroupsTreeView.SelectedNode.Tag);
                E_ImportForm f = new E_ImportForm();
                f.GroupId = GROUP_ID;
                f.Text = "إستيراد البيانات من ملفات الاكسل لمجموعة " + this.GroupsTreeView.SelectedNode.Text;
                DialogResult r = f.ShowDialog();
                if (r == DialogResult.OK)
                {

                    PhonesDataSet.PHONES_DATARow newrow;
                    HelperDataSet.PhonesInCurrentGroupRow groupsNewrow;
                    Int32 TotalCounter = 0; 
                    // f.helperDataSet is the import form's own dataset. Rows the user left
                    // unselected there are not imported.
                    foreach (HelperDataSet.PhonesInCurrentGroupRow r2 in f.helperDataSet.PhonesInCurrentGroup)
                    {
                        if (r2.Selected == false)
                        {
                            continue;
                        }
                        
                        // Numbers from the import form are copied as given, without the
                        // normalisation used for pasting, and are compared to the displayed group
                        // as is.
                        if (helperDataSet.PhonesInCurrentGroup.FindByPhone (r2.Phone) != null)
                        {
                            continue;
                        }

                         newrow= Super.phonesDataSet.PHONES_DATA.NewPHONES_DATARow();
                        newrow .Group_Id =GROUP_ID ;
                        newrow .Phone =r2 .Phone ;
                        newrow .Name =r2 .Name ;
                        Super.phonesDataSet.PHONES_DATA.AddPHONES_DATARow(newrow);
                         groupsNewrow=helperDataSet.PhonesInCurrentGroup.NewPhonesInCurrentGroupRow();
                        groupsNewrow.Group_Id =GROUP_ID ;
                        groupsNewrow .Phone =r2.Phone ;
                        groupsNewrow .Name =r2 .Name ;
                        groupsNewrow.Selected = true;
                        helperDataSet.PhonesInCurrentGroup.AddPhonesInCurrentGroupRow (groupsNewrow );
                        TotalCounter = TotalCounter + 1;
                   }

                    Super.PhonesData_DA.Update(Super.phonesDataSet.PHONES_DATA);
                    Super.phonesDataSet.PHONES_DATA.Clear();
                    Super.phonesDataSet.PHONES_DATA.AcceptChanges();
                    UpdateCountersForCurrentGroup();
                    chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
                    if (TotalCounter > 0)
                    {
                        MessageBox.Show("تم إستيراد " + TotalCounter + " سجل");
                    }

                    


                }
                // The dialog is disposed only after its rows have been read.
                f.Dispose();

                
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            
        }

        /// <summary>
        /// Only sets the shared Super.Stop flag. Nothing here waits for sending to stop or
        /// re-enables buttons.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Super.Stop  = true;
        }

        /// <summary>
        /// With the advanced option off, the box is disabled and emptied, so no leftover start text
        /// stays in it.
        /// </summary>
        private void chkAdvancedOption_CheckedChanged(object sender, EventArgs e)
        {
            txtStartWithText.Enabled = chkAdvancedOption.Checked;
            if (chkAdvancedOption.Checked == false)
            {
                this.txtStartWithText.Text = "";
            }
        }

        /// <summary>
        /// Marks every number in the send list as not sent, without asking. The visible sending
        /// picture is used as the busy test, and while it shows, nothing changes.
        /// </summary>
        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.SendingPictureBox.Visible == true)
            {
                return;
            }
            foreach (HelperDataSet.CurrentNumbersRow row in this.helperDataSet.CurrentNumbers)
            {
                row.Sent  = false;
            }
            // AcceptChanges leaves the reset flags with no pending changes. Unlike
            // btnUnCheckAll_Click, the counters are not refreshed here.
            helperDataSet.CurrentNumbers.AcceptChanges();
            return;
        }

        private void txtStartWithText_Enter(object sender, EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName == "US")
            {
                System.Windows.Forms.SendKeys.Send("+(%)");
            }
        }

        /// <summary>
        /// Fetches the sender names from the service on the OD delegate's thread. The same four
        /// buttons as for sending are disabled, so the form cannot close during the fetch either.
        /// </summary>
        private void btnUpdateSender_Click(object sender, EventArgs e)
        {
            try
            {
                btnUpdateSender.Enabled=false;
                btnSendSingleMessage.Enabled=false;
                btnSendMessages.Enabled=false;
                btnGetBalance.Enabled=false;
                this.SendingPictureBox.Visible = true;
                OriginatorsCb = new AsyncCallback(CallBack_GetOriginator);
                OD.BeginInvoke(out er, OriginatorsCb, null);

            }

            catch
            {
                UpdateInterfaceForGetOriginators();
            }
        }

        /// <summary>
        /// Runs on the worker thread. EndInvoke returns the result and fills er, and then the UI
        /// update is marshalled to the form thread.
        /// </summary>
        private void CallBack_GetOriginator(IAsyncResult ar)
        {
            try
            {
                GetOriginatorsMessage = OD.EndInvoke(out er, ar);
                this.Invoke(new MethodInvoker(UpdateInterfaceForGetOriginators));
            }

            catch { }
        }

        /// <summary>
        /// Re-enables the buttons first, so they return even on failure. A null result shows er.
        /// Otherwise Super.FillSenderTable refills ORIGINATORS and the first sender is selected
        /// when the table has any.
        /// </summary>
        private void UpdateInterfaceForGetOriginators()
        {
            btnUpdateSender.Enabled=true;
                btnSendSingleMessage.Enabled=true;
                btnSendMessages.Enabled=true;
                btnGetBalance.Enabled=true;
                SendingPictureBox.Visible = false;
                if (GetOriginatorsMessage == null)
                {
                    MessageBox.Show("Fail To Get Senders" + "\n" + er, "Get Senders Error");
                    return ;
                }
                Super.FillSenderTable(helperDataSet.ORIGINATORS);
                if (helperDataSet.ORIGINATORS.Count > 0) cmbSender.SelectedIndex = 0;
        }

        /// <summary>
        /// Any text that does not parse as Int16 sets the bulk size to 20.
        /// </summary>
        private void cmbBulkSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Super.BulkSize = System.Int16.Parse(cmbBulkSize.Text);
            }

            catch { Super.BulkSize = 20; }
        }

        /// <summary>
        /// Cancels closing while either send button is disabled, which is the busy marker set by
        /// the send and sender-fetch handlers.
        /// </summary>
        private void ArabicForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((btnSendMessages.Enabled == false) || (btnSendSingleMessage.Enabled == false))
            {
                e.Cancel = true;
                MessageBox.Show("لا يمكن اغلاق البرنامج اثناء عملية الارسال");
                return;
            }
   
        }

        /// <summary>
        /// Image index 0 is the hover image and index 1 the normal one. The close and minimise
        /// buttons use the same two indexes.
        /// </summary>
        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            btnClose.ImageIndex = 0;
            

        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.ImageIndex = 1;
        }

        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
            btnClose.ImageIndex = 1;
        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            btnMin.ImageIndex = 1;
        }

        private void btnMin_MouseEnter(object sender, EventArgs e)
        {
            btnMin.ImageIndex = 0;
        }

        private void btnMin_MouseDown(object sender, MouseEventArgs e)
        {
            btnMin.ImageIndex = 1;
        }

        /// <summary>
        /// Applies the same busy check as ArabicForm_FormClosing before closing. Close would raise
        /// FormClosing in any case.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if ((btnSendMessages.Enabled == false) || (btnSendSingleMessage.Enabled==false))
            {

                MessageBox.Show("لا يمكن اغلاق البرنامج اثناء عملية الارسال");
                return;
            }
            this.Close();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.example/ar/help.aspx?key=3");
            }
            catch { }
        }

        /// <summary>
        /// Clicks in the top 35 pixels act as a title bar. ReleaseCapture followed by
        /// WM_NCLBUTTONDOWN with HT_CAPTION makes Windows start moving the window as if its caption
        /// had been pressed.
        /// </summary>
        private void ArabicForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Y > 35) { return; }
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
               
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void btnGroups_Help_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.example/ar/help.aspx?key=4");
            }

            catch { }
        }

       

        /// <summary>
        /// Replaces the displayed group rows with the search results for the trimmed text. A blank
        /// search does nothing.
        /// </summary>
        private void btnSeachInGroups_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchInGroups.Text.Trim().Length < 1)
                {
                    return;
                }

                Super.FillNumbersForSearch_Groups(helperDataSet.PhonesInCurrentGroup, txtSearchInGroups.Text.Trim());
                UpdateCountersForCurrentGroup();
                chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
                lblCurrentGroupName.Text = "نتيجة البحث عن "+txtSearchInGroups.Text.Trim();
                // The tree highlighting is reset and the selected node is cleared, so the grid is
                // not taken to be one group. Paste and import then ask for a group before adding
                // numbers.
                foreach (TreeNode  t in this.GroupsTreeView.Nodes)
                {
                    t.BackColor = Color.WhiteSmoke;
                }
                GroupsTreeView.SelectedNode = null;
            }

            catch (Exception ex)
            {
                MessageBox.Show("Exception In ArabicForm.btnSeachInGroups_Click: " + ex.Message);

            }
        }

        /// <summary>
        /// Click is raised after the check box has toggled, so every row in the displayed group
        /// takes the new Checked value.
        /// </summary>
        private void chkDeselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (HelperDataSet.PhonesInCurrentGroupRow r in helperDataSet.PhonesInCurrentGroup)
                {
                    r.Selected = chkDeselectAll.Checked;
                }
                UpdateCountersForCurrentGroup();
            }

            catch
            {

            }
        }

        /// <summary>
        /// Colours the balance red when it is 100 or less and green above. For example, "100" shows
        /// red and "100.5" green. Empty or unparsable text leaves the colour unchanged.
        /// </summary>
        private void lblCurrentBalance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (lblCurrentBalance.Text == "")
                {
                    return;
                }
                decimal currentBalance = Decimal.Parse(lblCurrentBalance.Text);
                if (currentBalance <= 100)
                {
                    lblCurrentBalance.ForeColor = Color.Red ;
                }
                else
                {
                    lblCurrentBalance.ForeColor = Color.Green;
                }
            }

            catch { }
        }

        /// <summary>
        /// An endless loop run on its own thread. Every 20 seconds it stores the result of
        /// Super.PingConnection in PingSuccess and updates the icons on the UI thread through
        /// Invoke. Exceptions inside an iteration are swallowed, so the loop keeps running.
        /// </summary>
        private void Ping()
        {
            try
            {
                MethodInvoker mi = new MethodInvoker(UpdateInterfaceFromPingThread);
                while (true)
                {
                    try
                    {
                        PingSuccess = Super.PingConnection();
                        this.Invoke(mi);
                    }

                    catch { }
                    Thread.Sleep(20000);
                }
            }

            catch { }
        }

        /// <summary>
        /// The five tab icons are shown together only while the last ping succeeded.
        /// </summary>
        private void UpdateInterfaceFromPingThread()
        {
            try
            {
                this.PingImageforTab1.Visible = PingSuccess;
                this.PingImageforTab2.Visible = PingSuccess;
                this.PingImageforTab3.Visible = PingSuccess;
                this.PingImageforTab4.Visible = PingSuccess;
                this.PingImageforTab5.Visible = PingSuccess;

            }
            catch { }
        }

        /// <summary>
        /// Resets every Sent flag in the send list after a confirmation, and not while sending is
        /// in progress. When no row has Sent = 1 it returns without asking.
        /// </summary>
        private void btnUnCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (SendingPictureBox.Visible == true)
                {
                    return;
                }
                if (helperDataSet.CurrentNumbers.Select("Sent = 1").Length < 1)
                {
                    return;
                }
                DialogResult r = MessageBox.Show("انت على وشك جعل كافة الرسائل في الحالة غير مرسلة هل تريد التراجع عن هذا الامر", "تنبيه", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // The reset goes ahead only when the user answers No. Yes, which is the default
                // button, leaves all flags unchanged.
                if (r != DialogResult.No)
                {
                    return;
                }
                foreach (HelperDataSet.CurrentNumbersRow r2 in this.helperDataSet.CurrentNumbers)
                {
                    r2.Sent = false;
                }
                UpdateCountersForCurrentNumbers();

            }

            catch
            {
            }
        }

        /// <summary>
        /// A click on column 2 toggles the Selected flag of the row whose phone is in column 1.
        /// Header clicks (RowIndex -1) and clicks on other columns are ignored.
        /// </summary>
        private void CurrentGroupDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != 2) 
                {
                    return;
                }
                if (e.RowIndex < 0)
                {
                    return;
                }
                string phone = (string)CurrentGroupDataGridView.Rows[e.RowIndex].Cells[1].Value;
                // The row is found by phone in the dataset instead of by grid index, so the toggle
                // stays correct when the grid is sorted.
                HelperDataSet.PhonesInCurrentGroupRow r = helperDataSet.PhonesInCurrentGroup.FindByPhone(phone);
                if (r == null)
                {
                    return;
                }
                r.Selected = !r.Selected;
                UpdateCountersForCurrentGroup();
                chkDeselectAll.Checked = (lblGroupTotalCounter.Text == lblGroupReadyCounter.Text);
            }

            catch (Exception ex)
            {
                MessageBox.Show("Exception In ArabicForm.CurrentGroupDataGridView_CellClick: " + ex.Message);
            }
        }

        /// <summary>
        /// Unticking the initial option disables and empties its text box, so no stale initial is
        /// kept with the template.
        /// </summary>
        private void chkTemplateHasInitial_CheckedChanged(object sender, EventArgs e)
        {
            txtTemplateInitial.Enabled = chkTemplateHasInitial.Checked;
            if (chkTemplateHasInitial.Checked == false)
            {
                txtTemplateInitial.Text = "";
            }
        }

        /// <summary>
        /// Counts characters and message parts for the template. "\r\n" is first turned into "\n"
        /// so each line break counts as one character. Arabic text is one part up to 70 characters
        /// and otherwise splits at 67 per part. English text is one part up to 160 and otherwise
        /// splits at 153 per part.
        /// </summary>
        private void txtTemplateBody_TextChanged(object sender, EventArgs e)
        {
            String BodyString = txtTemplateBody.Text.Replace("\r\n", "\n");
            lblTemplateCharCounter.Text = BodyString.Length.ToString() ;
            Int16 parts =1;
            if (rdoTemplateIsArabic.Checked==true)
            {
                if (BodyString.Length > 70)
                {

                    // The decimal divisor 67m avoids integer division before rounding up. For
                    // example, 71 characters give ceil(1.06) = 2 parts and 140 give 3.
                    parts = (Int16)Math.Ceiling(BodyString.Length / 67m);
                }
                lblTemplatePartCounter.Text = parts.ToString();
            }
            else
            {
                if (BodyString.Length >160)
                {


                    // For example, 161 characters give 2 parts, 306 give 2 and 307 give 3.
                    parts = (Int16)Math.Ceiling(BodyString.Length / 153m);
                }
                lblTemplatePartCounter.Text = parts.ToString();
            }
        }

        private void btnTemplateHelp_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.example/ar/help.aspx?key=6");
            }
            catch { }
        }

       

		

	}

    

}
