using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models
{
    /// <summary>The further values a channel sent with an SCX order line, for the Wawi's order position (in no file, written from the order creation).</summary>
    public class ScxOrderItemAdditionalDataModel
    {
        public ScxOrderItemAdditionalDataModel(int auftragPositionId, List<IScxOrderAdditionalData> additionalData)
        {
            AuftragPositionId = auftragPositionId;
            AdditionalData = additionalData;
        }

        /// <summary>The Wawi's order position (Verkauf.tAuftragPosition.kAuftragPosition).</summary>
        public int AuftragPositionId { get; }

        public List<IScxOrderAdditionalData> AdditionalData { get; }
    }
}
