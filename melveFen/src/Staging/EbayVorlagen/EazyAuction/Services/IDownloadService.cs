/*
 * Fetches a resource by address, either as text or as raw bytes.
 */
using System.Net.Cache;

namespace melveFen.Staging.EbayVorlagen.EazyAuction.Services
{
    internal interface IDownloadService
    {
        string DownloadString(string address);
        byte[] DownloadData(string address);
    }
}
