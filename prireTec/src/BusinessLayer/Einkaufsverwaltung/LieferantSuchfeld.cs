using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The fields of a supplier search, per list.
    /// </summary>
    public class LieferantSuchfeld : Suchfeld
    {
        private LieferantSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The supplier list's search: company, supplier number, contact and town.</summary>
        public static readonly List<LieferantSuchfeld> Lieferantenliste = new List<LieferantSuchfeld>
        {
            new LieferantSuchfeld("Firma", "tLieferant.cFirma"),
            new LieferantSuchfeld("Lieferantennummer", "tLieferant.cLiefNr"),
            new LieferantSuchfeld("Kontakt", "tLieferant.cKontakt"),
            new LieferantSuchfeld("Ort", "tLieferant.cOrt")
        };

        /// <summary>The supplier order list's search: company and supplier number.</summary>
        public static readonly List<LieferantSuchfeld> Bestellungsliste = new List<LieferantSuchfeld>
        {
            new LieferantSuchfeld("Firma", "tLieferant.cFirma"),
            new LieferantSuchfeld("Lieferantennummer", "tLieferant.cLiefNr")
        };

        /// <summary>The price request list's search: company and supplier number.</summary>
        public static readonly List<LieferantSuchfeld> Preisanfragenliste = new List<LieferantSuchfeld>
        {
            new LieferantSuchfeld("Firma", "tLieferant.cFirma"),
            new LieferantSuchfeld("Lieferantennummer", "tLieferant.cLiefNr")
        };
    }
}
