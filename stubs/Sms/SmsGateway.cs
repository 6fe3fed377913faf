// Stand-in for the SMS panel's web service that sent the program's text messages; no such
// service can be reached from here. It sends nothing: it records each message it is given
// (number and text) in Sent, where a test or a try reads them back, and reports it as sent
// when the number is not empty.
using System.Collections.Generic;

namespace Sms
{
    public class SentSms
    {
        public string Number { get; set; }
        public string Text { get; set; }
    }

    public static class SmsGateway
    {
        public static readonly List<SentSms> Sent = new List<SentSms>();

        public static bool Send(string number, string text)
        {
            if (string.IsNullOrEmpty(number))
                return false;
            lock (Sent)
                Sent.Add(new SentSms { Number = number, Text = text });
            return true;
        }
    }
}
