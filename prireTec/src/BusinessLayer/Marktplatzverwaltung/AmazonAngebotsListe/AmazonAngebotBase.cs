using System;
using System.Collections.Generic;
using System.Linq;
using static prireTec.classes.solsaTec.cylatroZustandBase;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe
{
    /// <summary>
    /// A row of the Amazon offers list: an offer of pf_amazon_angebot with its Wawi side (pf_amazon_angebot_ext), its FBA
    /// stock (pf_amazon_angebot_fba), its account (pf_user), its marketplace (tPlattform) and the article of its SKU or of
    /// its parent's SKU with what of it is in stock (vLagerbestandEx), the columns the first commit's old offers list reads
    /// (Forms/Amazon/PlattformVerwaltung/AmazonAngebote); its key (<c>Id</c>) is the offer's account, marketplace and SKU.
    /// The members the list's view model writes (new price, maximum stock, processing time, …) change the row only.
    /// </summary>
    public class AmazonAngebotBase : BusinessBase<string>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public string AmazonAngebotId { get; set; }

        public int UserId { get; set; }

        public string PfUsername { get; set; }

        public int Plattform { get; set; }

        public string Plattformname { get; set; }

        public string Waehrung { get; set; }

        public string Itemname { get; set; }

        public string SellerSku { get; set; }

        public string Asin1 { get; set; }

        public DateTime? Opendate { get; set; }

        public decimal Price { get; set; }

        /// <summary>What Amazon shows: the offer's own stock when the seller ships it (DEFAULT), else the FBA stock.</summary>
        public int? Quantity { get; set; }

        /// <summary>The offer's own stock (pf_amazon_angebot.nQuantity), what the seller sends for the DEFAULT channel.</summary>
        public int? DefaultFulfillmentChannelQuantity { get; set; }

        public string FulfillmentChannel { get; set; }

        /// <summary>AFN when Amazon ships the offer (a channel other than DEFAULT), else MFN.</summary>
        public string FulfilledNetwork { get; set; }

        public int? SwitchFulfillmentTo { get; set; }

        public DateTime? LastSwitchFulfillmentTo { get; set; }

        public short? ChangedQuantity { get; set; }

        public short? ChangedPrice { get; set; }

        /// <summary>Amazon's condition code of the offer (pf_amazon_angebot.nCondition, chosen).</summary>
        public AmazonCode? Condition { get; set; }

        public string VersandgruppeAmazon { get; set; }

        public int? MaxBestand { get; set; }

        public decimal? Preis { get; set; }

        /// <summary>1 when a new price above zero waits to be sent.</summary>
        public int HasPrice { get; set; }

        public int? Bearbeitungszeit { get; set; }

        public DateTime? Restockdate { get; set; }

        public DateTime? SaleStart { get; set; }

        public DateTime? SaleEnd { get; set; }

        public decimal? SalePrice { get; set; }

        public DateTime? Sellerdaten { get; set; }

        public string Conditionnote { get; set; }

        /// <summary>The offer's deletion mark (pf_amazon_angebot_ext.nDelete).</summary>
        public short? Delete { get; set; }

        public bool? B2BPreiseSenden { get; set; }

        public bool? PreisUndBestandsaenderungenAusschliessen { get; set; }

        public string SteuercodeName { get; set; }

        public string Versandgruppe { get; set; }

        /// <summary>How many errors Amazon reported for the offer (pf_amazon_angebot_ext.nFehlerAnzahl, chosen).</summary>
        public int? AngebotFehlerAnzahl { get; set; }

        public string Fnsku { get; set; }

        public decimal? Volume { get; set; }

        public string Conditiontype { get; set; }

        public string WarehouseConditiontype { get; set; }

        public int? FfbaQuantity { get; set; }

        public int? QuantityWarehouse { get; set; }

        public int? QuantityUnsellable { get; set; }

        public int? QuantityReserved { get; set; }

        public int? QuantityInboundWorking { get; set; }

        public int? QuantityInboundShipped { get; set; }

        public int? QuantityReceiving { get; set; }

        public int? QuantityTotal { get; set; }

        /// <summary>The account sends its stock (pf_user.nLagerSenden).</summary>
        public int? LagerSenden { get; set; }

        /// <summary>The account sends new prices (pf_user.nPreisSenden, chosen).</summary>
        public bool PreisAnpassungSenden { get; set; }

        /// <summary>The account's processing time setting (pf_user.nBearbeitungszeitAnpassen; 1: adjusted by the Wawi).</summary>
        public int? nBearbeitungszeitAnpassen { get; set; }

        public int? ArtikelId { get; set; }

        /// <summary>An article of the Wawi holds the offer's SKU.</summary>
        public bool IstZugeordnet { get; set; }

        public int? ContactArtikelId { get; set; }

        public int? ContactHerstellerId { get; set; }

        public string ArtNr { get; set; }

        public string ArtikelName { get; set; }

        public string Einheit { get; set; }

        public string Barcode { get; set; }

        public string Upc { get; set; }

        public decimal? Gewicht { get; set; }

        public string Han { get; set; }

        public string Isbn { get; set; }

        public string Hersteller { get; set; }

        public decimal? VkNetto { get; set; }

        public decimal? EbayPreis { get; set; }

        public decimal? EkNetto { get; set; }

        public decimal? AmazonVk { get; set; }

        public int? IstVater { get; set; }

        public bool LagerAktiv { get; set; }

        public bool LagerKleinerNull { get; set; }

        /// <summary>The article's whole stock (vLagerbestandEx.fLagerbestand).</summary>
        public decimal? Lagerbestand { get; set; }

        public decimal? Verfuegbar { get; set; }

        public decimal? VerfuegbarExtern { get; set; }

        /// <summary>What the Wawi has available for Amazon less what Amazon holds in its FBA stock.</summary>
        public decimal? VerfuegbarExternOhneFba { get; set; }

        public decimal? Reserviert { get; set; }
    }
}
