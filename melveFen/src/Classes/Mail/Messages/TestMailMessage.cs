/*
 * Builds the fixed message used to test the mail settings: a constant subject and plain-text body,
 * with the HTML body made from that text by HtmlTools.PlainToHtml. The two recipient constructors
 * first run the parameterless one, then add To and Bcc recipients, taken either from strings or
 * from address lists.
 */
using System.Collections.Generic;
using System.Net.Mail;

namespace melveFen.Classes.Mail.Messages
{
    using Attachments;

    internal class TestMailMessage : HtmlMailMessage
    {
        private const string MailSubject = "CYLATRO-Wawi: Test Ihrer E-Mail Einstellungen";
        private const string MailBody = "Guten Tag,\r\n\r\nder Test Ihrer E-Mail Einstellungen war erfolgreich. Sie können nun aus Ihrer Wawi heraus E-Mails versenden.";
        public TestMailMessage()
            : base(MailSubject, MailBody, HtmlTools.PlainToHtml(MailBody))
        { }

        public TestMailMessage(string cTo, string cBcc)
            : this()
        {
            To.AddRange(cTo);
            Bcc.AddRange(cBcc);
        }

        public TestMailMessage(IEnumerable<MailAddress> lTo, IEnumerable<MailAddress> lBcc)
            : this()
        {
            To.AddRange(lTo);
            Bcc.AddRange(lBcc);
        }
    }
}
