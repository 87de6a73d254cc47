using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// A row of the eBay listing lists: a listing (ebay_item, key kItem) with its article, its stock and its eBay
    /// account.
    /// </summary>
    public class EbayAngebotBase : BusinessBase<int>, IOverfillProxy, IEbayAngebotBase, IEbayCanRelist
    {
        /// <summary>None: the lists have no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public int kEbayItem => Id;

        public int kArtikel { get; set; }

        /// <summary>The template the listing was made from (ebay_item.kTemplate).</summary>
        public int kEbayVorlage { get; set; }

        public int SiteId { get; set; }

        public string ItemId { get; set; }

        public string Title { get; set; }

        public string TemplateName { get; set; }

        public string Artikelnummer { get; set; }

        /// <summary>The listing's quantity; with variations the sum of its combinations' quantities.</summary>
        public int Angebotsmenge { get; set; }

        /// <summary>The quantity eBay holds for the listing (ebay_item.Quantity).</summary>
        public int Gesamtmenge { get; set; }

        /// <summary>The article's available stock less its buffer.</summary>
        public decimal Verfuegbar { get; set; }

        /// <summary>True where the article has stock reserved.</summary>
        public bool BestandReserviert { get; set; }

        public bool VariationenAktiv { get; set; }

        public bool GrundpreisAngabe { get; set; }

        public decimal StartPrice { get; set; }

        public string CurrentPrice { get; set; }

        public string HighBidderUserId { get; set; }

        public int BidCount { get; set; }

        /// <summary>Premium or Galerie Plus, else empty.</summary>
        public string Zusatzoptionen { get; set; }

        public string WaehrungIso { get; set; }

        public DateTime? Starttime { get; set; }

        public DateTime? Endtime { get; set; }

        /// <summary>When an ended listing ended.</summary>
        public DateTime? BeendetUtc { get; set; }

        /// <summary>When a listing waiting to be listed is planned to start; now where no time is planned.</summary>
        public DateTime ScheduleDateTime { get; set; }

        public string ListingDuration { get; set; }

        public ListingType ListingType { get; set; }

        public decimal TotalFees { get; set; }

        public string Plattform { get; set; }

        public string EbayUserName { get; set; }

        /// <summary>True for a template of which a listing runs on eBay.</summary>
        public bool VorlageLaufend { get; set; }

        public EbayAngebotsStatusInfo StatusInfo { get; } = new EbayAngebotsStatusInfo();
    }
}
