using System;
using System.ComponentModel;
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

        /// <summary>Nach dem Versuch, die Mail zu verschicken; <see cref="AsyncCompletedEventArgs.Error"/> hält den Fehler, wenn er misslang.</summary>
        event EventHandler<AsyncCompletedEventArgs> Sent;

        /// <summary>Meldet <see cref="Sent"/>: <paramref name="error"/> null, wenn die Mail verschickt ist.</summary>
        void OnSent(Exception error);
    }
}
