using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;


namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;

/// <summary>
/// ViewModel für die AmazonAbrechnungsdaten-Liste
/// </summary>
public class AmazonAbrechnungsdatenViewModel : OverfillViewModelBase<AmazonAbrechnungsdatenBase>, IComparable
{
    /// <summary>
    /// Same instance as the base class business object, kept under its concrete type for the
    /// property getters.
    /// </summary>
    private readonly AmazonAbrechnungsdatenBase _amazonAbrechnungsdatenBase;

    /// <summary>
    /// Initializes a new instance of the <see cref="AmazonAbrechnungsdatenViewModel"/> class.
    /// </summary>
    public AmazonAbrechnungsdatenViewModel(AmazonAbrechnungsdatenBase business) : base(business)
    {
        // No null check; a null argument fails on the first property access.
        _amazonAbrechnungsdatenBase = business;
    }

    /// <summary>
    /// Nachrichten-ID der Abrechnungsdaten (kein Zugriff aus GUI)
    /// </summary>
    public string kMessageId => _amazonAbrechnungsdatenBase.kMessageId.ToString();

    /// <summary>
    /// Der Benutzername des Amazon-Kontos, wofür die Abrechnungsdaten bezogen wurden
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_Account))]
    [ListViewColumn("Amazon Account", Visibility = ListViewColumnVisibility.OptIn)]
    public string Username => _amazonAbrechnungsdatenBase.Username;

    /// <summary>
    /// Der Bericht-Identifikator des Abrechnungsdaten
    /// </summary>
    public string ReportID => _amazonAbrechnungsdatenBase.ReportID.ToString();
    
    /// <summary>
    /// Eine eindeutige Nummer, die den Abrechnungsdaten eines Marktplatzes identifiziert.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Berichts_ID))]
    [ListViewColumn("Berichts-ID", Visibility = ListViewColumnVisibility.OptIn)]
    public string SettlementID => _amazonAbrechnungsdatenBase.SettlementID.ToString();

    /// <summary>
    /// Das Anfangsdatum des Zeitraums, der im Abrechnungsbericht enthalten ist
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Start_Datum_Abrechnung))]
    [ListViewColumn("Start-Datum Abrechnung", Visibility = ListViewColumnVisibility.OptIn)]
    public DateTime? SettlementStartDate => _amazonAbrechnungsdatenBase.SettlementStartDate;

    /// <summary>
    /// Das Enddatum des Zeitraums, der im Abrechnungsbericht enthalten ist
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_End_Datum_Abrechnung))]
    [ListViewColumn("End-Datum Abrechnung", Visibility = ListViewColumnVisibility.OptIn)]
    public DateTime? SettlementEndDate => _amazonAbrechnungsdatenBase.SettlementEndDate;

    /// <summary>
    /// Datum der tatsächlichen Einzahlung des Abrechnungsbetrages durch Amazon
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_DepositDate))]
    [ListViewColumn("DepositDate", Visibility = ListViewColumnVisibility.OptIn)]
    public DateTime? DepositDate => _amazonAbrechnungsdatenBase.DepositDate;

    /// <summary>
    /// Gesamt Betrag
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Gesamt_Betrag))]
    [ListViewColumn("Gesamt Betrag", Visibility = ListViewColumnVisibility.OptIn)]
    public string TotalAmount => _amazonAbrechnungsdatenBase.TotalAmount.ToString("N");

    /// <summary>
    /// Gibt die Währung an
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Waehrung))]
    [ListViewColumn("Währung", Visibility = ListViewColumnVisibility.OptIn)]
    public string Currency => _amazonAbrechnungsdatenBase.Currency;

    /// <summary>
    /// Interne Variable
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Angelegt_in_CYLATRO_Wawi))]
    [ListViewColumn("Angelegt in Warenwirtschaft", Visibility = ListViewColumnVisibility.OptIn)]
    public DateTime? dErstellt => _amazonAbrechnungsdatenBase.dErstellt;

    /// <summary>
    /// Id der Abrechnungsdaten
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_))]
    [ListViewColumn("", Visibility = ListViewColumnVisibility.Hidden, SortOrder = System.Windows.Forms.SortOrder.None)]
    public long Id => Business.Id;

    /// <summary>
    /// Exposes kUser without display or list column attributes, so it is not offered as a column in
    /// the list view.
    /// </summary>
    public int UserId => _amazonAbrechnungsdatenBase.kUser;

    /// <see cref="IComparable.CompareTo"/>
    public int CompareTo(object obj)
    {
        // Any object that is not this view model, including null, causes an exception rather than
        // a comparison result.
        if (obj is not AmazonAbrechnungsdatenViewModel amazonAbrechnungsdaten)
        {
            throw new InvalidOperationException("Objekt vom Typ " + nameof(AmazonAbrechnungsdatenViewModel) + " erwartet!");
        }

        // Orders by Id: equal Ids give 0, otherwise the sign follows the Id comparison, so
        // a.CompareTo(b) and b.CompareTo(a) have opposite signs for different records.
        return Id.CompareTo(amazonAbrechnungsdaten.Id);
    }

    /// <summary>
    /// Gibt den Namen der Property bezogen auf ein entsprechendes <see cref="ListViewColumn"/> Attribut zurück.
    /// </summary>
    public static string GetPropertyName(IListViewColumn column)
    {
        // A missing column is answered with null rather than an exception.
        if (column == null)
        {
            return null;
        }

        // Empty names map to null, so null is the single "no property" result for callers.
        return !string.IsNullOrEmpty(column.PropertyName) ? column.PropertyName : null;
    }
}
