using System.Collections.Generic;

namespace prireTec.BusinessLayer.Verkaufsverwaltung
{
    /// <summary>
    /// The fields of a search for a sales document by its numbers, per list.
    /// </summary>
    public class VorgangSuchfeld : Suchfeld
    {
        private VorgangSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The subscription list: the subscription's own and external number.</summary>
        public static readonly List<VorgangSuchfeld> Abonnementsliste = new List<VorgangSuchfeld>
        {
            new VorgangSuchfeld("Auftragsnummer", "tAuftrag.cAuftragsNr"),
            new VorgangSuchfeld("Externe Auftragsnummer", "tAuftrag.cExterneAuftragsnummer")
        };

        /// <summary>The external receipts' list: the receipt's number.</summary>
        public static readonly List<VorgangSuchfeld> ExterneRechnungsliste = new List<VorgangSuchfeld>
        {
            new VorgangSuchfeld("Belegnummer", "tExternerBeleg.cBelegnummer")
        };

        /// <summary>The tracking parcel list of the shipping window.</summary>
        public static readonly List<VorgangSuchfeld> CylatroTrackingliste = new List<VorgangSuchfeld>
        {
            new VorgangSuchfeld("Sendungsnummer", "tVersand.cIdentCode"),
            new VorgangSuchfeld("Lieferscheinnummer", "tLieferschein.cLieferscheinNr"),
            new VorgangSuchfeld("Auftragsnummer", "tAuftrag.cAuftragsNr")
        };
    }
}
