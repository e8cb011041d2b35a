/*
 * Declares seven delegate types; each one ends with an out string er parameter and returns either
 * a string or a bool.
 */
using System;

namespace SMSsender
{
    public delegate string SingleMessageDelegate(string From, string To, string Body, short Msg_Type, out string er);
    /// <summary>
    /// Takes To as an array and adds an out bool NeedConfirm before er.
    /// </summary>
    public delegate bool MultiMessagesDelegate(string From, string[] To, string Body, short Msg_Type, out bool NeedConfirm, out string er);
    public delegate bool MultiMessagesDelegateWithParameter(string From, string[] To, string[] Names, string StartWith, string Body, short Msg_Type, out bool NeedConfirm, out string er);
    public delegate string BalanceDelegate(out string er);
    public delegate string QueryMessageDelegate(string MsgId, out string er);
    public delegate string OriginatorsDelegate(out string er);
    public delegate bool SynchronizeDeledate(out string er);
}
