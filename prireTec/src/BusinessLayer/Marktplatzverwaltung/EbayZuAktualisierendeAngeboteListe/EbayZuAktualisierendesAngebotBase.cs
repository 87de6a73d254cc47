using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe
{
    /// <summary>
    /// A row of the eBay offers-to-update list: a running listing queued for an update on eBay
    /// (ebay_geaenderte_laufende_angebote, by kItem) with the groups of its data that changed, its article, account and
    /// marketplace, and whether it has revise errors.
    /// </summary>
    public class EbayZuAktualisierendesAngebotBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public string ItemId { get; set; }

        public string Title { get; set; }

        public string Artikelnummer { get; set; }

        public string Plattform { get; set; }

        public string EbayUserName { get; set; }

        public bool VariationenAktiv { get; set; }

        public bool Fehler { get; set; }

        public bool Preise { get; set; }

        public bool Angebotsmenge { get; set; }

        public bool Kategorie { get; set; }

        public bool Versand { get; set; }

        public bool Rueckgabe { get; set; }

        public bool Zahlungsarten { get; set; }

        public bool BilderOderBeschreibung { get; set; }

        public bool VarkombisPreis { get; set; }

        public bool VarkombisNichtPreis { get; set; }

        public bool Fahrzeugverwendungsliste { get; set; }

        public bool Rest { get; set; }
    }
}
