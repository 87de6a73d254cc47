using System;
using System.Net.Mail;

namespace prireTec.classes.Models.Ausgabe.EMail
{
    /// <summary>
    /// Eine fertige Mail, wie eine Mail-Factory sie baut und die Mail-Warteschlange sie verschickt; verschickt, gibt sie
    /// ihre Nachricht und ihre temporären Dateien frei.
    /// </summary>
    public interface IMailMessage : IDisposable
    {
        /// <summary>Die Nachricht, wie der SMTP-Versand sie braucht.</summary>
        MailMessage Nachricht { get; }

        /// <summary>Die Firma, über deren Mail-Einstellungen die Mail verschickt wird.</summary>
        int FirmaId { get; }
    }
}
