/*
 * Wraps one eBay offer business object so it can be shown as a row in a list view. Each public
 * property forwards a value from the wrapped object, and its attributes set the column caption
 * resource, header name, width, position and visibility. The boolean columns mark which groups of
 * offer data are flagged for update. The two variation columns are set only when variations are
 * active. CompareTo orders rows by title, BeforeRender colours the title cell of offers flagged
 * with an error, and GetPropertyName reads the bound property name off a column descriptor.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;

public class EbayZuAktualisierendesAngebotViewModel(EbayZuAktualisierendesAngebotBase business)
    : OverfillViewModelBase<EbayZuAktualisierendesAngebotBase>(business), IListViewCustomRendering, IComparable
{
    /// <summary>
    /// Every getter reads through this field rather than copying values at construction, so a row
    /// reflects the wrapped object's state each time the list asks for a value.
    /// </summary>
    private readonly EbayZuAktualisierendesAngebotBase _ebayZuAktualisierendesAngebotBase = business;

    /// <summary>
    /// Shared width for most columns; only the title column (325) and the marketplace column (70)
    /// set their own.
    /// </summary>
    private const int ChangeGroupWidth = 100;

    #region ListViewColumnAttribut

    /// <summary>
    /// DisplayIndex values 1 to 13 fix the order of the visible columns. The four columns after
    /// "Sonstiges" carry no DisplayIndex and start hidden.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Angebotsnummer))]
    [ListViewColumn("Angebotsnummer", Width = ChangeGroupWidth, DisplayIndex = 1)]
    public string ItemId => _ebayZuAktualisierendesAngebotBase.ItemId;

    /// <summary>
    /// This is the only column with a SortOrder, set to Ascending. Its caption takes the resource
    /// key of the filter control's title search box, not a ListViewColumn key.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel))]
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 2, SortOrder = SortOrder.Ascending)]
    public string Title => _ebayZuAktualisierendesAngebotBase.Title;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Preise_Ausser_Varkombis))]
    [ListViewColumn("Preise (außer Varkombis)", Width = ChangeGroupWidth, DisplayIndex = 3)]
    public bool Preise => _ebayZuAktualisierendesAngebotBase.Preise;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Angebotsmenge))]
    [ListViewColumn("Angebotsmenge", Width = ChangeGroupWidth, DisplayIndex = 4)]
    public bool Angebotsmenge => _ebayZuAktualisierendesAngebotBase.Angebotsmenge;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Ebay_Kategorien))]
    [ListViewColumn("eBay-Kategorien", Width = ChangeGroupWidth, DisplayIndex = 5)]
    public bool Kategorie => _ebayZuAktualisierendesAngebotBase.Kategorie;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Versand))]
    [ListViewColumn("Versand", Width = ChangeGroupWidth, DisplayIndex = 6)]
    public bool Versand => _ebayZuAktualisierendesAngebotBase.Versand;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Rueckgabe))]
    [ListViewColumn("Rückgabe", Width = ChangeGroupWidth, DisplayIndex = 7)]
    public bool Rueckgabe => _ebayZuAktualisierendesAngebotBase.Rueckgabe;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Zahlungsarten))]
    [ListViewColumn("Zahlungsarten", Width = ChangeGroupWidth, DisplayIndex = 8)]
    public bool Zahlungsarten => _ebayZuAktualisierendesAngebotBase.Zahlungsarten;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Bilder_Beschreibung))]
    [ListViewColumn("Bilder/Beschreibung", Width = ChangeGroupWidth, DisplayIndex = 9)]
    public bool BilderOderBeschreibung => _ebayZuAktualisierendesAngebotBase.BilderOderBeschreibung;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Varkombi_Preise))]
    [ListViewColumn("Varkombi-Preise", Width = ChangeGroupWidth, DisplayIndex = 10)]
    public bool VarkombisPreis
    {
        // Requires both flags. With VariationenAktiv false and VarkombisPreis true, the column
        // shows false, so a stale variation flag on an offer without active variations is not
        // displayed.
        get => (_ebayZuAktualisierendesAngebotBase.VariationenAktiv && _ebayZuAktualisierendesAngebotBase.VarkombisPreis);
    }

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Varkombis_Ohne_Preis))]
    [ListViewColumn("Varkombis (ohne Preis)", Width = ChangeGroupWidth, DisplayIndex = 11)]
    public bool VarkombisNichtPreis
    {
        // Uses the same gating as VarkombisPreis: the flag counts only while variations are
        // active.
        get => (_ebayZuAktualisierendesAngebotBase.VariationenAktiv && _ebayZuAktualisierendesAngebotBase.VarkombisNichtPreis);
    }

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Fahrzeug_Motorradverwendungsliste))]
    [ListViewColumn("Fahrzeug-/Motorradverwendungsliste", Width = ChangeGroupWidth, DisplayIndex = 12)]
    public bool Fahrzeugverwendungsliste => _ebayZuAktualisierendesAngebotBase.Fahrzeugverwendungsliste;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Sonstiges))]
    [ListViewColumn("Sonstiges", Width = ChangeGroupWidth, DisplayIndex = 13)]
    public bool Rest => _ebayZuAktualisierendesAngebotBase.Rest;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Plattform))]
    [ListViewColumn("Marktplatz", Width = 70, Visibility = ListViewColumnVisibility.Hidden)]
    public string Plattform => _ebayZuAktualisierendesAngebotBase.Plattform;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Ebay_Konto))]
    [ListViewColumn("eBay Konto", Width = ChangeGroupWidth, Visibility = ListViewColumnVisibility.Hidden)]
    public string EbayUserName => _ebayZuAktualisierendesAngebotBase.EbayUserName;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Artikelnummer))]
    [ListViewColumn("Artikelnummer", Width = ChangeGroupWidth, Visibility = ListViewColumnVisibility.Hidden)]
    public string Artikelnummer => _ebayZuAktualisierendesAngebotBase.Artikelnummer;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Interne_Nummer))]
    [ListViewColumn("Interne Nummer", Width = ChangeGroupWidth, Visibility = ListViewColumnVisibility.Hidden)]
    public int Id => ((BusinessBase<int>)_ebayZuAktualisierendesAngebotBase).Id;
    #endregion

    /// <summary>
    /// Gives code in the same assembly access to the wrapped object behind a row.
    /// </summary>
    internal EbayZuAktualisierendesAngebotBase BusinessObject => _ebayZuAktualisierendesAngebotBase;

    public int CompareTo(object? obj)
    {
        // A null argument also fails this pattern test, so comparing with null throws instead of
        // returning a value.
        if (obj is not EbayZuAktualisierendesAngebotViewModel model)
        {
            throw new InvalidOperationException($"Objekt vom Typ {nameof(EbayZuAktualisierendesAngebotViewModel)} erwartet!");
        }

        // Equal Ids return 0 whatever the titles are. Otherwise titles decide under the current
        // culture. For example, Id 5 "Bremse" against Id 7 "Auspuff" gives a positive result, so
        // Id 5 sorts after Id 7. Two different offers with the same title also return 0.
        return Id == model.Id ? 0 : string.Compare(Title, model.Title, StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Called by the list view for each cell before drawing, with args naming the column being
    /// rendered.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // The column name must match the header string "Angebotstitel" given in the Title column's
        // ListViewColumn attribute. If either string changes alone, the error highlight
        // disappears. Only the title cell is coloured, so the change flags in other columns stay
        // readable.
        if (_ebayZuAktualisierendesAngebotBase.Fehler && args.ColumnName == "Angebotstitel")
        {
            args.BackgroundColor = CommonColors.EbayAngebotsFehler;
        }
    }

    /// <summary>
    /// Returns null both for a null column and for a column whose PropertyName is null or empty.
    /// Otherwise it returns the name unchanged.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn column)
    {
        if (column is null) return null;
        if (!string.IsNullOrEmpty(column.PropertyName)) return column.PropertyName;
        return null;
    }
}
