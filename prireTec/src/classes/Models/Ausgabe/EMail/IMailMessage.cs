using System.Net.Mail;

namespace prireTec.classes.Models.Ausgabe.EMail
{
    /// <summary>
    /// Eine fertige Mail, wie eine Mail-Factory sie baut und die Mail-Warteschlange sie verschickt.
    /// </summary>
    public interface IMailMessage
    {
        /// <summary>Die Nachricht, wie der SMTP-Versand sie braucht.</summary>
        MailMessage Nachricht { get; }

        /// <summary>Die Firma, über deren Mail-Einstellungen die Mail verschickt wird.</summary>
        int FirmaId { get; }
    }
}
