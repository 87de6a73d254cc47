/*
 * Pairs a workspace that exposes a Url with a download service that takes relative addresses,
 * returns text or bytes, and exposes that workspace.
 */
namespace melveFen.Staging.EbayVorlagen.EazyAuction.Services.ReceiveVorlagen
{
    internal interface ITemplateWorkspace
    {
        string Url { get; }
    }

    internal interface ITemplateWorkspaceDownloadService
    {
        ITemplateWorkspace TemplateWorkspace { get; }
        string DownloadString(string relativeAddress);
        byte[] DownloadData(string relativeAddress);
    }
}
