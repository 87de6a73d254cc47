using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The fields of a search for a supplier order by its numbers, per list.
    /// </summary>
    public class VorgangSuchfeld : Suchfeld
    {
        private VorgangSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The incoming invoice list: the numbers of the orders it settles.</summary>
        public static readonly List<VorgangSuchfeld> Eingangsrechnungliste = new List<VorgangSuchfeld>
        {
            new VorgangSuchfeld("Eigene Bestellnummer", "tLieferantenBestellung.cEigeneBestellnummer"),
            new VorgangSuchfeld("Fremdbelegnummer", "tLieferantenBestellung.cFremdbelegnummer")
        };

        /// <summary>The supplier order list: the order's own and external number.</summary>
        public static readonly List<VorgangSuchfeld> Bestellungsliste = new List<VorgangSuchfeld>
        {
            new VorgangSuchfeld("Eigene Bestellnummer", "tLieferantenBestellung.cEigeneBestellnummer"),
            new VorgangSuchfeld("Fremdbelegnummer", "tLieferantenBestellung.cFremdbelegnummer")
        };

        /// <summary>The price request list: the request's own number.</summary>
        public static readonly List<VorgangSuchfeld> Preisanfrageliste = new List<VorgangSuchfeld>
        {
            new VorgangSuchfeld("Eigene Bestellnummer", "tLieferantenBestellung.cEigeneBestellnummer")
        };
    }
}
