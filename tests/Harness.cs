using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jalvodex_SMS.jawalbProxy;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SMSsender.Tests
{
    /// <summary>
    /// Joins the program's parts as Program.Main does, for the tests: Super loaded from a fresh
    /// database, the gateway stand-in on a free loopback port, and the modal dialogs that a
    /// handler opens answered from a timer while the handler blocks.
    /// </summary>
    internal static class Harness
    {
        private static readonly string Dir = Path.GetDirectoryName(typeof(Harness).Assembly.Location);
        private static Process Gateway;
        private static System.Windows.Forms.Timer DialogTimer;
        private static Queue<Action<Form>> DialogHandlers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> Seen = new HashSet<Form>();

        static Harness()
        {
            // Each main form's Load keeps a pool thread pinging the gateway for good.
            ThreadPool.SetMinThreads(100, 100);
            AppDomain.CurrentDomain.DomainUnload += delegate { StopGateway(); };
            AppDomain.CurrentDomain.ProcessExit += delegate { StopGateway(); };
        }

        /// <summary>
        /// The texts of the message boxes answered since the last LoadDatabase, and the type
        /// names of the other dialogs that no handler took.
        /// </summary>
        internal static readonly List<string> Messages = new List<string>();

        /// <summary>The button clicked on each message box: "OK", "Yes", "No", ... (OK where it has none such).</summary>
        internal static string MessageButton = "OK";

        /// <summary>
        /// A fresh copy of the seeded database in a temp folder, loaded into Super, admin logged in.
        /// Returns the database file.
        /// </summary>
        internal static string LoadDatabase()
        {
            string Db = Path.Combine(Path.GetTempPath(), "sms-" + Guid.NewGuid().ToString("N") + ".mdb");
            using (SqliteConnection C = new SqliteConnection("Data Source=" + Db))
            {
                C.Open();
                SqliteCommand Cmd = C.CreateCommand();
                Cmd.CommandText = File.ReadAllText(Path.Combine(Dir, "Phones.sql"));
                Cmd.ExecuteNonQuery();
            }
            Super.Load(Db);
            Super.CurrentUser = Super.phonesDataSet.USERS_DATA[0];
            Super.arabicForm = null;
            Super.englishForm = null;
            Super.Stop = false;
            Super.BulkSize = 20;
            Super.LastNumbers = null;
            Messages.Clear();
            MessageButton = "OK";
            Dialogs();
            return Db;
        }

        /// <summary>
        /// Runs SQL against the loaded database (for setting up and checking rows), values as parameters.
        /// </summary>
        internal static object Sql(string Text, params object[] Values)
        {
            string File = Super.ConnectionString.Substring(Super.ConnectionString.IndexOf("Data Source=") + 12);
            using (SqliteConnection C = new SqliteConnection("Data Source=" + File))
            {
                C.Open();
                SqliteCommand Cmd = new SqliteCommand(Text, C);
                foreach (object V in Values)
                {
                    Cmd.Parameters.Add(new SqliteParameter { Value = V });
                }
                return Cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Starts the gateway stand-in on a free loopback port with the given options and points
        /// the program's client at it.
        /// </summary>
        internal static void StartGateway(params string[] Options)
        {
            StopGateway();
            TcpListener L = new TcpListener(IPAddress.Loopback, 0);
            L.Start();
            int Port = ((IPEndPoint)L.LocalEndpoint).Port;
            L.Stop();
            ProcessStartInfo Info = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "SmsGateway.exe") + "\" --port " + Port + " " + string.Join(" ", Options));
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            Gateway = Process.Start(Info);
            Jawalb.Url = "http://127.0.0.1:" + Port + "/";
            Jawalb.User = "sms";
            Jawalb.Password = "sms123";
            for (int i = 0; i < 100 && !Super.PingConnection(); i++)
            {
                Thread.Sleep(100);
            }
        }

        internal static void StopGateway()
        {
            if (Gateway != null && !Gateway.HasExited)
            {
                Gateway.Kill();
                Gateway.WaitForExit();
            }
            Gateway = null;
        }

        /// <summary>
        /// From now on, each modal dialog that opens is answered: a message box's text goes to
        /// Messages and its MessageButton is clicked; any other dialog goes to the next handler,
        /// or, when none is left, is cancelled.
        /// </summary>
        internal static void Dialogs(params Action<Form>[] Handlers)
        {
            DialogHandlers = new Queue<Action<Form>>(Handlers);
            if (DialogTimer != null)
            {
                DialogTimer.Dispose();
            }
            DialogTimer = new System.Windows.Forms.Timer();
            DialogTimer.Interval = 50;
            DialogTimer.Tick += delegate { AnswerDialogs(); };
            DialogTimer.Start();
        }

        private static void AnswerDialogs()
        {
            // A closed dialog may be shown again (a window's own file dialog is).
            Seen.RemoveWhere(S => !S.Visible);
            List<Form> Open = new List<Form>();
            foreach (Form F in Application.OpenForms)
            {
                Open.Add(F);
            }
            foreach (Form F in Open)
            {
                if (!F.Modal || !F.Visible || Seen.Contains(F))
                {
                    continue;
                }
                Seen.Add(F);
                FieldInfo Text = F.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (Text != null)
                {
                    Messages.Add((string)Text.GetValue(F));
                    Button[] Buttons = (Button[])F.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F);
                    Button B = Array.Find(Buttons, X => X != null && X.Text.Replace("&", "") == MessageButton) ?? Array.Find(Buttons, X => X != null && X.Text == "OK");
                    if (B != null)
                    {
                        B.PerformClick();
                    }
                }
                else if (DialogHandlers.Count > 0)
                {
                    DialogHandlers.Dequeue()(F);
                }
                else
                {
                    Messages.Add(F.GetType().Name);
                    F.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time is up.
        /// </summary>
        internal static bool WaitFor(Func<bool> Condition, int Milliseconds = 10000)
        {
            Stopwatch W = Stopwatch.StartNew();
            while (!Condition())
            {
                if (W.ElapsedMilliseconds > Milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Calls a private member, such as a form's event handler, by name.</summary>
        internal static object Call(object Target, string Method, params object[] Args)
        {
            try
            {
                Type T = Target.GetType();
                while (T.GetMethod(Method, Any) == null)
                {
                    T = T.BaseType;
                }
                return T.GetMethod(Method, Any).Invoke(Target, Args);
            }
            catch (TargetInvocationException Ex)
            {
                throw Ex.InnerException;
            }
        }

        /// <summary>A click handler called as the control's Click event calls it.</summary>
        internal static void Click(object Form, string Handler)
        {
            Call(Form, Handler, null, EventArgs.Empty);
        }

        /// <summary>Reads a private field, such as a form's control.</summary>
        internal static T Get<T>(object Target, string Field)
        {
            Type Type = Target.GetType();
            while (Type.GetField(Field, Any) == null)
            {
                Type = Type.BaseType;
            }
            return (T)Type.GetField(Field, Any).GetValue(Target);
        }

        /// <summary>
        /// Types the file name into an open or save dialog (Mono's own form) and clicks its button.
        /// </summary>
        internal static void FileDialog(Form D, string File)
        {
            object Dialog = D.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(D);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog)).Text = File;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog)).PerformClick();
        }

        /// <summary>
        /// Answers the group dialog of either window: reports whether the owner could be chosen,
        /// chooses it when it can, types the name and clicks OK.
        /// </summary>
        internal static Action<Form> GroupDialog(string Name, short Owner, Action<bool> OwnerEnabled = null)
        {
            return D =>
            {
                AddNewGroupForEnglishForm G = (AddNewGroupForEnglishForm)D;
                if (OwnerEnabled != null) OwnerEnabled(G.cmbUsers.Enabled);
                if (G.cmbUsers.Enabled) G.cmbUsers.SelectedValue = Owner;
                G.txtGroupName.Text = Name;
                D.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Answers the phone dialog of either window with a name and a number.</summary>
        internal static Action<Form> PhoneDialog(string Name, string Phone)
        {
            return D =>
            {
                AddNewPhoneForEnglishForm P = (AddNewPhoneForEnglishForm)D;
                P.txtName.Text = Name;
                P.txtPhone.Text = Phone;
                D.DialogResult = DialogResult.OK;
            };
        }
    }
}
