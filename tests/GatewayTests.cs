using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SMSsender.Tests
{
    /// <summary>
    /// The gateway jobs through the main windows' handlers, against the gateway stand-in. A job
    /// that both windows offer runs in each (the Type argument).
    /// </summary>
    public class GatewayTests : IDisposable
    {
        /// <summary>
        /// An Arabic body that the tests expect to be sent in two parts.
        /// </summary>
        private const string Arabic71 = "مرحبا بكم في خدمة الرسائل القصيرة نرجو ان تنال رسالتنا هذه اعجابكم شكرا";
        /// <summary>
        /// Set by Open; every helper and Dispose work on this window.
        /// </summary>
        private Form F;

        public void Dispose()
        {
            // F is null when a test fails before Open.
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
            return (T)Open(typeof(T), Gateway);
        }

        private Form Open(Type Window, params string[] Gateway)
        {
            Harness.LoadDatabase();
            Harness.StartGateway(Gateway);
            // Passing true lets Activator use a non-public constructor.
            F = (Form)Activator.CreateInstance(Window, true);
            // Only the reference matching the window's type is set; the other becomes null.
            Super.arabicForm = F as ArabicForm;
            Super.englishForm = F as EnglishForm;
            F.Show();
            return F;
        }

        /// <summary>
        /// Gets a control or component from the window's private field of that name.
        /// </summary>
        private T C<T>(string Name)
        {
            return Harness.Get<T>(F, Name);
        }

        private string Text(string Name)
        {
            return C<Control>(Name).Text;
        }

        /// <summary>The body of each language's tab; each window sends its first tab unless told.</summary>
        private void Body(string Arabic, string English)
        {
            C<TextBox>("txtArabicMessageBody").Text = Arabic;
            C<TextBox>("txtEnglishMessageBody").Text = English;
        }

        /// <summary>The sender list from the gateway, then the numbers to send to.</summary>
        private void Ready(params string[] Phones)
        {
            // The sender list has loaded once the button is enabled again, and the first sender
            // must then be selected.
            Harness.Click(F, "btnUpdateSender_Click");
            Assert.True(Harness.WaitFor(() => C<Button>("btnUpdateSender").Enabled));
            Assert.Equal(0, C<ComboBox>("cmbSender").SelectedIndex);
            HelperDataSet.CurrentNumbersDataTable T = C<HelperDataSet>("helperDataSet").CurrentNumbers;
            foreach (string P in Phones)
            {
                HelperDataSet.CurrentNumbersRow R = T.NewCurrentNumbersRow();
                // Each entry is "phone" or "phone name"; without a name, "Name" is used.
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
            // Both send buttons must be enabled, with up to 20 s for batch sends.
            Assert.True(Harness.WaitFor(() => C<Button>("btnSendMessages").Enabled && C<Button>("btnSendSingleMessage").Enabled, 20000));
        }

        private long Count(string Where, params object[] Values)
        {
            // The clause is concatenated as written and values bind to its ? placeholders; SQLite
            // returns COUNT as a 64-bit integer.
            return (long)Harness.Sql("SELECT COUNT(*) FROM SENT_MESSAGES WHERE " + Where, Values);
        }

        /// <summary>
        /// A balance of 100 shows red and 101 green, each shown with one decimal place.
        /// </summary>
        [Theory]
        [InlineData(typeof(EnglishForm), "100", "100.0", "Red")]
        [InlineData(typeof(ArabicForm), "101", "101.0", "Green")]
        public void GetBalanceShowsItRedAtOrBelow100(Type Window, string Balance, string Shown, string Colour)
        {
            Open(Window, "--balance", Balance);
            Harness.Click(F, "btnGetBalance_Click");
            // The label stays empty until the gateway replies.
            Assert.True(Harness.WaitFor(() => Text("lblCurrentBalance") != ""));
            Assert.Equal(Shown, Text("lblCurrentBalance"));
            Assert.Equal(Color.FromName(Colour), C<Label>("lblCurrentBalance").ForeColor);
        }

        [Fact]
        public void SendArabicToTheTypedNumber()
        {
            Open<ArabicForm>("--balance", "50");
            Ready();
            C<TextBox>("txtArabicMessageBody").Text = Arabic71;
            // Five digits are refused with a message, and nothing is stored.
            C<TextBox>("txtSingleNumber").Text = "96512";
            Send("btnSendSingleMessage_Click");
            Assert.StartsWith("رقم التليفون غير ملائم", Harness.Messages[0]);
            Assert.Equal(0L, Count("1 = 1"));
            C<TextBox>("txtSingleNumber").Text = "96550000001";
            Send("btnSendSingleMessage_Click");
            Assert.Single(Harness.Messages);
            // Two parts cost 2, so 50 becomes 48.
            Assert.Equal("48.0", Text("lblCurrentBalance"));
            Assert.Equal(1L, Count("Msg_To = ? AND Msg_Parts = 2 AND Msg_Cost = 2 AND Msg_Unicode = 1 AND Msg_Body = ?", "96550000001", Arabic71));
        }

        [Fact]
        public void SendEnglishToTheTypedNumber()
        {
            Open<EnglishForm>("--balance", "50");
            Ready();
            C<TextBox>("txtSingleNumber").Text = "96550000001";
            // Arabic characters in the English body are refused before anything is sent.
            C<TextBox>("txtEnglishMessageBody").Text = "Hello مرحبا";
            Send("btnSendSingleMessage_Click");
            Assert.Equal(new string[] { "English message can't contain a unicode char(s)!" }, Harness.Messages);
            Assert.Equal(0L, Count("1 = 1"));
            C<TextBox>("txtEnglishMessageBody").Text = "Hello";
            Send("btnSendSingleMessage_Click");
            // The earlier refusal is still the only message; a successful send adds none.
            Assert.Single(Harness.Messages);
            // One part costs 1, so 50 becomes 49.
            Assert.Equal("49.0", Text("lblCurrentBalance"));
            Assert.Equal(1L, Count("Msg_To = ? AND Msg_Unicode = 0 AND Msg_Body = 'Hello'", "96550000001"));
        }

        /// <summary>The Arabic window's English tab and the English window's Arabic tab.</summary>
        [Theory]
        [InlineData(typeof(ArabicForm), "txtEnglishMessageBody", "Hello", false)]
        [InlineData(typeof(EnglishForm), "txtArabicMessageBody", "مرحبا", true)]
        public void SendInTheWindowsSecondLanguage(Type Window, string Box, string Message, bool Unicode)
        {
            Open(Window, "--balance", "50");
            Ready();
            // Selects the second tab, so the body is taken from the other language's box.
            C<TabControl>("MessageBodyTab").SelectedIndex = 1;
            C<TextBox>(Box).Text = Message;
            C<TextBox>("txtSingleNumber").Text = "96550000001";
            Send("btnSendSingleMessage_Click");
            Assert.Empty(Harness.Messages);
            Assert.Equal("49.0", Text("lblCurrentBalance"));
            // Unicode follows the tab's language, not the window's: true for the Arabic tab.
            Assert.Equal(1L, Count("Msg_To = '96550000001' AND Msg_Unicode = ? AND Msg_Body = ?", Unicode, Message));
        }

        [Fact]
        public void SendToTheListInBatches()
        {
            // Started without a balance option.
            ArabicForm A = Open<ArabicForm>();
            // "1234567" is not a valid number, so it is left unsent.
            Ready("96550000001", "96550000002", "1234567", "96550000003");
            C<TextBox>("txtArabicMessageBody").Text = Arabic71;
            // Index 0 gives batches of one number here, so lblSent changes once for each send.
            C<ComboBox>("cmbBulkSize").SelectedIndex = 0;
            List<string> Progress = new List<string>();
            // Records the sent count and progress bar together at each change of lblSent.
            C<Label>("lblSent").TextChanged += delegate { Progress.Add(Text("lblSent") + "/" + C<ProgressBar>("progressBar1").Value); };
            Send("btnSendMessages_Click");
            // The bar counts against all four numbers, so 1 of 4 is 25 and 3 of 4 is 75.
            Assert.Equal(new string[] { "1/25", "2/50", "3/75" }, Progress);
            Assert.Empty(Harness.Messages);
            HelperDataSet.CurrentNumbersDataTable T = C<HelperDataSet>("helperDataSet").CurrentNumbers;
            Assert.False(T.FindByPhone("1234567").Sent);
            Assert.True(T.FindByPhone("96550000003").Sent);
            // The one invalid number remains.
            Assert.Equal("1", Text("lblRest"));
            // Three two-part messages are charged 6 in all.
            Assert.Equal("994.0", Text("lblCurrentBalance"));
            Assert.Equal(3L, Count("Msg_Parts = 2"));
        }

        [Theory]
        [InlineData(typeof(EnglishForm))]
        [InlineData(typeof(ArabicForm))]
        public void StopEndsBetweenBatchesAndTheNextSendSendsOnlyTheUnsent(Type Window)
        {
            Open(Window);
            Ready("96550000001", "96550000002", "96550000003");
            Body("Hello", "Hello");
            C<ComboBox>("cmbBulkSize").SelectedIndex = 0;
            // Stop is clicked at the first change of lblSent, so the send ends after its first
            // batch.
            EventHandler Stop = delegate { Harness.Click(F, "btnStop_Click"); };
            C<Label>("lblSent").TextChanged += Stop;
            Send("btnSendMessages_Click");
            C<Label>("lblSent").TextChanged -= Stop;
            // Only the first number was sent.
            Assert.Equal("1", Text("lblSent"));
            Assert.Equal(1L, Count("1 = 1"));
            // The next send sends only the two unsent numbers, so none goes twice.
            Send("btnSendMessages_Click");
            Assert.Equal("3", Text("lblSent"));
            Assert.Equal(3L, Count("1 = 1"));
            Assert.Equal(1L, Count("Msg_To = '96550000001'"));
        }

        /// <summary>
        /// With the advanced option, each body is built as the start text, the number's name, then
        /// the body; Alert is the confirmation shown before each send.
        /// </summary>
        [Theory]
        [InlineData(typeof(EnglishForm), "You are about to send a personalized SMS")]
        [InlineData(typeof(ArabicForm), "انت على وشك القيام بإرسال رسالة تتضمن جملة استهلالية")]
        public void PersonalisedSendToSeveralThenOne(Type Window, string Alert)
        {
            Open(Window);
            Ready("96550000001 Ali", "96550000002 Sara");
            C<CheckBox>("chkAdvancedOption").Checked = true;
            C<TextBox>("txtStartWithText").Text = "Dear";
            Body("welcome", "welcome");
            // Yes confirms the personalised-send alert.
            Harness.MessageButton = "Yes";
            Send("btnSendMessages_Click");
            Assert.Equal(1L, Count("Msg_To = '96550000001' AND Msg_Body = 'Dear Ali welcome'"));
            Assert.Equal(1L, Count("Msg_To = '96550000002' AND Msg_Body = 'Dear Sara welcome'"));
            Ready("96550000003 Omar");
            Send("btnSendMessages_Click");
            // The single-number send is matched with LIKE, which requires only the three pieces in
            // that order.
            Assert.Equal(1L, Count("Msg_To = '96550000003' AND Msg_Body LIKE 'Dear%Omar%welcome'"));
            // One alert per send, and no other message.
            Assert.Equal(2, Harness.Messages.FindAll(M => M.StartsWith(Alert)).Count);
            Assert.Equal(2, Harness.Messages.Count);
        }

        /// <summary>
        /// The second of three batches is lost, or the last, which leaves nothing to resend.
        /// </summary>
        [Theory]
        [InlineData(typeof(ArabicForm), "2")]
        [InlineData(typeof(EnglishForm), "2")]
        [InlineData(typeof(ArabicForm), "3")]
        [InlineData(typeof(EnglishForm), "3")]
        public void LostReplyAsksToConfirmThenSynchronizesAndResendsTheRest(Type Window, string Lost)
        {
            Open(Window, "--lose-reply", Lost);
            Ready("96550000001", "96550000002", "96550000003");
            Body("مرحبا", "Hello");
            C<ComboBox>("cmbBulkSize").SelectedIndex = 0;
            string Unknown = null;
            // The dialog shown for the lost reply: its lblX text is kept and btnSyn is clicked to
            // synchronise.
            Harness.Dialogs(D =>
            {
                Unknown = Harness.Get<Label>(D, "lblX").Text;
                Harness.Get<Button>(D, "btnSyn").PerformClick();
            });
            Send("btnSendMessages_Click");
            Assert.Equal("1", Unknown);
            Assert.Empty(Harness.Messages);
            // Every number is marked sent by the end.
            Assert.Empty(C<HelperDataSet>("helperDataSet").CurrentNumbers.Select("Sent = 0"));
            // Three one-part messages are charged 3, so the lost batch is not charged twice.
            Assert.Equal("997.0", Text("lblCurrentBalance"));
            Assert.Equal(3L, Count("1 = 1"));
            // The number whose reply was lost is stored once, not sent again.
            Assert.Equal(1L, Count("Msg_To = '96550000002'"));
        }

        [Theory]
        [InlineData(typeof(ArabicForm))]
        [InlineData(typeof(EnglishForm))]
        public void QueryTheStatusOfASentMessage(Type Window)
        {
            Open(Window);
            Ready("96550000001");
            Body("مرحبا", "Hello");
            Send("btnSendMessages_Click");
            // Selects the third tab before loading the report.
            C<TabControl>("tabControl1").SelectedIndex = 2;
            Harness.Click(F, "btnLast10Message_Click");
            DataGridView G = C<DataGridView>("MessagesReportDataGridView");
            // The report reloads with the one sent message.
            Assert.True(Harness.WaitFor(() => G.Rows.Count == 1));
            // A status query needs a selected row.
            G.Rows[0].Selected = true;
            Harness.Click(F, "btnQueryMessage_Click");
            Assert.True(Harness.WaitFor(() => Text("lblMessageStatus") != ""));
            Assert.Equal("Delivered", Text("lblMessageStatus"));
        }

        [Theory]
        [InlineData(typeof(EnglishForm), "from date must be less than or equal to date")]
        [InlineData(typeof(ArabicForm), "يجب ان يكون تاريخ بداية الفترة اقل من او يساوي نهايتها")]
        public void ReportsTabListsWhatWasSent(Type Window, string EndBeforeStart)
        {
            Open(Window);
            Ready("96550000001", "96550000002");
            // Two parts in either language.
            Body(Arabic71, new string('x', 161));
            Send("btnSendMessages_Click");
            C<ComboBox>("cmbMessageType").SelectedIndex = 1;
            C<TextBox>("txtSingleNumber").Text = "96550000009";
            Send("btnSendSingleMessage_Click");
            Harness.Click(F, "btnLast10Message_Click");
            // Two batch messages plus the single one: three messages, each of two parts, costing
            // 6.
            Assert.Equal(new string[] { "3", "6", "6" }, new string[] { Text("lblSentCounter"), Text("lblSentParts"), Text("lblSentCost") });
            C<ComboBox>("cmbFilter").SelectedIndex = 2;
            // An end date of yesterday, before today's start date, must be refused with a message.
            C<DateTimePicker>("dtpToDate").Value = DateTime.Today.AddDays(-1);
            Harness.Click(F, "btnGetSentMessages_Click");
            Assert.Equal(new string[] { EndBeforeStart }, Harness.Messages);
            // Yesterday through today, with filter index 2, is expected to list one message.
            C<DateTimePicker>("dtpFromDate").Value = DateTime.Today.AddDays(-1);
            C<DateTimePicker>("dtpToDate").Value = DateTime.Today;
            Harness.Click(F, "btnGetSentMessages_Click");
            Assert.True(Harness.WaitFor(() => C<Button>("btnGetSentMessages").Enabled));
            Assert.Equal("1", Text("lblSentCounter"));
            // A fragment of the number matches 96550000002: one message of two parts.
            C<TextBox>("txtSearchByNumber").Text = "0000002";
            Harness.Click(F, "btnShowSentMsgByNumber_Click");
            Assert.True(Harness.WaitFor(() => C<Button>("btnGetSentMessages").Enabled));
            Assert.Equal("1", Text("lblSentCounter"));
            Assert.Equal("2", Text("lblSentParts"));
        }

        [Theory]
        [InlineData(typeof(ArabicForm), "لا يمكن اغلاق البرنامج اثناء عملية الارسال")]
        [InlineData(typeof(EnglishForm), "Please wait to finish sending first!")]
        public void WindowWillNotCloseWhileASendRuns(Type Window, string Refusal)
        {
            Open(Window);
            Ready("96550000001", "96550000002");
            Body("Hello", "Hello");
            // Not waited for, so the send is still running when Close is called.
            Harness.Click(F, "btnSendMessages_Click");
            F.Close();
            Assert.Equal(new string[] { Refusal }, Harness.Messages);
            // The refusal keeps the window open and shown.
            Assert.False(F.IsDisposed);
            Assert.True(F.Visible);
            // Waits for the send to end before Dispose runs.
            Assert.True(Harness.WaitFor(() => C<Button>("btnSendMessages").Enabled, 20000));
        }

        /// <summary>
        /// The ping loop that Load starts: the Send page's indicator is seen on the screen while
        /// the gateway answers, and goes with the next ping (every 20 s) once it stops.
        /// </summary>
        [Theory]
        [InlineData(typeof(ArabicForm))]
        [InlineData(typeof(EnglishForm))]
        public void ConnectionIndicatorShowsWhetherTheGatewayAnswers(Type Window)
        {
            Open(Window);
            Control Indicator = C<Control>("PingImageforTab1");
            // Reads the actual screen pixel at (8, 8) inside the indicator, so the test checks
            // what is drawn, not only the Visible property.
            Func<int> Shade = () =>
            {
                using (Bitmap B = new Bitmap(1, 1))
                using (Graphics G = Graphics.FromImage(B))
                {
                    G.CopyFromScreen(Indicator.PointToScreen(new Point(8, 8)), Point.Empty, new Size(1, 1));
                    return B.GetPixel(0, 0).ToArgb();
                }
            };
            Assert.True(Harness.WaitFor(() => Indicator.Visible && Shade() == Color.LimeGreen.ToArgb()));
            Harness.StopGateway();
            // 25 s allows for one ping interval of 20 s.
            Assert.True(Harness.WaitFor(() => !Indicator.Visible, 25000));
        }

        [Fact]
        public void OnlineServicesNeedTheGateway()
        {
            Open<EnglishForm>();
            Harness.Click(F, "btnOnlineServices_Click");
            // With the gateway running, no message appears.
            Assert.Empty(Harness.Messages);
            Harness.StopGateway();
            Harness.Click(F, "btnOnlineServices_Click");
            Assert.Equal(new string[] { "Please connect to the internet first!" }, Harness.Messages);
        }
    }
}
