using System.Collections.Generic;

namespace prireTec.BusinessLayer.Verkaufsverwaltung
{
    /// <summary>
    /// The fields of a search for a sales document by its customer, per list.
    /// </summary>
    public class KundeSuchfeld : Suchfeld
    {
        private KundeSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The subscription list: the customer's number, company and name.</summary>
        public static readonly List<KundeSuchfeld> Abonnementsliste = new List<KundeSuchfeld>
        {
            new KundeSuchfeld("Kundennummer", "tKunde.cKundenNr"),
            new KundeSuchfeld("Firma", "tAdresse.cFirma"),
            new KundeSuchfeld("Name", "tAdresse.cName")
        };

        /// <summary>The tracking parcel list of the shipping window.</summary>
        public static readonly List<KundeSuchfeld> CylatroTrackingliste = new List<KundeSuchfeld>
        {
            new KundeSuchfeld("Kundennummer", "tKunde.cKundenNr"),
            new KundeSuchfeld("Firma", "Rechnungsadresse.cFirma"),
            new KundeSuchfeld("Name", "Rechnungsadresse.cName")
        };
    }
}
