using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The fields of an incoming invoice search, per list.
    /// </summary>
    public class EingangsrechnungSuchfeld : Suchfeld
    {
        private EingangsrechnungSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The incoming invoice list: own and external number, supplier.</summary>
        public static readonly List<EingangsrechnungSuchfeld> EingangsrechnungListe = new List<EingangsrechnungSuchfeld>
        {
            new EingangsrechnungSuchfeld("Eigene Rechnungsnummer", "tEingangsrechnung.cEigeneRechnungsnummer"),
            new EingangsrechnungSuchfeld("Fremdbelegnummer", "tEingangsrechnung.cFremdbelegnummer"),
            new EingangsrechnungSuchfeld("Lieferant", "tEingangsrechnung.cLieferant")
        };
    }
}
