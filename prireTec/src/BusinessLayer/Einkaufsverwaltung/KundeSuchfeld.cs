using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The fields of a search for the customer of an order (drop shipping), per list.
    /// </summary>
    public class KundeSuchfeld : Suchfeld
    {
        private KundeSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The supplier order list: the customer's number, company and name.</summary>
        public static readonly List<KundeSuchfeld> Bestellungsliste = new List<KundeSuchfeld>
        {
            new KundeSuchfeld("Kundennummer", "tKunde.cKundenNr"),
            new KundeSuchfeld("Firma", "tAdresse.cFirma"),
            new KundeSuchfeld("Name", "tAdresse.cName")
        };
    }
}
