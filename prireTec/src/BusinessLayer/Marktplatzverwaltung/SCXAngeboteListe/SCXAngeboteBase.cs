/*
 * Holds one row of the further channels' offer list as settable properties only, joining the offer
 * with its shop, its article's identifiers and stock, and the times of its last changes. It has no
 * logic of its own, so every value is whatever the list's loading sets.
 */
using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe
{
    /// <summary>
    /// A row of the further channels' offer list: an offer of a shop (SCX.tOffer) with its article, its shop and the
    /// article's stock. <see cref="BusinessBase{TKey}.Id"/> is the offer's key as the list sorts by it.
    /// </summary>
    public class SCXAngeboteBase : BusinessBase<int>
    {
        /// <summary>
        /// The offer's own key, held as a long, while the inherited Id is an int, so each must be
        /// set on its own.
        /// </summary>
        public long kOffer { get; set; }

        public string SKU { get; set; }

        public string ArtNr { get; set; }

        public string OfferTitle { get; set; }

        public string Channel { get; set; }

        public decimal? NettoPreis { get; set; }

        /// <summary>
        /// Nullable, like most numbers in this row, so a missing value stays distinct from 0.
        /// </summary>
        public decimal? Quantity { get; set; }

        public int? MindestBestand { get; set; }

        public int? MaximalerBestand { get; set; }

        /// <summary>The offer's state (<c>ScxAngebotStatus</c>).</summary>
        public byte Status { get; set; }

        /// <summary>What the program is about to do with the offer (<c>ScxAngebotWawiStatus</c>).</summary>
        public int WawiStatus { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public string ChannelCategoryId { get; set; }

        public string ChannelCategoryName { get; set; }

        public decimal? VKNetto { get; set; }

        public string Waehrung { get; set; }

        /// <summary>
        /// The article's stock figures, kept apart from the offer's own Quantity above.
        /// </summary>
        public decimal? Verfuegbar { get; set; }

        public decimal? InAuftraegen { get; set; }

        public decimal? Zulauf { get; set; }

        public string GTIN { get; set; }

        public decimal? ArtGewicht { get; set; }

        public string HAN { get; set; }

        public string ISBN { get; set; }

        public string ASIN { get; set; }

        public string Hersteller { get; set; }

        public decimal? EKNetto { get; set; }

        public DateTime? ActiveSince { get; set; }

        public int? Bearbeitungszeit { get; set; }

        public DateTime? ZulaufVerfuegbarAm { get; set; }

        public byte Angebotstyp { get; set; }

        public bool IsListed { get; set; }

        public string ListingUrl { get; set; }

        public byte? nType { get; set; }

        public int ShopId { get; set; }

        public int ShopScxId { get; set; }

        /// <summary>
        /// Nullable, unlike ShopId and ShopScxId, so a row can come without an article key.
        /// </summary>
        public int? ArtikelId { get; set; }

        public int? CategoryId { get; set; }

        public int LoeschintervallSchwebendAngebot { get; set; }

        public string Shopname { get; set; }

        public bool IsExtern { get; set; }

        public DateTime? LetzterUpload { get; set; }

        public DateTime? QuantityUpdatedAt { get; set; }

        /// <summary>
        /// Only this time and StatusReceivedUtc say UTC in their names.
        /// </summary>
        public DateTime? PriceUpdatedUtc { get; set; }

        public DateTime? StatusReceivedUtc { get; set; }

        public string ChannelOfferId { get; set; }

        public bool BestandsaktualisierungEnabled { get; set; }

        public int VerkaufskanalArtikelDataId { get; set; }

        public int KundenGruppeId { get; set; }
    }
}
