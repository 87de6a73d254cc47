/*
 * Signs a list of mail attachments in place through the given list.
 */
namespace melveFen.Classes.Ausgabe.Mailen.Signatur;

using System.Collections.Generic;

using CYLATRO.Mailing;

internal interface IAttachmentSigner
{
    void Sign(IList<IAttachment> attachments);
}
