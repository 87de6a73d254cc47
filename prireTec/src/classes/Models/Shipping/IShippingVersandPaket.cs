using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace prireTec.classes.Models.Shipping
{
    /// <summary>
    /// Ein Paket (tVersand), für das ein Versandetikett erstellt wird: seine Versandart, sein Auftrag und Lieferschein,
    /// die Kennungen des Versanddienstleisters und sein Stand.
    /// </summary>
    public interface IShippingVersandPaket
    {
        int kVersand { get; }

        int kVersandArt { get; }

        int kLieferschein { get; }

        int kFirma { get; }

        string CompanyName { get; }

        string ReferenceId { get; }

        cylatroVersandart Versandart { get; }

        bool AmazonPrime { get; }

        bool AmazonPrimeViaDraderio { get; }

        cylatroAuftrag Auftrag { get; }

        VerkaufAuftragKey AuftragKey { get; }

        cylatroLieferschein Lieferschein { get; set; }

        cylatroVersandBase.CylatroShippingVersandStatus nStatus { get; set; }

        System.DateTime dVersendet { get; set; }

        string cIdentCode { get; set; }

        string cShipmentId { get; set; }

        string cShipmentOrderId { get; set; }

        string cEnclosedReturnIdentCode { get; set; }

        int nViaAmazonMWS { get; set; }

        /// <summary>Der Hash des Pakets mit den Einstellungen, unter denen sein Etikett erstellt wurde.</summary>
        string GetCylatroShippingHash(string configuration);

        void Save();
    }
}
