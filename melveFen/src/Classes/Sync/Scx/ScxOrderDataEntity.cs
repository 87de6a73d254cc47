/*
 * Holds one order's key, date and shipping type together with SCX order columns. The parameterless
 * constructor leaves every property at its default, and the second one fills only the order
 * fields.
 */
using CYLATRO.Data.Contracts.Keys;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Sync.Scx
{
    public class ScxOrderDataEntity
    {
        public VerkaufAuftragKey AuftragKey { get; set; }
        public DateTime Auftragsdatum { get; set; }
        public VersandartKey VersandartKey { get; set; }

        /// <summary>The seller's cancellation request of the SCX order (SCX.tOrder.cOrderCancellationRequestId, chosen).</summary>
        [Column("cOrderCancellationRequestId")]
        public string OrderCancellationRequestId { get; set; }

        [Column("cChannel")]
        public string Channel { get; set; }

        /// <summary>The Wawi's order number (Verkauf.tAuftrag.cAuftragsNr), as a notice names the order.</summary>
        [Column("cAuftragsNr")]
        public string Reference { get; set; }

        [Column("kAuftrag")]
        public int? ReferenceId { get; set; }

        public ScxOrderDataEntity()
        {
        }

        /// <summary>
        /// Copies key, date and shipping type from the model's Auftrag. The column-mapped
        /// cancellation, channel and reference properties stay null.
        /// </summary>
        public ScxOrderDataEntity(CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragModel auftragModel)
        {
            AuftragKey = auftragModel.Auftrag.AuftragKey;
            Auftragsdatum = auftragModel.Auftrag.Auftragsdatum;
            VersandartKey = auftragModel.Auftrag.VersandartKey;
        }
    }
}
