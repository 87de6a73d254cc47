using System;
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

        /// <summary>Die Amazon-Bestellung der Retoure (pf_amazon_bestellung).</summary>
        public int kAmazonBestellung => _retoure.kAmazonBestellung;

        public string OrderId => _retoure.cOrderId;

        /// <summary>Die SKU des zurückgegebenen Artikels, die Artikelnummer seiner Auftragsposition.</summary>
        public string cArtNr => _retoure.cSellerSKU;

        /// <summary>Die Zahlungsart, die der Benutzer für die Gutschriften gewählt hat.</summary>
        public int kZahlungsartFromUser => _retoure.kZahlungsart;

        public FbaRetoureFullfilmentStatus FbaRetoureFullfilmentStatus => (FbaRetoureFullfilmentStatus)_retoure.nFulfillmentStatus;

        /// <summary>Der Auftrag der Retoure (der Auftragsschlüssel ist der der Bestellung).</summary>
        public cylatroAuftrag Auftrag => new cylatroAuftrag { kAuftrag = _retoure.kBestellung };

        public cylatroBenutzer User => new cylatroBenutzer(_retoure.kBenutzer);

        public string cAuftragsNr => _retoure.cAuftragsNr;

        public string cArtikelname => _retoure.cArtikelname;

        public int Menge => _retoure.nMenge;

        public string Marktplatz => _retoure.cMarktplatz;

        public string cASIN => _retoure.cASIN;

        public string cFulfillmentCenter => _retoure.cFulfillmentCenter;

        public string cArtikelzustand => _retoure.cArtikelzustand;

        public string cRueckgabegrund => _retoure.cRueckgabegrund;

        public DateTime dEingelesen => _retoure.dEingelesen;

        public string cUser => _retoure.cUser;

        public string cFremdSKU => _retoure.cFremdSKU;

        public DateTime dRetourzeit => _retoure.dRetourzeit;

        public string cStatus => _retoure.cStatus;

        /// <summary>Der Bearbeitungsstand der Retoure in der Wawi.</summary>
        public cylatroPf_amazon_retourposBase.Status nStatus => (cylatroPf_amazon_retourposBase.Status)_retoure.nStatus;

        /// <summary>Das Versanddatum der Bestellung, als Text.</summary>
        public string Versanddatum => _retoure.cVersanddatum;

        public string KundenName => _retoure.cKundenName;

        public string GutschriftNummer => _retoure.cGutschriftNr;

        public string LPN => _retoure.cLPN;

        /// <summary>Der Wert der schon vorhandenen Gutschriften der Retoure.</summary>
        public double VorhandenerGutschriftswert => _retoure.fGutschriftswert;
    }
}
