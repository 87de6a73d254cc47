/*
 * Presents one Amazon fulfillment order as a row in a list view. It wraps the business object
 * passed to the constructor, and nearly every property reads straight through to that object. The
 * attributes on the properties set each column's localized header, width, visibility and default
 * sort. Numeric status and provider codes are turned into readable text, and two setters write
 * user edits back into the wrapped object. CompareTo orders rows by creation date with the newest
 * first, and BeforeRender colours a row by the same status codes that the Status column
 * translates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;

/// <summary>
/// Passes the same business object to the base class and to the private field, so both refer to one
/// instance.
/// </summary>
public class AmazonMultiChannelAuftragViewModel(AmazonFulfillmentAuftragBase business)
    : OverfillViewModelBase<AmazonFulfillmentAuftragBase>(business), IListViewCustomRendering, IComparable
{
    #region MemberVariables

    /// <summary>
    /// Every property below reads through this reference, and the Kommentar and Lieferprioritaet
    /// setters write into it, so edits go straight into the business object rather than into a copy
    /// held by the view model.
    /// </summary>
    private readonly AmazonFulfillmentAuftragBase _amazonFulfillmentAuftragBase = business;

    #endregion

    #region Properties

    /// <summary>
    /// Used by CompareTo as the identity test: two rows with the same Id compare as equal whatever
    /// their dates are.
    /// </summary>
    public int Id => _amazonFulfillmentAuftragBase.Id;

    public int FulfillmentAuftragId => _amazonFulfillmentAuftragBase.FulfillmentAuftragId;

    public int? LieferscheinId => _amazonFulfillmentAuftragBase.LieferscheinId;

    public int? KundeId => _amazonFulfillmentAuftragBase.KundeId;

    public int? LieferadresseId => _amazonFulfillmentAuftragBase.LieferadresseId;

    public int? WarenlagerId => _amazonFulfillmentAuftragBase.WarenlagerId;

    public int? BenutzerId => _amazonFulfillmentAuftragBase.BenutzerId;

    public int? SpracheId => _amazonFulfillmentAuftragBase.SpracheId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferscheinnummer))]
    [ListViewColumn("Lieferscheinnummer", Width = 120)]
    public string Lieferscheinnummer => _amazonFulfillmentAuftragBase.Lieferscheinnummer;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_AuftragsNr))]
    [ListViewColumn("AuftragsNr.", Width = 100)]
    public string Bestellnummer => _amazonFulfillmentAuftragBase.Bestellnummer;

    /// <summary>
    /// This is the only column declared with a sort direction. Descending here matches CompareTo,
    /// which also puts later ErstelltAm values first.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Erstellt_am))]
    [ListViewColumn("Erstellt am", Width = 100, SortOrder = SortOrder.Descending)]
    public DateTime? ErstelltAm => _amazonFulfillmentAuftragBase.ErstelltAm;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_KundenNr))]
    [ListViewColumn("KundenNr.", Width = 100)]
    public string LieferadresseKundennummer => _amazonFulfillmentAuftragBase.LieferadresseKundennummer;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Status))]
    [ListViewColumn("Status", Width = 100)]
    public string Status => _amazonFulfillmentAuftragBase.Status is null
                                ? string.Empty
                                : _amazonFulfillmentAuftragBase.Status switch
                                {
                                    1 => "Offen",
                                    30 => "In Bearbeitung",
                                    40 => "Fehler",
                                    50 => "Abgeschlossen",
                                    _ => _amazonFulfillmentAuftragBase.Status.ToString()
                                };

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Firma))]
    [ListViewColumn("Firma", Width = 100)]
    public string LieferadresseFirma => _amazonFulfillmentAuftragBase.LieferadresseFirma;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Vorname))]
    [ListViewColumn("Vorname", Width = 100)]
    public string LieferadresseVorname => _amazonFulfillmentAuftragBase.LieferadresseVorname;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Nachname))]
    [ListViewColumn("Nachname", Width = 100)]
    public string LieferadresseName => _amazonFulfillmentAuftragBase.LieferadresseName;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Strasse))]
    [ListViewColumn("Strasse", Width = 100)]
    public string LieferadresseStrasse => _amazonFulfillmentAuftragBase.LieferadresseStrasse;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_PLZ))]
    [ListViewColumn("PLZ", Width = 100)]
    public string LieferadressePLZ => _amazonFulfillmentAuftragBase.LieferadressePLZ;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Ort))]
    [ListViewColumn("Ort", Width = 100)]
    public string LieferadresseOrt => _amazonFulfillmentAuftragBase.LieferadresseOrt;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Land))]
    [ListViewColumn("Land", Width = 100)]
    public string LieferadresseLand => _amazonFulfillmentAuftragBase.LieferadresseLand;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_In_Bearbeitung_am))]
    [ListViewColumn("In Bearbeitung am", Width = 100)]
    public DateTime? InBearbeitung => _amazonFulfillmentAuftragBase.InBearbeitung;

    /// <summary>
    /// Unlike the read-only columns, this one can be edited. The value goes through the setter into
    /// the wrapped business object.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kommentar))]
    [ListViewColumn("Kommentar", Width = 200)]
    public string Kommentar 
    { 
        get => _amazonFulfillmentAuftragBase.Kommentar;
        set => _amazonFulfillmentAuftragBase.Kommentar = value;
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferprioritaet))]
    [ListViewColumn("Lieferpriorität", Width = 100)]
    public LieferprioritaetStatus Lieferprioritaet
    {
        // Compares the stored text case-insensitively under the current culture, so "EXPEDITED"
        // becomes Expedited. Text that matches none of the three names, such as "Express", falls
        // back to Standard and is not reported.
        get => _amazonFulfillmentAuftragBase.Lieferprioritaet.Equals("Standard", StringComparison.CurrentCultureIgnoreCase) ? LieferprioritaetStatus.Standard :
               _amazonFulfillmentAuftragBase.Lieferprioritaet.Equals("Expedited", StringComparison.CurrentCultureIgnoreCase) ? LieferprioritaetStatus.Expedited :
               _amazonFulfillmentAuftragBase.Lieferprioritaet.Equals("Priority", StringComparison.CurrentCultureIgnoreCase) ? LieferprioritaetStatus.Priority :
                                               LieferprioritaetStatus.Standard;
        // Stores the enum member name, so Priority is saved as "Priority". The getter maps that
        // text back to the same member, which keeps the value stable on a round trip.
        set => _amazonFulfillmentAuftragBase.Lieferprioritaet = value.ToString();
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fulfillmentanbindung))]
    [ListViewColumn("Fulfillmentanbindung", Visibility = ListViewColumnVisibility.Hidden)]
    public string FulfillmentDienstleister => _amazonFulfillmentAuftragBase.FulfillmentDienstleister is null
                                                  ? string.Empty
                                                  : _amazonFulfillmentAuftragBase.FulfillmentDienstleister switch
                                                  {
                                                      0 => "unbekannt",
                                                      1 => "Amazon",
                                                      _ => _amazonFulfillmentAuftragBase.FulfillmentDienstleister.ToString()
                                                  };

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Tel))]
    [ListViewColumn("LA Tel", Visibility = ListViewColumnVisibility.Hidden)]
    public string LieferadresseTel => _amazonFulfillmentAuftragBase.LieferadresseTel;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Fax))]
    [ListViewColumn("LA Fax", Visibility = ListViewColumnVisibility.Hidden)]
    public string LieferadresseFax => _amazonFulfillmentAuftragBase.LieferadresseFax;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_eMail))]
    [ListViewColumn("LA eMail", Visibility = ListViewColumnVisibility.Hidden)]
    public string LieferadresseEmail => _amazonFulfillmentAuftragBase.LieferadresseEmail;
    /// <summary>
    /// This property has no Display or ListViewColumn attributes, unlike its neighbours.
    /// </summary>
    public int? UserId => _amazonFulfillmentAuftragBase.UserId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_Account))]
    [ListViewColumn("Amazon Account", Visibility = ListViewColumnVisibility.Hidden)]
    public string PfUsername => _amazonFulfillmentAuftragBase.PfUsername;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehler))]
    [ListViewColumn("Fehler", Width = 100)]
    public string Fehlermeldung => _amazonFulfillmentAuftragBase.Fehlermeldung;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Bundesland))]
    [ListViewColumn("Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
    public string LieferadresseBundesland => _amazonFulfillmentAuftragBase.LieferadresseBundesland;

    #endregion

    #region Enum

    /// <summary>
    /// The member names are the exact strings that the Lieferprioritaet getter compares against and
    /// that its setter writes back. Renaming a member therefore changes both the stored text and
    /// what is recognised when reading.
    /// </summary>
    public enum LieferprioritaetStatus
    {
        [CYLATRODisplayName("Standard")]
        Standard = 0,

        [CYLATRODisplayName("Expedited")]
        Expedited = 1,

        [CYLATRODisplayName("Priority")]
        Priority = 2
    }

    #endregion
    
    /// <summary>
    /// Any argument that is not an AmazonMultiChannelAuftragViewModel, null included, throws
    /// InvalidOperationException instead of returning a result.
    /// </summary>
    public int CompareTo(object? obj)
    {
        if (obj is not AmazonMultiChannelAuftragViewModel obj2)
        {
            throw new InvalidOperationException($"Objekt vom Typ {typeof(AmazonMultiChannelAuftragViewModel).Name} erwartet!");
        }

        // An Id match is checked before the dates are compared, so a row compares equal to itself
        // even when its date is missing.
        if (Id == obj2.Id)
        {
            return 0;
        }
        // A missing creation date is replaced by DateTime.MinValue, which places undated orders
        // after all dated ones in the descending order.
        var date = ErstelltAm ?? DateTime.MinValue;
        var date2 = obj2.ErstelltAm ?? DateTime.MinValue;
        // The result is negated to turn the ascending DateTime.Compare into newest-first order. If
        // this order is later than obj2, Compare returns 1, the method returns -1, and this row
        // sorts first. Two rows with different Ids but equal dates return 0.
        return -DateTime.Compare(date, date2);
    }

    /// <summary>
    /// Runs before a row is drawn and changes only its background colour.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // The switch uses the same codes that the Status property translates: 30 is yellow, 40 red
        // and 50 green. Any other value, including null and status 1 ("Offen"), leaves args
        // untouched, so the row keeps the colour it was given before this call.
        switch (_amazonFulfillmentAuftragBase.Status)
        {
            case 30:
                args.BackgroundColor = Color.LightYellow;
                break;
            case 40:
                args.BackgroundColor = Color.Red;
                break;
            case 50:
                args.BackgroundColor = Color.LightGreen;
                break;
        }
    }

    /// <summary>
    /// This is a static helper that does not use the instance. A null column, or one whose
    /// PropertyName is null or empty, gives null, so callers only need one check for "no usable
    /// name".
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        if (column is null) return null;

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }
}
