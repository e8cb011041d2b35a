using System;
using System.Collections.Generic;
using System.Net;
using Jalvodex_SMS.jawalbProxy;

namespace SMSsender
{
    /// <summary>
    /// The gateway side of Super: the sends, the balance, the sender names and the other calls
    /// of the SMS gateway, through its client in Jalvodex_SMS.jawalbProxy. Every message that
    /// the gateway accepts is stored in SENT_MESSAGES, which the reports read.
    /// </summary>
    internal static partial class Super
    {
        // The sender names of the last GetOriginators, for FillSenderTable.
        private static string[] Originators = new string[0];
        // The last batch as it went out (LastNumbers holds its numbers), so that
        // SynchronizeLastMessages can store what the gateway accepted of it.
        private static string LastFrom;
        private static string[] LastBodies;
        private static short LastType;
        private static bool LastUnicode;

        /// <summary>
        /// The reply of a gateway call; null with er when the call fails or the gateway answers
        /// "ERR reason".
        /// </summary>
        private static string Reply(string Command, out string er, params string[] NameValues)
        {
            er = "";
            try
            {
                string R = Jawalb.Call(Command, NameValues);
                if (R.StartsWith("ERR "))
                {
                    er = R.Substring(4);
                    return null;
                }
                return R;
            }
            catch (Exception ex)
            {
                er = ex.Message;
                return null;
            }
        }

        internal static bool PingConnection()
        {
            string er;
            return Reply("ping", out er) == "OK";
        }

        internal static string GetBalance(out string er)
        {
            return Reply("balance", out er);
        }

        internal static string GetOriginators(out string er)
        {
            string R = Reply("senders", out er);
            if (R != null)
            {
                Originators = R.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return R;
        }

        internal static void FillSenderTable(HelperDataSet.ORIGINATORSDataTable Table)
        {
            Table.Clear();
            foreach (string O in Originators)
            {
                Table.AddORIGINATORSRow(O);
            }
            Table.AcceptChanges();
        }

        internal static string queryMessage(string MsgId, out string er)
        {
            return Reply("status", out er, "id", MsgId);
        }

        internal static string Get_Update_URL()
        {
            return PingConnection() ? Jawalb.Url + "update" : null;
        }

        internal static string Get_OnlineServices_URL()
        {
            return PingConnection() ? Jawalb.Url + "services" : null;
        }

        internal static void UnRegisterMe()
        {
            string er;
            Reply("unregister", out er);
        }

        internal static string SendArabicMessage(string From, string To, string Body, short Msg_Type, out string er)
        {
            return SendOne(From, To, Body, Msg_Type, true, out er);
        }

        internal static string SendEnglishMessage(string From, string To, string Body, short Msg_Type, out string er)
        {
            return SendOne(From, To, Body, Msg_Type, false, out er);
        }

        internal static bool SendMultiArabicMessages(string From, string[] To, string Body, short Msg_Type, out bool NeedConfirm, out string er)
        {
            return SendMulti(From, To, null, null, Body, Msg_Type, true, out NeedConfirm, out er);
        }

        internal static bool SendMultiEnglishMessages(string From, string[] To, string Body, short Msg_Type, out bool NeedConfirm, out string er)
        {
            return SendMulti(From, To, null, null, Body, Msg_Type, false, out NeedConfirm, out er);
        }

        internal static bool SendMultiArabicMessagesWithParameter(string From, string[] To, string[] Names, string StartWith, string Body, short Msg_Type, out bool NeedConfirm, out string er)
        {
            return SendMulti(From, To, Names, StartWith, Body, Msg_Type, true, out NeedConfirm, out er);
        }

        internal static bool SendMultiEnglishMessagesWithParameter(string From, string[] To, string[] Names, string StartWith, string Body, short Msg_Type, out bool NeedConfirm, out string er)
        {
            return SendMulti(From, To, Names, StartWith, Body, Msg_Type, false, out NeedConfirm, out er);
        }

        /// <summary>
        /// On acceptance the message id padded to 20 characters, then the balance.
        /// </summary>
        private static string SendOne(string From, string To, string Body, short Msg_Type, bool Unicode, out string er)
        {
            try
            {
                string Balance;
                string[] Ids = SendBatch(From, new string[] { To }, null, null, Body, Msg_Type, Unicode, out Balance, out er);
                if (Ids == null) return null;
                if (!Ids[0].StartsWith("1"))
                {
                    er = "The gateway refused the message (" + Ids[0] + ")";
                    return null;
                }
                return Ids[0].PadRight(20) + Balance;
            }
            catch (Exception ex)
            {
                er = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Sends in batches of BulkSize until Stop is set, and hands each batch's result to the
        /// open main form. A batch whose reply never comes leaves its fate unknown: NeedConfirm.
        /// </summary>
        private static bool SendMulti(string From, string[] To, string[] Names, string StartWith, string Body, short Msg_Type, bool Unicode, out bool NeedConfirm, out string er)
        {
            NeedConfirm = false;
            er = "";
            try
            {
                for (int Start = 0; Start < To.Length && !Stop; Start += BulkSize)
                {
                    int Count = Math.Min(BulkSize, To.Length - Start);
                    string[] Numbers = new string[Count];
                    Array.Copy(To, Start, Numbers, 0, Count);
                    string[] BatchNames = null;
                    if (Names != null)
                    {
                        BatchNames = new string[Count];
                        Array.Copy(Names, Start, BatchNames, 0, Count);
                    }
                    string Balance;
                    string[] Ids;
                    try
                    {
                        Ids = SendBatch(From, Numbers, BatchNames, StartWith, Body, Msg_Type, Unicode, out Balance, out er);
                    }
                    catch (WebException ex)
                    {
                        if (ex.Status != WebExceptionStatus.ConnectFailure)
                        {
                            NeedConfirm = true;
                            er = "No reply came for the last " + Count + " message(s), so whether they were sent is unknown (" + ex.Message + ")";
                        }
                        else er = ex.Message;
                        return false;
                    }
                    if (Ids == null) return false;
                    UpdateMainForm(Numbers, Ids, Balance);
                }
                return true;
            }
            catch (Exception ex)
            {
                er = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// One `send` call: the ids in the order of To, null with er on "ERR reason". A reply
        /// that does not come throws WebException.
        /// </summary>
        private static string[] SendBatch(string From, string[] To, string[] Names, string StartWith, string Body, short Msg_Type, bool Unicode, out string Balance, out string er)
        {
            er = "";
            Balance = null;
            List<string> Query = new List<string>(new string[] { "from", From, "msg", Body, "type", Msg_Type.ToString(), "unicode", Unicode ? "1" : "0" });
            if (Names != null)
            {
                Query.Add("prefix");
                Query.Add(StartWith);
            }
            string[] Bodies = new string[To.Length];
            for (int i = 0; i < To.Length; i++)
            {
                Query.Add("to");
                Query.Add(To[i]);
                Bodies[i] = Body;
                if (Names != null)
                {
                    Query.Add("names");
                    Query.Add(Names[i]);
                    Bodies[i] = StartWith + " " + Names[i] + " " + Body;
                }
            }
            LastNumbers = To;
            LastFrom = From;
            LastBodies = Bodies;
            LastType = Msg_Type;
            LastUnicode = Unicode;
            string R = Jawalb.Call("send", Query.ToArray());
            if (R.StartsWith("ERR "))
            {
                er = R.Substring(4);
                return null;
            }
            // A reply ends with its BALANCE line; without it the reply did not come (a connection
            // closed before the reply reads as empty text under Mono).
            if (R.IndexOf("BALANCE ") < 0)
            {
                throw new WebException("The gateway's reply did not come", WebExceptionStatus.ReceiveFailure);
            }
            return ReadSendReply(R, out Balance);
        }

        /// <summary>
        /// The ids of a `send` reply in the order of LastNumbers ("0" for a number the reply does
        /// not name); the accepted messages are stored in SENT_MESSAGES.
        /// </summary>
        private static string[] ReadSendReply(string R, out string Balance)
        {
            Balance = null;
            string[] Ids = new string[LastNumbers.Length];
            for (int i = 0; i < Ids.Length; i++)
            {
                Ids[i] = "0";
            }
            foreach (string Line in R.Split('\n'))
            {
                string[] P = Line.Trim().Split(' ');
                if (P.Length != 2) continue;
                if (P[0] == "BALANCE")
                {
                    Balance = P[1];
                    continue;
                }
                int i = Array.IndexOf(LastNumbers, P[0]);
                if (i < 0) continue;
                Ids[i] = P[1];
                if (!P[1].StartsWith("1")) continue;
                int Parts = MessageParts(LastBodies[i], LastUnicode);
                Execute(false, "INSERT INTO SENT_MESSAGES (Msg_Id, User_Code, Msg_Type, Msg_Unicode, Msg_Date, Msg_Body, Msg_From, Msg_To, Msg_Parts, Msg_Cost) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    P[1], CurrentUser.U_Code, LastType, LastUnicode, DateTime.Now, LastBodies[i], LastFrom, P[0], Parts, Parts);
            }
            return Ids;
        }

        /// <summary>
        /// The forms' rule: Arabic 70 characters in one part, else 67 a part; English 160, else
        /// 153. CR-LF counts as one character. Each part costs 1.
        /// </summary>
        private static int MessageParts(string Body, bool Unicode)
        {
            int Length = Body.Replace("\r\n", "\n").Length;
            if (Unicode) return Length <= 70 ? 1 : (int)Math.Ceiling(Length / 67.0m);
            return Length <= 160 ? 1 : (int)Math.Ceiling(Length / 153.0m);
        }

        /// <summary>
        /// Asks the gateway for its reply to the last send and marks those of LastNumbers that
        /// it accepted as sent.
        /// </summary>
        internal static bool SynchronizeLastMessages(out string er)
        {
            try
            {
                string R = Reply("last", out er);
                if (R == null) return false;
                string Balance;
                string[] Ids = ReadSendReply(R, out Balance);
                UpdateMainForm(LastNumbers, Ids, Balance);
                return true;
            }
            catch (Exception ex)
            {
                er = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Hands a batch's result to the open main window (Login opens one of the two).
        /// </summary>
        private static void UpdateMainForm(string[] Numbers, string[] Ids, string Balance)
        {
            if (arabicForm != null)
            {
                arabicForm.UpdateMessageStatusFromRunningThread(Numbers, Ids, Balance);
            }
            else if (englishForm != null)
            {
                englishForm.UpdateMessageStatusFromRunningThread(Numbers, Ids, Balance);
            }
        }
    }
}
