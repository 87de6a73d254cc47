using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The fields of a search for a position, per list.
    /// </summary>
    public class PositionSuchfeld : Suchfeld
    {
        private PositionSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The incoming invoice list: the positions' article numbers and names.</summary>
        public static readonly List<PositionSuchfeld> Eingangsrechnungliste = new List<PositionSuchfeld>
        {
            new PositionSuchfeld("Artikelnummer", "tEingangsrechnungPos.cArtNr"),
            new PositionSuchfeld("Name", "tEingangsrechnungPos.cName"),
            new PositionSuchfeld("Lieferanten-Artikelnummer", "tEingangsrechnungPos.cLieferantenArtNr")
        };

        /// <summary>The supplier order list: the positions' article numbers and names.</summary>
        public static readonly List<PositionSuchfeld> Bestellungsliste = new List<PositionSuchfeld>
        {
            new PositionSuchfeld("Artikelnummer", "tLieferantenBestellungPos.cArtNr"),
            new PositionSuchfeld("Name", "tLieferantenBestellungPos.cName"),
            new PositionSuchfeld("Lieferanten-Artikelnummer", "tLieferantenBestellungPos.cLieferantenArtNr")
        };

        /// <summary>The price request list: the positions' article numbers and names.</summary>
        public static readonly List<PositionSuchfeld> Preisanfrageliste = new List<PositionSuchfeld>
        {
            new PositionSuchfeld("Artikelnummer", "tLieferantenBestellungPos.cArtNr"),
            new PositionSuchfeld("Name", "tLieferantenBestellungPos.cName"),
            new PositionSuchfeld("Lieferanten-Artikelnummer", "tLieferantenBestellungPos.cLieferantenArtNr")
        };
    }
}
