using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models
{
    /// <summary>The further values a channel sent with an SCX order, for the Wawi's order (in no file, written from the order creation).</summary>
    public class ScxOrderAdditionalDataModel
    {
        public ScxOrderAdditionalDataModel(int auftragId, List<IScxOrderAdditionalData> additionalData)
        {
            AuftragId = auftragId;
            AdditionalData = additionalData;
        }

        /// <summary>The Wawi's order (Verkauf.tAuftrag.kAuftrag).</summary>
        public int AuftragId { get; }

        public List<IScxOrderAdditionalData> AdditionalData { get; }
    }
}
