/*
 * Applies a signature to a mail while it is being built through a MailBuilder.
 */
namespace melveFen.Classes.Ausgabe.Mailen.Signatur;

using CYLATRO.Mailing;

internal interface IMailSigner
{
    void Sign(MailBuilder mailBuilder);
}
