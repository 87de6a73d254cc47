using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;



namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;

/// <summary>
/// ViewModel für die Anzeige der Positionen der Amazon-Abrechnungsdaten
/// </summary>
public class AmazonAbrechnungsdatenPosViewmodel : ViewModelBase<AmazonAbrechnungsdatenPosBase>, IComparable
{
    /// <summary>
    /// The wrapped business object is also held here under its concrete type so each property reads
    /// it directly; it is the same instance passed to the base class.
    /// </summary>
    private readonly AmazonAbrechnungsdatenPosBase _abrechnungsdatenPosBase;

    /// <see cref="ViewModelBase{TBusinessModel}"/>
    public AmazonAbrechnungsdatenPosViewmodel(AmazonAbrechnungsdatenPosBase business)
        : base(business)
    {
        // Stored without a null check, so a null argument only surfaces when a property is first
        // read.
        _abrechnungsdatenPosBase = business;
    }

    /// <summary>
    /// Amazon SKU
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_SKU))]
    [ListViewColumn("Amazon SKU", Visibility = ListViewColumnVisibility.OptIn)]
    public string SKU => _abrechnungsdatenPosBase.SKU;

    /// <summary>
    /// Foreign key zu Abrechnungsdaten (kein Zugriff aus GUI)
    /// </summary>
    public string kMessageId => _abrechnungsdatenPosBase.kMessageId.ToString();

    /// <summary>
    /// Foreign key zu tUser (kein Zugriff aus GUI)
    /// </summary>
    public int kUser => _abrechnungsdatenPosBase.kUser;

    /// <summary>
    /// Foreign key zu Abrechnungsdaten (kein Zugriff aus GUI)
    /// </summary>
    public string SettlementID => _abrechnungsdatenPosBase.SettlementID.ToString();

    /// <summary>
    /// Amazon Bestellungstyp
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Bestelltyp))]
    [ListViewColumn("Bestelltyp", Visibility = ListViewColumnVisibility.OptIn)]
    public string TransactionType => _abrechnungsdatenPosBase.TransactionType;

    /// <summary>
    /// Amazon-Bestellnummer
    /// </summary>
    [Display( ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_Bestellnummer))]
    [ListViewColumn("Amazon-Bestellnummer", Visibility = ListViewColumnVisibility.OptIn)]
    public string OrderID => _abrechnungsdatenPosBase.OrderID;

    /// <summary>
    /// Händlerbestellnummer, bei FBA ist die ID = null
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Haendler_Bestellnummer))]
    [ListViewColumn("Händler-Bestellnummer", Visibility = ListViewColumnVisibility.OptIn)]
    public string MerchantOrderID => _abrechnungsdatenPosBase.MerchantOrderID;

    /// <summary>
    /// Amazon-Berichtungsnummer, bei Verbindlichkeiten ist die ID = null
    /// </summary>
    public string AdjustmentID => _abrechnungsdatenPosBase.AdjustmentID;

    /// <summary>
    /// Amazon-Sendungsnummer
    /// </summary>
    public string ShipmentID => _abrechnungsdatenPosBase.ShipmentID;

    /// <summary>
    /// Die Marktplatz-SalesChannelId zu der die Order gehört  <br/>
    /// https://github.com/amzn/selling-partner-api-docs/blob/main/guides/en-US/use-case-guides/sales-channels-guide/sales-channels-guide.md#selling-partner-api-operation-mapping
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Marktplatz))]
    [ListViewColumn("Marktplatz", Visibility = ListViewColumnVisibility.OptIn)]
    public string MarketplaceName => _abrechnungsdatenPosBase.MarketplaceName;

    /// <summary>
    /// Was gezahlt wurde, ein Transport, eine Prozedurgebühr, eine Verkaufsrückerstattung usw
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Betragstyp))]
    [ListViewColumn("Betragstyp", Visibility = ListViewColumnVisibility.OptIn)]
    public string AmountType => _abrechnungsdatenPosBase.AmountType;

    /// <summary>
    /// Eine kurze schriftliche Beschreibung des wofür ein Betrag gezahlt wird möglicher Wert:Beispiele "ItemPrice" "Goodwill"
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Betragsbeschreibung))]
    [ListViewColumn("Betragsbeschreibung", Visibility = ListViewColumnVisibility.OptIn)]
    public string AmountDescription => _abrechnungsdatenPosBase.AmountDescription;

    /// <summary>
    /// Betrag der gesplittet wurde
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Betrag))]
    [ListViewColumn("Betrag", Visibility = ListViewColumnVisibility.OptIn)]
    public decimal Amount => _abrechnungsdatenPosBase.Amount;

    /// <summary>
    /// Ver- oder Händler-Lieferung
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_FulfillmentID))]
    [ListViewColumn("FulfillmentID", Visibility = ListViewColumnVisibility.OptIn)]
    public string FulfillmentID
    {
        get
        {
            string result;

            // Only the exact upper-case codes are translated; any other value, including null or
            // lower-case variants, is passed through unchanged, so the column can still show raw
            // codes.
            switch (_abrechnungsdatenPosBase.FulfillmentID)
            {
                // For example "AFN" is shown as "Versand durch Amazon(FBA)" and "MFN" as "Versand
                // durch Händler".
                case "AFN":
                    result = "Versand durch Amazon(FBA)";

                    break;
                case "MFN":
                    result = "Versand durch Händler";

                    break;
                default:
                    result = _abrechnungsdatenPosBase.FulfillmentID;
                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// Das Datum und die Uhrzeit der Transaktion  <br/>
    /// als im ISO 8601-Datum/Uhrzeit-Format angegebenes Datum/Uhrzeit (JJJJ-MM-TTThh:mm:ssZ,
    /// z. B. 2013-09-01T23:25:14Z für 14 Sekunden nach dem 1. September 2013 um 23:25 Uhr in UTC).
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Abrechnungsdatum))]
    [ListViewColumn("Abrechnungsdatum", Visibility = ListViewColumnVisibility.OptIn)]
    public DateTime? PostedDateTime => _abrechnungsdatenPosBase.PostedDateTime;

    /// <summary>
    /// Amazon OrderItemCode  <br/>
    /// Es ist ein Wert der alle Amazon-Artikelnummern je Bestellung aneinandergereiht enthält getrennt durch ein |
    /// </summary>
    public string OrderItemCode => _abrechnungsdatenPosBase.OrderItemCode;

    /// <summary>
    /// Zum Identifizieren der Bestellung, Erweitert 1 Stelle der Haendler-Bestellnummer
    /// </summary>
    public string MerchantOrderItemID => _abrechnungsdatenPosBase.MerchantOrderItemID;

    /// <summary>
    /// Die gekaufte Menge <br/>
    /// Es kann ein NULL-Wert vorhanden sein, wenn dieser Service-Fee aus der Berichtung von Verbindlichkeiten herrührt.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_gekaufte_Menge))]
    [ListViewColumn("gekaufte Menge", Visibility = ListViewColumnVisibility.OptIn)]
    public int? QuantityPurchased => _abrechnungsdatenPosBase.QuantityPurchased;

    /// <summary>
    /// Wird nur im Order-Report verwendet  <br/>
    /// ID die anzeigt, ob der Verkäufer für den Artikel eine Aktion angewendet hat
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_PromotionID))]
    [ListViewColumn("PromotionID", Visibility = ListViewColumnVisibility.OptIn)]
    public string PromotionID => _abrechnungsdatenPosBase.PromotionID;

    /// <summary>
    /// Interne Variable
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Angelegt_in_CYLATRO_Wawi))]
    [ListViewColumn("Angelegt in Warenwirtschaft", Visibility = ListViewColumnVisibility.OptIn)]
    public DateTime dErstellt => _abrechnungsdatenPosBase.dErstellt;

    /// <inheritdoc cref="BusinessBase.Id"/>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_))]
    [ListViewColumn("", Visibility = ListViewColumnVisibility.Hidden, SortOrder = System.Windows.Forms.SortOrder.None)]
    public int Id => Business.Id;

    /// <see cref="IComparable.CompareTo"/>
    public int CompareTo(object obj)
    {
        // Comparing against null or any other type throws instead of returning a sign, so lists
        // must contain only this view model when sorted through IComparable.
        if (obj is not AmazonAbrechnungsdatenPosViewmodel abrechnungsdaten)
        {
            throw new InvalidOperationException("Objekt vom Typ " + nameof(AmazonAbrechnungsdatenPosViewmodel) + " erwartet!");
        }

        // Equal Id means equal regardless of SKU; otherwise the order comes from SKU under the
        // current culture, so two different lines with the same SKU compare as 0 even though their
        // Ids differ.
        return Id == abrechnungsdaten.Id ? 0 : string.Compare(SKU, abrechnungsdaten.SKU, StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Gibt den Namen der Property bezogen auf ein entsprechendes <see cref="ListViewColumn"/> Attribut zurück.
    /// </summary>
    public static string GetPropertyName(IListViewColumn column)
    {
        // An empty property name is normalised to null, so callers only need to test for null; a
        // null column also yields null rather than throwing.
        return string.IsNullOrEmpty(column?.PropertyName) ? null : column.PropertyName;
    }
}
