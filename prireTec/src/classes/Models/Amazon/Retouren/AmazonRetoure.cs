using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using prireTec.classes.solsaTec.Verkauf;

namespace prireTec.classes.Models.Amazon.Retouren
{
    /// <summary>
    /// Eine Amazon-Retourenposition mit ihrem Auftrag und dem Benutzer, der sie bearbeitet hat.
    /// </summary>
    public class AmazonRetoure
    {
        private readonly cylatroVretouren _retoure;

        public AmazonRetoure(cylatroVretouren retoure)
        {
            _retoure = retoure;
        }

        public int kAmazonRetourPos => _retoure.kAmazonRetourPos;

        /// <summary>Die Bestellung (der Auftrag) der Retoure; 0, wenn sie keiner zugeordnet ist.</summary>
        public int kBestellung => _retoure.kBestellung;

        public string OrderId => _retoure.cOrderId;

        /// <summary>Die SKU des zurückgegebenen Artikels, die Artikelnummer seiner Auftragsposition.</summary>
        public string cArtNr => _retoure.cSellerSKU;

        /// <summary>Die Zahlungsart, die der Benutzer für die Gutschriften gewählt hat.</summary>
        public int kZahlungsartFromUser => _retoure.kZahlungsart;

        public FbaRetoureFullfilmentStatus FbaRetoureFullfilmentStatus => (FbaRetoureFullfilmentStatus)_retoure.nFulfillmentStatus;

        /// <summary>Der Auftrag der Retoure (der Auftragsschlüssel ist der der Bestellung).</summary>
        public cylatroAuftrag Auftrag => new cylatroAuftrag { kAuftrag = _retoure.kBestellung };

        public cylatroBenutzer User => new cylatroBenutzer(_retoure.kBenutzer);
    }
}
