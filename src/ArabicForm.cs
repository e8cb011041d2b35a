using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SMSsender
{
    public delegate void PingDelegate();
    public partial class ArabicForm : Form
    {
        internal bool ShowAlertMesage = true;
        private string er = "";
        #region SendingMEthods

        private SingleMessageDelegate smd_ar = Super.SendArabicMessage;
        private SingleMessageDelegate smd_en = Super.SendEnglishMessage;

        private MultiMessagesDelegate mmd_ar = Super.SendMultiArabicMessages;
        private MultiMessagesDelegateWithParameter mmd_ar_P = Super.SendMultiArabicMessagesWithParameter;

        private MultiMessagesDelegate mmd_en = Super.SendMultiEnglishMessages;
        private MultiMessagesDelegateWithParameter mmd_en_P = Super.SendMultiEnglishMessagesWithParameter;



        string SendingResultMessage = "";

        /// <summary>
        /// Called from the sending worker thread. It stores the results in fields and then marshals
        /// to the UI thread with Invoke, because the grid rows and labels may only be touched
        /// there.
        /// </summary>
        internal void UpdateMessageStatusFromRunningThread(String[] SentNumbers, String[] MsgIds, String C_Balance)
        {
            try
            {
                _SentNumbers = SentNumbers;
                _MsgIds = MsgIds;
                // A null or empty balance keeps the previous CurrentBalance. Text that does not
                // parse is ignored in the same way.
                if (C_Balance != null && C_Balance != "")
                {
                    try
                    {
                        CurrentBalance = Decimal.Parse(C_Balance);
                    }
                    catch { }

                }
                this.Invoke(new MethodInvoker(UpdateMessagesAsSent));
            }
            catch (Exception ex) { MessageBox.Show("Exception in ArabicForm.UpdateCurrentNumbersTable: " + ex.Message); }
        }
        /// <summary>
        /// Runs on the UI thread. It relies on _SentNumbers and _MsgIds being parallel arrays, so
        /// index i in one matches index i in the other.
        /// </summary>
        private void UpdateMessagesAsSent()
        {
            try
            {

                for (int i = 0; i < _MsgIds.Length; i++)
                {
                    // Only ids beginning with "1" count as delivered. Any other id leaves the row
                    // unsent, so the next send picks that number up again.
                    if (_MsgIds[i].StartsWith("1"))
                    {
                        // Numbers that are no longer in CurrentNumbers are skipped instead of
                        // being added back.
                        HelperDataSet.CurrentNumbersRow row = helperDataSet.CurrentNumbers.FindByPhone(_SentNumbers[i]);
                        if (row != null)
                        {
                            row.Sent = true;
                        }

                    }
                }
                UpdateCountersForCurrentNumbers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in ArabicForm.UpdateProgressBar: " + ex.Message);
            }
        }




        /// <summary>
        /// Refreshes the totals and the progress bar from the rows of CurrentNumbers.
        /// </summary>
        private void UpdateCountersForCurrentNumbers()
        {
            try
            {
                // Commits pending row edits first, so that the Select below counts the current
                // Sent values.
                helperDataSet.CurrentNumbers.AcceptChanges();
                // Returning here on an empty table avoids dividing by zero when the percentage is
                // computed.
                if (helperDataSet.CurrentNumbers.Count < 1)
                {
                    lblTotal.Text = "0";
                    lblSent.Text = "0";
                    lblRest.Text = "0";
                    progressBar1.Value = 0;
                    return;
                }
                lblCurrentBalance.Text = CurrentBalance.ToString("#0.0");
                int Total = helperDataSet.CurrentNumbers.Count;
                int Sent = helperDataSet.CurrentNumbers.Select("Sent = 1").Length;
                // This is integer percent. For example, 3 sent out of 7 gives 300/7 = 42.
                progressBar1.Value = Sent * 100 / Total;
                // Once every number is sent, the bar drops back to 0 rather than staying full.
                if (Sent == Total)
                {
                    progressBar1.Value = 0;
                }
                lblTotal.Text = Total.ToString();
                lblSent.Text = Sent.ToString();
                lblRest.Text = (Total - Sent).ToString();

               

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in ArabicForm.UpdateCountersForCurrentNumbers: " + ex.Message);
            }

        }
        /// <summary>
        /// Group counters. "Ready" is the number of phones still selected, that is, the total minus
        /// the unchecked ones.
        /// </summary>
        private void UpdateCountersForCurrentGroup()
        {
            try
            {
                helperDataSet.PhonesInCurrentGroup.AcceptChanges();
                if (helperDataSet.PhonesInCurrentGroup.Count < 1)
                {
                    lblGroupTotalCounter.Text = "0";
                    lblGroupUncheckCounter.Text = "0";
                    lblGroupReadyCounter.Text = "0";
                    return;
                }
                int TotalGroup = helperDataSet.PhonesInCurrentGroup.Count;
                int UnCheckedGroup = helperDataSet.PhonesInCurrentGroup.Select("Selected = 0").Length;
                lblGroupTotalCounter.Text = TotalGroup.ToString();
                lblGroupUncheckCounter.Text = UnCheckedGroup.ToString();
                lblGroupReadyCounter.Text = (TotalGroup - UnCheckedGroup).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in ArabicForm.UpdateCountersForCurrentGroup: " + ex.Message);
            }
        }

        #endregion
        internal ArabicForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Async completion of a single Arabic send. It runs on a pool thread, so the UI work is
        /// passed through Invoke.
        /// </summary>
        private void CallBack_s_ar(IAsyncResult ar)
        {
            // A null result means failure, and er then carries the reason.
            SendingResultMessage = smd_ar.EndInvoke(out  er, ar);
            if (SendingResultMessage != null)
            {
                Success = true;
                try
                {
                    // The remaining balance is taken from the text after index 20 of the result.
                    // If parsing fails, the old balance is kept.
                    CurrentBalance = Decimal.Parse(SendingResultMessage.Substring(20, SendingResultMessage.Length - 20));
                }
                catch { }
            }
            else Success = false;
            this.Invoke(new MethodInvoker(UpdateInterface));
        }
        /// <summary>
        /// Multi-send completions only set Success and NeedConfirm. The per-number state arrives
        /// separately through UpdateMessageStatusFromRunningThread.
        /// </summary>
        private void CallBack_m_ar(IAsyncResult ar)
        {
            Success = mmd_ar.EndInvoke(out NeedConfirm, out er, ar);
            this.Invoke(new MethodInvoker(UpdateInterface));
        }
        private void CallBack_m_ar_P(IAsyncResult ar)
        {
            Success = mmd_ar_P.EndInvoke(out NeedConfirm, out er, ar);
            this.Invoke(new MethodInvoker(UpdateInterface));
        }
        private void CallBack_s_en(IAsyncResult ar)
        {
            SendingResultMessage = smd_en.EndInvoke(out  er, ar);
            if (SendingResultMessage != null)
            {
                Success = true;
                try
                {
                    CurrentBalance = Decimal.Parse(SendingResultMessage.Substring(20, SendingResultMessage.Length - 20));
                }
                catch { }
            }
            else Success = false;
            this.Invoke(new MethodInvoker(UpdateInterface));
        }
        private void CallBack_m_en(IAsyncResult ar)
        {
            Success = mmd_en.EndInvoke(out  NeedConfirm, out  er, ar);
            this.Invoke(new MethodInvoker(UpdateInterface));
        }
        private void CallBack_m_en_P(IAsyncResult ar)
        {
            Success = mmd_en_P.EndInvoke(out NeedConfirm, out er, ar);
            this.Invoke(new MethodInvoker(UpdateInterface));

        }
        /// <summary>
        /// Shared end-of-send handler. It re-enables the controls that btnSendMessages_Click
        /// disabled and reports the outcome.
        /// </summary>
        private void UpdateInterface()
        {
            try
            {
                // When the service asks for confirmation and the user accepts, sending restarts at
                // once with the warning suppressed. Only rows still marked unsent are sent again;
                // when the sync found every number sent, the send is over and ends below.
                if (NeedConfirm)
                {
                    NeedConfirm = false;
                    ConfirmationForArabicForm CF = new ConfirmationForArabicForm();
                    DialogResult DR = CF.ShowDialog();
                    CF.Dispose();
                    if (DR == System.Windows.Forms.DialogResult.OK)
                    {
                        Success = helperDataSet.CurrentNumbers.Select("Sent = 0").Length < 1;
                        if (!Success)
                        {
                            // Set to false so that the personalized-message Yes/No prompt is not
                            // shown a second time. btnSendMessages_Click sets it back to true.
                            ShowAlertMesage = false;
                            System.Threading.Thread.Sleep(100);
                            btnSendMessages_Click(null, null);
                            return;
                        }
                    }
                }
                btnUnCheckAll.Enabled = true;
                btnSearch.Enabled = true;
                btnUpdateSender.Enabled = true;
                // Clears the stop flag so the next batch is not aborted straight away.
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
                if (!Success)
                {
                    MessageBox.Show("Fail To Send \n" + er, "Sending Error");
                }
                else
                {
                    // A single send from the list marks its row as sent here. A short
                    // txtSingleNumber (such as the "965" prefix alone) separates this case from a
                    // typed single number.
                    if (_To.Length == 1 && txtSingleNumber.Text.Length < 4)
                    {
                        HelperDataSet.CurrentNumbersRow row = helperDataSet.CurrentNumbers.FindByPhone(_To[0]);
                        if (row != null)
                        {
                            row.Sent = true;
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("Exception in UpdateInterface: " + ex.Message); }
        }

        /// <summary>
        /// Balance query completion. A non-numeric reply is read as a zero balance, not as a
        /// failure.
        /// </summary>
        private void CallBack_GetBalance(IAsyncResult ar)
        {
            try
            {
                GetBalanceMessage = bd.EndInvoke(out er, ar);
                if (GetBalanceMessage != null)
                {
                    Success = true;
                    try
                    {
                        CurrentBalance = Decimal.Parse(GetBalanceMessage.Trim());
                    }
                    catch
                    {
                        CurrentBalance = 0;
                    }

                }
                else Success = false;
                this.Invoke(new MethodInvoker(UpdateInterfaceForGetBalance));
            }
            catch { }
        }
        private void UpdateInterfaceForGetBalance()
        {
            try
            {
                btnUpdateSender.Enabled = true;
                btnSendSingleMessage.Enabled = true;
                btnSendMessages.Enabled = true;
                btnGetBalance.Enabled = true;
                SendingPictureBox.Visible = false;
                if (!Success)
                {
                    // On failure the label is blanked and the stored balance is reset to 0.
                    lblCurrentBalance.Text = "";
                    CurrentBalance = 0;
                    MessageBox.Show("Fail To Get Balance\n" + er, "Get Balance Error");
                }
                else
                {
                    lblCurrentBalance.Text = CurrentBalance.ToString("#0.0");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in UpdateInterfaceForGetBalance: " + ex.Message);
            }

        }
        string GetBalanceMessage = "";
        BalanceDelegate bd = Super.GetBalance;

        string MessageStatus = "";
        /// <summary>
        /// Message status query completion. Success means the service returned any non-null text.
        /// </summary>
        private void CallBack_QueryMessage(IAsyncResult ar)
        {
            try
            {
                MessageStatus = qmd.EndInvoke(out er, ar);

                Success = MessageStatus != null;

                this.Invoke(new MethodInvoker(UpdateInterfaceForQueryMessage));
            }
            catch { }
        }
        private void UpdateInterfaceForQueryMessage()
        {
            try
            {
                btnQueryMessage.Enabled = true;
                QueryMessagePictureBox.Visible = false;
                if (!Success)
                {
                    lblMessageStatus.Text = "";
                    MessageBox.Show("Fail To Query Message\n" + er, "Query Message Error");
                }
                else
                {
                    lblMessageStatus.Text = MessageStatus;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in UpdateInterfaceForGetBalance: " + ex.Message);
            }

        }

        QueryMessageDelegate qmd = Super.queryMessage;

        /// <summary>
        /// Closing this form ends the whole application.
        /// </summary>
        private void ArabicForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void btnAddNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                AddNewGroupForArabicForm AG = new AddNewGroupForArabicForm();
                AG.cmbUsers.DataSource = Super.phonesDataSet.USERS_DATA;
                AG.cmbUsers.DisplayMember = "U_Full_Name";
                AG.cmbUsers.ValueMember = "U_Code";
                AG.cmbUsers.SelectedValue = Super.CurrentUser.U_Code;
                AG.cmbUsers.Enabled = Super.CurrentUser.U_Login_Name == "admin";
                DialogResult DR = AG.ShowDialog();
                if (DR == System.Windows.Forms.DialogResult.OK && AG.txtGroupName.Text.Trim().Length > 0)
                {
                    SMSsender.PhonesDataSet.GROUPS_DATARow NR = Super.phonesDataSet.GROUPS_DATA.NewGROUPS_DATARow();
                    // The new id is the current maximum plus one, cast to short. This assumes the
                    // ids stay within the range of Int16.
                    NR.Group_Id = (short)(Super.GetMaxGroupId() + 1);
                    // Only the admin can choose another owner, because the combo box is disabled
                    // for everyone else.
                    NR.User_Code = (short)AG.cmbUsers.SelectedValue;
                    NR.Group_Name = AG.txtGroupName.Text.Trim();
                    try
                    {
                        // The row is added, written to the database, and then accepted. The tree
                        // node is added only after the database update succeeds.
                        Super.phonesDataSet.GROUPS_DATA.AddGROUPS_DATARow(NR);
                        Super.GroupsData_DA.Update(Super.phonesDataSet.GROUPS_DATA);
                        Super.phonesDataSet.GROUPS_DATA.AcceptChanges();
                        TreeNode tnn = new TreeNode(NR.Group_Name);
                        tnn.Tag = NR.Group_Id;
                        GroupsTreeView.Nodes.Add(tnn);
                        GroupsTreeView.SelectedNode = tnn;

                    }
                    catch (System.Data.OleDb.OleDbException ex)
                    {
                        // The row that was not written is dropped, so no later Update sends it.
                        Super.phonesDataSet.GROUPS_DATA.RejectChanges();
                        MessageBox.Show("Exception In ArabicForm.btnAddNewGroup_Click : " + ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception In ArabicForm.btnAddNewGroup_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// The Ping delegate runs in the background without a callback. Failures inside it are not
        /// reported here.
        /// </summary>
        private void ArabicForm_Load(object sender, EventArgs e)
        {
            try
            {
                webBrowser2.Navigate(Application.StartupPath + "\\Images\\ArabicInitialBrowser\\index.htm");
                if (Super.CurrentUser.U_Login_Name == "admin")
                {
                    btnUserManagement.Enabled = true;
                    btnGetDataFromOtherSystem.Enabled = true;
                }
                pd = new PingDelegate(this.Ping);
                pd.BeginInvoke(null, null);
                cmbMessageType.SelectedIndex = 0;
                cmbFilter.SelectedIndex = 0;
                // The default bulk size is the fourth entry in the combo box.
                cmbBulkSize.SelectedIndex = 3;
                TreeNode tn;
                foreach (SMSsender.PhonesDataSet.GROUPS_DATARow GR in Super.phonesDataSet.GROUPS_DATA)
                {
                    // Groups belonging to other users are shown only to the admin.
                    if (GR.User_Code == Super.CurrentUser.U_Code || Super.CurrentUser.U_Login_Name == "admin")
                    {
                        tn = new TreeNode(GR.Group_Name);
                        tn.Tag = GR.Group_Id;
                        GroupsTreeView.Nodes.Add(tn);
                    }
                }
                foreach (SMSsender.PhonesDataSet.TEMPLATES_DATARow TR in Super.phonesDataSet.TEMPLATES_DATA)
                {
                    tn = new TreeNode(TR.Template_Name);
                    tn.Tag = TR.Template_Code;
                    TemplateTreeView.Nodes.Add(tn);
                }
                Super.FillSenderTable(helperDataSet.ORIGINATORS);
                if (helperDataSet.ORIGINATORS.Count > 0)
                {
                    cmbSender.SelectedIndex = 0;
                }
                try
                {
                    // A failure to reach the update page is ignored so the form still loads.
                    webBrowser1.Navigate(Super.Get_Update_URL());
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception In ArabicForm.ArabicForm_Load: " + ex.Message);
            }
        }

        private void GroupsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode tn = GroupsTreeView.SelectedNode;
                // The node Tag must hold an Int16 group id, as set when nodes are created. Any
                // other type throws here, and the exception is silently swallowed.
                Int16 GID = (Int16)tn.Tag;
                lblCurrentGroupName.Text = GroupsTreeView.SelectedNode.Text;
                Super.FillNumbersForGroup(helperDataSet.PhonesInCurrentGroup, GID);
                UpdateCountersForCurrentGroup();
                foreach (TreeNode NTN in GroupsTreeView.Nodes)
                {
                    // Every node is reset to the default back colour before the selected node is
                    // highlighted, so only one node stays marked.
                    NTN.BackColor = Color.WhiteSmoke;
                }
                tn.BackColor = Color.Silver;
                GroupsTreeView.SelectedNode = tn;
                GroupsTreeView.Refresh();

                chkDeselectAll.Checked = true;
            }
            catch { }
        }
        string GetOriginatorsMessage = "";
        OriginatorsDelegate OD = Super.GetOriginators;


        /// <summary>
        /// Counts the Arabic message length. CR-LF counts as a single character.
        /// </summary>
        private void txtArabicMessageBody_TextChanged(object sender, EventArgs e)
        {
            string BodyString = txtArabicMessageBody.Text.Replace("\r\n", "\n");
            lblCharacterCounter.Text = BodyString.Length.ToString();
            short MessageUnites = 1;
            // Up to 70 characters fit in one unit. Longer texts are charged in 67-character parts:
            // 71 gives 2, 134 gives 2, and 135 gives 3.
            if (BodyString.Length > 70)
            {
                MessageUnites = (short)Math.Ceiling(BodyString.Length / 67.0m);
            }
            lblUnitsCounter.Text = MessageUnites.ToString();
        }

        /// <summary>
        /// The English rule is 160 characters in one unit, then 153-character parts: 161 gives 2,
        /// 306 gives 2, and 307 gives 3.
        /// </summary>
        private void txtEnglishMessageBody_TextChanged(object sender, EventArgs e)
        {
            string BodyString = txtEnglishMessageBody.Text.Replace("\r\n", "\n");
            lblCharacterCounter.Text = BodyString.Length.ToString();
            int MessageUnites = 1;
            if (BodyString.Length > 160)
            {
                MessageUnites = (int)Math.Ceiling(BodyString.Length / 153.0m);
            }
            lblUnitsCounter.Text = MessageUnites.ToString();
        }

        /// <summary>
        /// Switching tabs recounts the visible body and sends Alt+Shift to flip the keyboard
        /// layout. The Arabic tab (index 0) wants a non-US layout, and the English tab wants US.
        /// </summary>
        private void MessageBodyTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MessageBodyTab.SelectedIndex == 0)
            {
                txtArabicMessageBody_TextChanged(null, null);
                if (InputLanguage.CurrentInputLanguage.LayoutName == "US")
                {
                    SendKeys.Send("+(%)");
                }

            }
            else
            {
                txtEnglishMessageBody_TextChanged(null, null);
                if (InputLanguage.CurrentInputLanguage.LayoutName != "US")
                {
                    SendKeys.Send("+(%)");
                }
            }
        }

        private void btnClearText_Click(object sender, EventArgs e)
        {
            if (MessageBodyTab.SelectedIndex == 0)
            {
                txtArabicMessageBody.Text = "";
            }
            else txtEnglishMessageBody.Text = "";
        }

        private void ArabicForm_Shown(object sender, EventArgs e)
        {
            if (InputLanguage.CurrentInputLanguage.LayoutName == "US")
            {
                SendKeys.Send("+(%)");
            }
        }

        /// <summary>
        /// Validates the input, locks the UI, and starts an asynchronous send. Every path that
        /// starts a send must end in UpdateInterface, which re-enables the controls.
        /// </summary>
        private void btnSendMessages_Click(object sender, EventArgs e)
        {
            try
            {

                if (cmbSender.Items.Count < 1)
                {
                    MessageBox.Show("حدد اسم المرسل أولا");
                    btnUpdateSender.Focus();
                    return;
                }
                if (MessageBodyTab.SelectedIndex == 0)
                {
                    if (txtArabicMessageBody.Text.Length < 1)
                    {
                        MessageBox.Show("قم بكتابة نص الرسالة أولا");
                        txtArabicMessageBody.Focus();
                        return;
                    }

                }
                else
                {
                    if (txtEnglishMessageBody.Text.Length < 1)
                    {
                        MessageBox.Show("قم بكتابة نص الرسالة أولا");
                        txtEnglishMessageBody.Focus();
                        return;
                    }
                }
                helperDataSet.CurrentNumbers.AcceptChanges();
                // Only unsent numbers are sent, ordered by phone. This is what allows a resend to
                // continue where the last run stopped.
                HelperDataSet.CurrentNumbersRow[] SortedNumbers = (HelperDataSet.CurrentNumbersRow[])helperDataSet.CurrentNumbers.Select("Sent = 0", "Phone");
                if (SortedNumbers == null || SortedNumbers.Length < 1)
                {
                    MessageBox.Show("أضف الرقم او الارقام المراد إرسال الرسالة لها");
                    return;
                }

                if (chkAdvancedOption.Checked && txtStartWithText.Text.Trim().Length < 1)
                {
                    MessageBox.Show("قم بكتابة نص الجملة الاستهلالية أولا");
                    txtStartWithText.Focus();
                    return;
                }
                // English messages, the greeting, and every customer name must pass
                // IsValidEnglishText. The greeting and names are checked only when personalization
                // is on.
                if (MessageBodyTab.SelectedIndex == 1)
                {
                    if (!Super.IsValidEnglishText(txtEnglishMessageBody.Text))
                    {
                        MessageBox.Show("لا يمكن ان تتضمن الرسالة الانجليزية حروف عربية");
                        txtEnglishMessageBody.Focus();
                        return;
                    }

                    if (chkAdvancedOption.Checked)
                    {
                        if (!Super.IsValidEnglishText(txtStartWithText.Text))
                        {
                            MessageBox.Show("لا يمكن ان تتضمن الجملة الاستهلالية حروف عربية");
                            txtStartWithText.Focus();
                            return;
                        }
                        foreach (HelperDataSet.CurrentNumbersRow R in SortedNumbers)
                        {
                            if (!Super.IsValidEnglishText(R.Name))
                            {
                                MessageBox.Show("إسم العميل غير مناسب");
                                return;
                            }
                        }
                    }
                }
                if (chkAdvancedOption.Checked)
                {
                    if (ShowAlertMesage)
                    {
                        DialogResult DR = MessageBox.Show("انت على وشك القيام بإرسال رسالة تتضمن جملة استهلالية يليها اسم العميل ثم نص الرسالة طول الرسالة الفعلي يتحدد بناء على طول الجملة الاستهلالية بالاضافة إلى طول اسم العميل بالاضافة إلى نص الرسالة هل تريد الاستمرار في ارسال هذه الرسالة", "تنبيه", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (DR != System.Windows.Forms.DialogResult.Yes) return;
                    }
                    // With personalization on, a bulk size larger than the second entry is lowered
                    // to that entry.
                    if (cmbBulkSize.SelectedIndex > 1)
                    {
                        cmbBulkSize.SelectedIndex = 1;
                    }
                }
                ShowAlertMesage = true;
                NeedConfirm = false;
                // The single number box is reset to "965". UpdateInterface uses its short length
                // to recognise that the send came from the list.
                txtSingleNumber.Text = "965";
                btnUnCheckAll.Enabled = false;
                btnSearch.Enabled = false;
                btnUpdateSender.Enabled = false;
                button1.Enabled = false;
                btnSaveAsGroup.Enabled = false;
                // The grid is sorted by phone to match the Phone ordering used when the numbers
                // were selected.
                CurrentNumbersDataGridView.Sort(phoneDataGridViewTextBoxColumn1, System.ComponentModel.ListSortDirection.Ascending);
                CurrentNumbersDataGridView.Enabled = false;
                btnLoadToCurrentNumbers.Enabled = false;
                cmbBulkSize.Enabled = false;
                // Int16.Parse throws if the combo text is not numeric. The catch below then
                // restores the UI.
                Super.BulkSize = Int16.Parse(cmbBulkSize.Text);
                Super.Stop = false;
                btnSendSingleMessage.Enabled = false;
                btnSendMessages.Enabled = false;
                btnGetBalance.Enabled = false;
                btnDeleteRecord.Enabled = false;
                button1.Enabled = false;
                btnLoadToCurrentNumbers.Enabled = false;
                btnDeleteAll.Enabled = false;
                SendingPictureBox.Visible = true;
                
                if (MessageBodyTab.SelectedIndex == 0)
                {
                    SendArabicMessages();
                }
                else
                {
                    SendEnglishMessages();
                }
                

            }
            catch (Exception ex)
            {
                // Any error before the async call is reported through the normal completion path,
                // so the buttons are re-enabled.
                Success = false;
                er = "Exception In ArabicForm.btnSendMessages_Click: " + ex.Message;
                UpdateInterface();
            }
        }
        private void SendArabicMessages()
        {
            try
            {

                // The message type sent to the service is the combo index plus one.
                short Msg_Type = (short)(cmbMessageType.SelectedIndex + 1);
                _Body = txtArabicMessageBody.Text;
                _From = cmbSender.Text;
                _UserId = Super.CurrentUser.U_Code;
                _Msg_Type = Msg_Type;
                HelperDataSet.CurrentNumbersRow[] Numbers = (HelperDataSet.CurrentNumbersRow[])helperDataSet.CurrentNumbers.Select("Sent = 0", "Phone");
                // The list can be empty by now, for example after a confirmed resend with nothing
                // left. The UI is simply restored.
                if (Numbers == null || Numbers.Length < 1)
                {
                    UpdateInterface();
                    return;
                }
                
                if (Numbers.Length == 1)
                {
                    _To = new string[] { Numbers[0].Phone };
                    cb = new AsyncCallback(CallBack_s_ar);
                    if (chkAdvancedOption.Checked)
                    {
                        // For a single recipient, the greeting is padded to end in whitespace and
                        // the body to start with whitespace, and both text boxes are changed in
                        // place. A further space is also inserted on each side of the name.
                        if (!(txtStartWithText.Text.EndsWith(" ") || txtStartWithText.Text.EndsWith("\t")))
                        {
                            txtStartWithText.Text += " ";
                        }
                        if (!(txtArabicMessageBody.Text.StartsWith(" ") || txtArabicMessageBody.Text.StartsWith("\r\n") || txtArabicMessageBody.Text.StartsWith("\n") || txtArabicMessageBody.Text.StartsWith("\t")))
                        {
                            txtArabicMessageBody.Text = " " + txtArabicMessageBody.Text;
                        }
                        _Body = txtStartWithText.Text + " " + Numbers[0].Name + " " + txtArabicMessageBody.Text;
                    }
                    // Single recipients use the single-message service, with the personalized body
                    // built here.
                    smd_ar.BeginInvoke(_From, _To[0], _Body, Msg_Type, out er, cb, null);
                }
                else
                { 
                    _To = new string[Numbers.Length];
                    for (int i = 0; i < _To.Length; i++)
                    {
                        _To[i] = Numbers[i].Phone;
                    }
                    if (chkAdvancedOption.Checked)
                    {
                        // For several recipients, the greeting and the names go to the service as
                        // separate arguments, and the body is left unmodified. Names[i] pairs with
                        // _To[i].
                        cb = new AsyncCallback(CallBack_m_ar_P);
                        string[] Names = new string[Numbers.Length];
                        for (int i = 0; i < Names.Length; i++)
                        {
                            Names[i] = Numbers[i].Name;
                        }
                        mmd_ar_P.BeginInvoke(_From, _To, Names, txtStartWithText.Text, _Body, Msg_Type, out NeedConfirm, out er, cb, null);

                    }
                    else 
                    {
                        cb = new AsyncCallback(CallBack_m_ar);
                        mmd_ar.BeginInvoke(_From, _To, _Body, Msg_Type, out NeedConfirm, out er, cb, null);
                    }
                }
            }
            catch { UpdateInterface(); }
        }
        private void SendSingleArabicMessage()
        {
            try
            {

                short Msg_Type = (short)(cmbMessageType.SelectedIndex + 1);
                _Body = txtArabicMessageBody.Text;
                _From = cmbSender.Text;
                _UserId = Super.CurrentUser.U_Code;
                _Msg_Type = Msg_Type;
                // Sends to whatever is in the single number box, trimmed, without checking it
                // against the list.
                _To = new string[] { txtSingleNumber.Text.Trim() };
                cb = new AsyncCallback(CallBack_s_ar);
                smd_ar.BeginInvoke(_From, _To[0], _Body, Msg_Type, out  er, cb, null);
            }
            catch
            {
                UpdateInterface();
            }
        }


        private void SendEnglishMessages()
        {
            try
            {

                short Msg_Type = (short)(cmbMessageType.SelectedIndex + 1);
                _Body = txtEnglishMessageBody.Text;
                _From = cmbSender.Text;
                _UserId = Super.CurrentUser.U_Code;
                _Msg_Type = Msg_Type;
                HelperDataSet.CurrentNumbersRow[] Numbers = (HelperDataSet.CurrentNumbersRow[])helperDataSet.CurrentNumbers.Select("Sent = 0", "Phone");
                if (Numbers == null || Numbers.Length < 1)
                {
                    UpdateInterface();
                    return;
                }

                if (Numbers.Length == 1)
                {
                    _To = new string[] { Numbers[0].Phone };
                    cb = new AsyncCallback(CallBack_s_en);
                    if (chkAdvancedOption.Checked)
                    {
                        if (!(txtStartWithText.Text.EndsWith(" ") || txtStartWithText.Text.EndsWith("\t")))
                        {
                            txtStartWithText.Text += " ";
                        }
                        if (!(txtEnglishMessageBody.Text.StartsWith(" ") || txtEnglishMessageBody.Text.StartsWith("\r\n") || txtEnglishMessageBody.Text.StartsWith("\n") || txtEnglishMessageBody.Text.StartsWith("\t")))
                        {
                            txtEnglishMessageBody.Text = " " + txtEnglishMessageBody.Text;
                        }
                        _Body = txtStartWithText.Text + " " + Numbers[0].Name + " " + txtEnglishMessageBody.Text;
                    }
                    smd_en.BeginInvoke(_From, _To[0], _Body, Msg_Type, out  er, cb, null);
                }
                else
                {
                    _To = new string[Numbers.Length];
                    for (int i = 0; i < _To.Length; i++)
                    {
                        _To[i] = Numbers[i].Phone;
                    }
                    
                    if (chkAdvancedOption.Checked)
                    {
                        string[] Names = new string[Numbers.Length];
                        for (int i = 0; i < Names.Length; i++)
                        {
                            Names[i] = Numbers[i].Name;
                        }
                        cb = new AsyncCallback(CallBack_m_en_P);
                        mmd_en_P.BeginInvoke(_From, _To, Names, txtStartWithText.Text, _Body, Msg_Type, out NeedConfirm, out er, cb, null);

                    }
                    else
                    {
                        cb = new AsyncCallback(CallBack_m_en);
                        mmd_en.BeginInvoke(_From, _To, _Body, Msg_Type, out NeedConfirm, out er, cb, null);
                    }
                }
            }
            catch { UpdateInterface(); }
        }
        
        private void SendSingleEnglishMessage()
        {
            try
            {

                short Msg_Type = (short)(cmbMessageType.SelectedIndex + 1);
                _Body = txtEnglishMessageBody.Text;
                _From = cmbSender.Text;
                _UserId = Super.CurrentUser.U_Code;
                _Msg_Type = Msg_Type;
                _To = new string[] { txtSingleNumber.Text.Trim() };
                cb = new AsyncCallback(CallBack_s_en);
                smd_en.BeginInvoke(_From, _To[0], _Body, Msg_Type, out  er, cb, null);
            }
            catch
            {
                UpdateInterface();
            }
        }

        /// <summary>
        /// Copies the selected group phones into CurrentNumbers as unsent. Phones already in the
        /// list are skipped, so no duplicates are created.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (HelperDataSet.PhonesInCurrentGroupRow PICG in helperDataSet.PhonesInCurrentGroup)
                {
                    if (PICG.Selected && helperDataSet.CurrentNumbers.FindByPhone(PICG.Phone) == null)
                    {
                        HelperDataSet.CurrentNumbersRow NR = helperDataSet.CurrentNumbers.NewCurrentNumbersRow();
                        NR.Name = PICG.Name;
                        NR.Phone = PICG.Phone;
                        NR.Sent = false;
                        helperDataSet.CurrentNumbers.AddCurrentNumbersRow(NR);
                    }
                }
                tabControl1.SelectedIndex = 0;
                // Sorts on the second grid column.
                CurrentNumbersDataGridView.Sort(CurrentNumbersDataGridView.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                btnSendMessages.Focus();
                UpdateCountersForCurrentNumbers();
            }
            catch { }
        }

        ImportFromPreviousVersion ifpv = Super.ImportAllGroupsFromDbFile;
        string ResultForImportDelegate = "";
        
        string ResultForExportToExcel = "";

        /// <summary>
        /// The update page title drives the refresh timer. If it contains the 20-character marker,
        /// the three characters after the marker are read as a number of seconds.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                HtmlDocument d = webBrowser1.Document;
                String x = d.Title;
                int j = x.IndexOf("asdcvbhnycsdxzesxxxx");
                if (j >= 0)
                {
                    int T_interval = 150;
                    try
                    {
                        // If those characters do not parse, the interval falls back to 150
                        // seconds.
                        T_interval = Int32.Parse(x.Substring(j + 20, 3));
                    }
                    catch
                    {
                        T_interval = 150;
                    }
                    
                    // A value of 0 unregisters the installation and closes the application.
                    if (T_interval == 0)
                    {
                        Super.UnRegisterMe();
                        Application.Exit();
                    }
                    webBrowser1.Visible = true;
                    // Converts seconds to milliseconds. For example, 150 gives 150000.
                    timer1.Interval = T_interval * 1000;

                }
                else
                {
                    // A page without the marker, or a page that throws while loading, hides the
                    // browser. The timer interval is left unchanged.
                    webBrowser1.Visible = false;
                }
            }
            catch { webBrowser1.Visible = false; }
        }

        /// <summary>
        /// Each tick hides the browser and reloads the update page. DocumentCompleted decides again
        /// whether it is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                webBrowser1.Visible = false;
                webBrowser1.Navigate(Super.Get_Update_URL());
            }
            catch { }
        }
    }
}
