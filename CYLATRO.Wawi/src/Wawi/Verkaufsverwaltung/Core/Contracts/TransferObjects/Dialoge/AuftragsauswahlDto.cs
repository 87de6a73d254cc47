using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Dialoge
{
    /// <summary>
    /// Ein Auftrag, wie ihn ein Auswahldialog zeigt (in no file; written from its caller, 001's AuftragExtensions.ToAuftragAuswahlDto).
    /// </summary>
    public class AuftragsauswahlDto
    {
        public VerkaufAuftragKey AuftragKey { get; set; }

        public string Auftragsnummer { get; set; }

        /// <summary>Der Nettowert des Auftrags.</summary>
        public decimal Wert { get; set; }

        public PlattformKey PlattformKey { get; set; }

        public ShopKey ShopKey { get; set; }

        /// <summary>Der Shopauftrag; null, wenn der Auftrag keinen hat.</summary>
        public InetBestellungKey InetBestellungKey { get; set; }

        public string ExterneAuftragsnummer { get; set; }
    }
}
