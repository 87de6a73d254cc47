/*
 * Defines the remote template calls: receiving downloaded templates, uploading one or many under a
 * cancellation token, and per-user lookups of a username and a picture URL result.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ebay;
using System.Collections.Generic;
using System.Threading;

namespace melveFen.Staging.EbayVorlagen.EazyAuction
{
    public interface IEACalls
    {
        IDownloadedEbayHtmlTemplate[] ReceiveEbayHtmlTemplates();
        UploadResult UploadEbayHtmlTemplate(IEbayHtmlTemplate vorlage, CancellationToken cancellationToken);
        UploadResult UploadEbayHtmlTemplates(IEnumerable<IEbayHtmlTemplate> vorlagen, CancellationToken cancellationToken);
        string GetEbayUsername(cylatroEbay_user ebayUser);
        PictureURLResult EbayGetPictureURL(cylatroEbay_user ebayUser, string itemId);
    }

    /// <summary>
    /// None is the first member and so the default value 0, which means an unassigned result reads
    /// as None.
    /// </summary>
    public enum UploadResult
    {
        None,
        Error,
        Success,
        Exception
    }
}
