using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// Mailing with a template: the mail's addresses, texts and format, the name of the document attached as PDF (printed
    /// with the project), its signing, and further attachments.
    /// </summary>
    public sealed class VorlageMailen
    {
        public VorlageMailenTemplate Template { get; set; } = new VorlageMailenTemplate();

        public VorlageListLabel ListLabel { get; set; }

        public string PdfAnhangName { get; set; }

        public VorlageMailenFormat Format { get; set; }

        public string From { get; set; }

        public string To { get; set; }

        public string Cc { get; set; }

        public string Bcc { get; set; }

        public string ReplyTo { get; set; }

        public VorlageMailenSignatur Signatur { get; set; }

        public IList<IVorlageAnhang> Attachments { get; set; } = new List<IVorlageAnhang>();
    }
}
