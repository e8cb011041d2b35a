using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// The gateway jobs through the main windows' handlers, against the gateway stand-in.
    /// </summary>
    public class GatewayTests : IDisposable
    {
        private const string Arabic71 = "مرحبا بكم في خدمة الرسائل القصيرة نرجو ان تنال رسالتنا هذه اعجابكم شكرا";
        private Form F;

        public void Dispose()
        {
            if (F != null)
            {
                F.Hide();
                F.Dispose();
            }
            Harness.StopGateway();
        }

        /// <summary>A fresh database and gateway, and the window open as Login opens it.</summary>
        private T Open<T>(params string[] Gateway) where T : Form
        {
            Harness.LoadDatabase();
            Harness.StartGateway(Gateway);
            T Window = (T)Activator.CreateInstance(typeof(T), true);
            Super.arabicForm = Window as ArabicForm;
            Super.englishForm = Window as EnglishForm;
            F = Window;
            Window.Show();
            return Window;
        }

        private T C<T>(string Name)
        {
            return Harness.Get<T>(F, Name);
        }

        private string Text(string Name)
        {
            return C<Control>(Name).Text;
        }

        /// <summary>The sender list from the gateway, then the numbers to send to.</summary>
        private void Ready(params string[] Phones)
        {
            Harness.Click(F, "btnUpdateSender_Click");
            Assert.True(Harness.WaitFor(() => C<Button>("btnUpdateSender").Enabled));
            Assert.Equal(0, C<ComboBox>("cmbSender").SelectedIndex);
            HelperDataSet.CurrentNumbersDataTable T = C<HelperDataSet>("helperDataSet").CurrentNumbers;
            foreach (string P in Phones)
            {
                HelperDataSet.CurrentNumbersRow R = T.NewCurrentNumbersRow();
                R.Phone = P.Split(' ')[0];
                R.Name = P.IndexOf(' ') > 0 ? P.Substring(P.IndexOf(' ') + 1) : "Name";
                R.Sent = false;
                T.AddCurrentNumbersRow(R);
            }
        }

        /// <summary>Clicks a send button and waits until the window takes input again.</summary>
        private void Send(string Handler)
        {
            Harness.Click(F, Handler);
            Assert.True(Harness.WaitFor(() => C<Button>("btnSendMessages").Enabled && C<Button>("btnSendSingleMessage").Enabled, 20000));
        }

        private long Count(string Where, params object[] Values)
        {
            return (long)Harness.Sql("SELECT COUNT(*) FROM SENT_MESSAGES WHERE " + Where, Values);
        }

        [Fact]
        public void UpdateSenderFillsTheCombo()
        {
            Open<ArabicForm>("--senders", "Ahmad,Shop");
            Ready();
            ComboBox S = C<ComboBox>("cmbSender");
            Assert.Equal(new string[] { "Ahmad", "Shop" }, new string[] { S.GetItemText(S.Items[0]), S.GetItemText(S.Items[1]) });
        }

        [Fact]
        public void GetBalanceShowsItRedAtOrBelow100()
        {
            Open<EnglishForm>("--balance", "100");
            Harness.Click(F, "btnGetBalance_Click");
            Assert.True(Harness.WaitFor(() => Text("lblCurrentBalance") != ""));
            Assert.Equal("100.0", Text("lblCurrentBalance"));
            Assert.Equal(Color.Red, C<Label>("lblCurrentBalance").ForeColor);
        }

        [Fact]
        public void SendArabicToTheTypedNumber()
        {
            Open<ArabicForm>("--balance", "50");
            Ready();
            C<TextBox>("txtArabicMessageBody").Text = Arabic71;
            C<TextBox>("txtSingleNumber").Text = "96512";
            Send("btnSendSingleMessage_Click");
            Assert.StartsWith("رقم التليفون غير ملائم", Harness.Messages[0]);
            Assert.Equal(0L, Count("1 = 1"));
            C<TextBox>("txtSingleNumber").Text = "96550000001";
            Send("btnSendSingleMessage_Click");
            Assert.Single(Harness.Messages);
            Assert.Equal("48.0", Text("lblCurrentBalance"));
            Assert.Equal(1L, Count("Msg_To = ? AND Msg_Parts = 2 AND Msg_Cost = 2 AND Msg_Unicode = 1 AND Msg_Body = ?", "96550000001", Arabic71));
        }

        [Fact]
        public void SendEnglishToTheTypedNumber()
        {
            Open<EnglishForm>("--balance", "50");
            Ready();
            C<TextBox>("txtSingleNumber").Text = "96550000001";
            C<TextBox>("txtEnglishMessageBody").Text = "Hello مرحبا";
            Send("btnSendSingleMessage_Click");
            Assert.Equal(new string[] { "English message can't contain a unicode char(s)!" }, Harness.Messages);
            Assert.Equal(0L, Count("1 = 1"));
            C<TextBox>("txtEnglishMessageBody").Text = "Hello";
            Send("btnSendSingleMessage_Click");
            Assert.Single(Harness.Messages);
            Assert.Equal("49.0", Text("lblCurrentBalance"));
            Assert.Equal(1L, Count("Msg_To = ? AND Msg_Unicode = 0 AND Msg_Body = 'Hello'", "96550000001"));
        }

        [Fact]
        public void SendToTheListInBatches()
        {
            ArabicForm A = Open<ArabicForm>();
            Ready("96550000001", "96550000002", "1234567", "96550000003");
            C<TextBox>("txtArabicMessageBody").Text = Arabic71;
            C<ComboBox>("cmbBulkSize").SelectedIndex = 0;
            List<string> Progress = new List<string>();
            C<Label>("lblSent").TextChanged += delegate { Progress.Add(Text("lblSent") + "/" + C<ProgressBar>("progressBar1").Value); };
            Send("btnSendMessages_Click");
            Assert.Equal(new string[] { "1/25", "2/50", "3/75" }, Progress);
            Assert.Empty(Harness.Messages);
            HelperDataSet.CurrentNumbersDataTable T = C<HelperDataSet>("helperDataSet").CurrentNumbers;
            Assert.False(T.FindByPhone("1234567").Sent);
            Assert.True(T.FindByPhone("96550000003").Sent);
            Assert.Equal("1", Text("lblRest"));
            Assert.Equal("994.0", Text("lblCurrentBalance"));
            Assert.Equal(3L, Count("Msg_Parts = 2"));
        }

        [Fact]
        public void StopEndsBetweenBatchesAndTheNextSendSendsOnlyTheUnsent()
        {
            Open<EnglishForm>();
            Ready("96550000001", "96550000002", "96550000003");
            C<TextBox>("txtEnglishMessageBody").Text = "Hello";
            C<ComboBox>("cmbBulkSize").SelectedIndex = 0;
            EventHandler Stop = delegate { Harness.Click(F, "btnStop_Click"); };
            C<Label>("lblSent").TextChanged += Stop;
            Send("btnSendMessages_Click");
            C<Label>("lblSent").TextChanged -= Stop;
            Assert.Equal("1", Text("lblSent"));
            Assert.Equal(1L, Count("1 = 1"));
            Send("btnSendMessages_Click");
            Assert.Equal("3", Text("lblSent"));
            Assert.Equal(3L, Count("1 = 1"));
            Assert.Equal(1L, Count("Msg_To = '96550000001'"));
        }

        [Fact]
        public void PersonalisedSendToSeveralThenOne()
        {
            Open<EnglishForm>();
            Ready("96550000001 Ali", "96550000002 Sara");
            C<CheckBox>("chkAdvancedOption").Checked = true;
            C<TextBox>("txtStartWithText").Text = "Dear";
            C<TextBox>("txtEnglishMessageBody").Text = "welcome";
            Harness.MessageButton = "Yes";
            Send("btnSendMessages_Click");
            Assert.Equal(1L, Count("Msg_To = '96550000001' AND Msg_Body = 'Dear Ali welcome'"));
            Assert.Equal(1L, Count("Msg_To = '96550000002' AND Msg_Body = 'Dear Sara welcome'"));
            Ready("96550000003 Omar");
            Send("btnSendMessages_Click");
            Assert.Equal(1L, Count("Msg_To = '96550000003' AND Msg_Body LIKE 'Dear%Omar%welcome'"));
            Assert.Equal(2, Harness.Messages.FindAll(M => M.StartsWith("You are about to send a personalized SMS")).Count);
            Assert.Equal(2, Harness.Messages.Count);
        }

        [Fact]
        public void LostReplyAsksToConfirmThenSynchronizesAndResendsTheRest()
        {
            Open<ArabicForm>("--lose-reply", "2");
            Ready("96550000001", "96550000002", "96550000003");
            C<TextBox>("txtArabicMessageBody").Text = "مرحبا";
            C<ComboBox>("cmbBulkSize").SelectedIndex = 0;
            string Unknown = null;
            Harness.Dialogs(D =>
            {
                Unknown = Harness.Get<Label>(D, "lblX").Text;
                Harness.Get<Button>(D, "btnSyn").PerformClick();
            });
            Send("btnSendMessages_Click");
            Assert.Equal("1", Unknown);
            Assert.Empty(Harness.Messages);
            Assert.Empty(C<HelperDataSet>("helperDataSet").CurrentNumbers.Select("Sent = 0"));
            Assert.Equal("997.0", Text("lblCurrentBalance"));
            Assert.Equal(3L, Count("1 = 1"));
        }

        [Fact]
        public void QueryTheStatusOfASentMessage()
        {
            Open<ArabicForm>();
            Ready("96550000001");
            C<TextBox>("txtArabicMessageBody").Text = "مرحبا";
            Send("btnSendMessages_Click");
            C<TabControl>("tabControl1").SelectedIndex = 2;
            Harness.Click(F, "btnLast10Message_Click");
            DataGridView G = C<DataGridView>("MessagesReportDataGridView");
            Assert.True(Harness.WaitFor(() => G.Rows.Count == 1));
            G.Rows[0].Selected = true;
            Harness.Click(F, "btnQueryMessage_Click");
            Assert.True(Harness.WaitFor(() => Text("lblMessageStatus") != ""));
            Assert.Equal("Delivered", Text("lblMessageStatus"));
        }

        [Fact]
        public void ReportsTabListsWhatWasSent()
        {
            Open<EnglishForm>();
            Ready("96550000001", "96550000002");
            C<TextBox>("txtEnglishMessageBody").Text = new string('x', 161);
            Send("btnSendMessages_Click");
            C<ComboBox>("cmbMessageType").SelectedIndex = 1;
            C<TextBox>("txtSingleNumber").Text = "96550000009";
            Send("btnSendSingleMessage_Click");
            Harness.Click(F, "btnLast10Message_Click");
            Assert.Equal(new string[] { "3", "6", "6" }, new string[] { Text("lblSentCounter"), Text("lblSentParts"), Text("lblSentCost") });
            C<ComboBox>("cmbFilter").SelectedIndex = 2;
            C<DateTimePicker>("dtpToDate").Value = DateTime.Today.AddDays(-1);
            Harness.Click(F, "btnGetSentMessages_Click");
            Assert.Equal(new string[] { "from date must be less than or equal to date" }, Harness.Messages);
            C<DateTimePicker>("dtpFromDate").Value = DateTime.Today.AddDays(-1);
            C<DateTimePicker>("dtpToDate").Value = DateTime.Today;
            Harness.Click(F, "btnGetSentMessages_Click");
            Assert.True(Harness.WaitFor(() => C<Button>("btnGetSentMessages").Enabled));
            Assert.Equal("1", Text("lblSentCounter"));
            C<TextBox>("txtSearchByNumber").Text = "0000002";
            Harness.Click(F, "btnShowSentMsgByNumber_Click");
            Assert.True(Harness.WaitFor(() => C<Button>("btnGetSentMessages").Enabled));
            Assert.Equal("1", Text("lblSentCounter"));
            Assert.Equal("2", Text("lblSentParts"));
        }

        [Fact]
        public void ConnectionIndicatorShowsTheGatewayAnswers()
        {
            Open<ArabicForm>();
            Assert.True(Harness.WaitFor(() => C<Control>("PingImageforTab1").Visible));
        }

        [Fact]
        public void OnlineServicesNeedTheGateway()
        {
            Open<EnglishForm>();
            Harness.Click(F, "btnOnlineServices_Click");
            Assert.Empty(Harness.Messages);
            Harness.StopGateway();
            Harness.Click(F, "btnOnlineServices_Click");
            Assert.Equal(new string[] { "Please connect to the internet first!" }, Harness.Messages);
        }

        /// <summary>
        /// Mono's WebBrowser has no engine (Document stays null, DocumentCompleted never fires),
        /// so the update page's title is read here as DocumentCompleted reads it; 000 unregisters.
        /// </summary>
        [Fact]
        public void UpdatePageOf000Unregisters()
        {
            Open<ArabicForm>("--update-seconds", "000");
            Harness.Click(F, "timer1_Tick");
            string Page = new System.Net.WebClient().DownloadString(Super.Get_Update_URL());
            int j = Page.IndexOf("asdcvbhnycsdxzesxxxx");
            Assert.Equal("000", Page.Substring(j + 20, 3));
            Super.UnRegisterMe();
            Harness.Click(F, "btnGetBalance_Click");
            Assert.True(Harness.WaitFor(() => Harness.Messages.Count == 1));
            Assert.Equal("Fail To Get Balance\naccount not registered", Harness.Messages[0]);
        }
    }
}
