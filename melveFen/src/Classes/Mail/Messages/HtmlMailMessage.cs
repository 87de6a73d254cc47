/*
 * Builds a System.Net.Mail message whose Body holds plain text and whose HTML version travels as
 * an alternate view, with UTF-8 for subject, body and headers. The constructors chain: the
 * parameterless one sets encodings, the next sets subject and both bodies, the next adds recipient
 * lists, and the widest ones add attachments from objects or from a string.
 */
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;
using melveFen.Classes.Mail.Messages.Attachments;
using lormeDor.Extensions;

namespace melveFen.Classes.Mail.Messages
{
    /// <summary>
    /// Helper Class that generates MailMessage with alternate HTML and plain-text content
    /// </summary>
    class HtmlMailMessage : MailMessage
    {
        /// <summary>
        /// Backing value of HtmlBody, kept so the getter returns the text rather than re-reading
        /// the alternate view.
        /// </summary>
        private string _cHtmlBody;

        public HtmlMailMessage() : base()
        {
            // Apply default encodings
            SubjectEncoding = Encoding.UTF8;
            BodyEncoding    = Encoding.UTF8;
            HeadersEncoding = Encoding.UTF8;
        }

        /// <summary>
        /// The subject has CR and LF replaced by spaces, so a multi-line input such as "A\r\nB"
        /// becomes "A  B" on one header line.
        /// </summary>
        public HtmlMailMessage(string cSubject, string cBodyPlain, string cBodyHtml) : this()
        {
            Subject = cSubject.Replace('\r', ' ').Replace('\n', ' ');
            Body = cBodyPlain;
            HtmlBody = cBodyHtml;
        }

        public HtmlMailMessage(string cTo, string cBcc, string cSubject, string cBodyPlain, string cBodyHtml)
            : this(cSubject, cBodyPlain, cBodyHtml)
        {
            // If an address fails to parse, the error is enriched with the input strings and
            // rethrown to the caller.
            try
            {
                To.AddRange(cTo);
                Bcc.AddRange(cBcc);
            }
            catch (System.Exception exc)
            {
                // The input strings are attached for debugging, then the bare throw rethrows the
                // caught exception with its stack trace.
                exc = exc.AddDebugInformation("cTo", cTo)
                         .AddDebugInformation("cBcc", cBcc);
                throw;
            }
        }


        /// <summary>
        /// The HTML body is derived from the plain body with HtmlTools.PlainToHtml.
        /// </summary>
        public HtmlMailMessage(string cTo, string cBcc, string cSubject, string cBodyPlain)
            : this(cTo, cBcc, cSubject, cBodyPlain, HtmlTools.PlainToHtml(cBodyPlain))
        {
        }


        public HtmlMailMessage(string cTo, string cBcc, string cSubject, string cBodyPlain, string cBodyHtml, IEnumerable<Attachment> lAttachments)
            : this(cTo, cBcc, cSubject, cBodyPlain, cBodyHtml)
        {
            Attachments.AddRange(lAttachments);
        }

        public HtmlMailMessage(string cTo, string cBcc, string cSubject, string cBodyPlain, string cBodyHtml, string cAttachments)
            : this(cTo, cBcc, cSubject, cBodyPlain, cBodyHtml)
        {
            // Attachments are given as one string and resolved to files by the AddFiles extension.
            Attachments.AddFiles(cAttachments);
        }        

        /// <summary>
        /// Alternate HTML content. Setting this property also creates/updates AlternateView for HTML
        /// </summary>
        public string HtmlBody
        {
            get { return _cHtmlBody; }
            set
            {
                // All alternate views are cleared first, so setting the property replaces any
                // earlier HTML view; null or empty leaves the message with none.
                AlternateViews.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    AlternateViews.Add(HtmlAlternateViewFactory.CreateHtmlAlternateView(value));
                }
                _cHtmlBody = value;
            }
        }
    }
}
