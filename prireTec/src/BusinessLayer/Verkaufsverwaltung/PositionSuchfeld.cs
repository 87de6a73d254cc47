using System.Collections.Generic;

namespace prireTec.BusinessLayer.Verkaufsverwaltung
{
    /// <summary>
    /// The fields of a search for a sales document by its positions, per list.
    /// </summary>
    public class PositionSuchfeld : Suchfeld
    {
        private PositionSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The subscription list: the positions' item number and name.</summary>
        public static readonly List<PositionSuchfeld> AbonnementslisteInit = new List<PositionSuchfeld>
        {
            new PositionSuchfeld("Artikelnummer", "tAuftragPosition.cArtNr"),
            new PositionSuchfeld("Name", "tAuftragPosition.cName")
        };

        /// <summary>The external receipts' list: the positions' item number and name.</summary>
        public static readonly List<PositionSuchfeld> ExterneRechnungsliste = new List<PositionSuchfeld>
        {
            new PositionSuchfeld("Artikelnummer", "tExternerBelegPosition.cArtNr"),
            new PositionSuchfeld("Name", "tExternerBelegPosition.cName")
        };
    }
}
