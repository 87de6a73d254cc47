namespace CYLATRO.Mailing
{
    /// <summary>
    /// What a mail factory puts into one mail: its recipients and blind copy (as the caller writes several addresses), its
    /// subject, its HTML text and a description of the mail.
    /// </summary>
    public class MailingConfiguration
    {
        public string Recipients { get; set; }

        public string Bcc { get; set; }

        public string Subject { get; set; }

        public string BodyHtml { get; set; }

        public string Description { get; set; }
    }
}
