/*
 * Builds a mail message from signature options and mailing configuration; the interface is marked
 * Obsolete.
 */
namespace melveFen.Classes.Ausgabe.Mailen.Factories;

using System;

using CYLATRO.Mailing;

[Obsolete]
internal interface IMailFactory
{
    MailMessage Create(SignaturOptions signaturOptions, MailingConfiguration mailingConfiguration);
}
