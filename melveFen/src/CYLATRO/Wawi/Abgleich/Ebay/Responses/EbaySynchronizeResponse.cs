using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Synchronize;

namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>
    /// The eBay service's answer to the start of an account's sync: the sync's id, which the later calls of the run name, its
    /// settings, what waits for the account and the versions of the sites' metadata.
    /// </summary>
    public class EbaySynchronizeResponse : EbayResponse
    {
        public string SyncId { get; set; }

        public SynchronizeSettingsModel Settings { get; set; } = new SynchronizeSettingsModel();

        public SynchronizeMessagesModel EbayMessages { get; set; } = new SynchronizeMessagesModel();

        public List<EbayMetaDataVersion> MetaDataVersionList { get; set; } = new List<EbayMetaDataVersion>();
    }
}
