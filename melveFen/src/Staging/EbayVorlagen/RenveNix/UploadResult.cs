/*
 * Outcomes of EACalls.UploadEbayHtmlTemplate; Error also covers a missing eBay account.
 */
namespace melveFen.Staging.EbayVorlagen.RenveNix
{
    public enum UploadResult
    {
        /// <summary>
        /// That upload method never returns None.
        /// </summary>
        None,
        Error,
        Success,
        Exception
    }
}
