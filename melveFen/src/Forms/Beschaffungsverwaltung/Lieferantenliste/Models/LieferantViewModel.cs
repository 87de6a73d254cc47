/*
 * Row adapter that shows one LieferantBase in the supplier list. The same object is passed to
 * OverfillViewModelBase and also kept in a typed field, which all column properties read. The
 * first ten columns are shown by default. The last six are HiddenButAvailable, so users can switch
 * them on. BeforeRender uses the fulfillment flag to tint matching rows, and GetPropertyName is a
 * static helper that reads a column's property name.
 */
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Lieferantenliste;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;

public class LieferantViewModel : OverfillViewModelBase<LieferantBase>, IListViewCustomRendering
{
    public LieferantViewModel(LieferantBase lieferant) : base(lieferant)
    {
        // The typed reference is stored here, and every property below reads from it.
        _lieferantBase = lieferant;
    }

    #region Fields

    private readonly LieferantBase _lieferantBase;

    #endregion

    /// <summary>
    /// Returns null for a null column and for an empty or null PropertyName, and returns the name
    /// otherwise. For example, "Firma" gives "Firma" and "" gives null. It does not use any
    /// instance state.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        if (column == null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }

    #region IListViewCustomRendering Members

    public void BeforeRender(ListViewRenderArgs args)
    {
        // Only fulfillment suppliers are tinted PowderBlue. Other rows keep whatever color args
        // already had, unlike BestellungViewModel, which always assigns a color.
        if (IstCylatroFulfillment)
        {
            args.BackgroundColor = Color.PowderBlue;
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// This key has no column attribute. It identifies the supplier, for example to load its orders
    /// or contacts.
    /// </summary>
    public int LieferantKey => _lieferantBase.Id;

    /// <summary>
    /// Column keys are literal strings and do not always match the property name. For example,
    /// FirmaZusatz uses "Firmenzusatz" and TelZentrale uses "Tel. Zentrale".
    /// </summary>
    [ListViewColumn("Lieferantennummer")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferantennummer))]
    public string Lieferantennummer => _lieferantBase.Lieferantennummer;

    [ListViewColumn("Firma")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Firma))]
    public string Firma => _lieferantBase.Firma;

    [ListViewColumn("Firmenzusatz")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Firmenzusatz))]
    public string FirmaZusatz => _lieferantBase.FirmaZusatz;

    [ListViewColumn("Kontakt")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kontakt))]
    public string Kontakt => _lieferantBase.Kontakt;

    [ListViewColumn("Tel. Zentrale")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Telefon_Zentrale))]
    public string TelZentrale => _lieferantBase.TelZentrale;

    [ListViewColumn("Tel. Durchwahl")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Telefon_Durchwahl))]
    public string TelDurchwahl => _lieferantBase.TelDurchwahl;

    [ListViewColumn("Fax")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fax))]
    public string Fax => _lieferantBase.Fax;

    [ListViewColumn("Ort")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Ort))]
    public string Ort => _lieferantBase.Ort;

    [ListViewColumn("Land")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Land))]
    public string Land => _lieferantBase.Land;

    [ListViewColumn("Eigene Kundennummer")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Eigene_Kundennummer))]
    public string EigeneKundennummer => _lieferantBase.EigeneKundennummer;

    /// <summary>
    /// From here to the end, every column is HiddenButAvailable: PLZ, Straße, E-Mail, Sprache,
    /// Anmerkung and CYLATRO-Fulfillment.
    /// </summary>
    [ListViewColumn("PLZ", Visibility = ListViewColumnVisibility.HiddenButAvailable)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_PLZ))]
    public string Plz => _lieferantBase.Plz;

    [ListViewColumn("Straße", Visibility = ListViewColumnVisibility.HiddenButAvailable)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Strasse))]
    public string Strasse => _lieferantBase.Strasse;

    [ListViewColumn("E-Mail", Visibility = ListViewColumnVisibility.HiddenButAvailable)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EMail))]
    public string EMail => _lieferantBase.EMail;

    [ListViewColumn("Sprache des Lieferanten", Visibility = ListViewColumnVisibility.HiddenButAvailable)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Sprache_Lieferanten))]
    public string Sprache => _lieferantBase.Sprache;

    [ListViewColumn("Anmerkung", Visibility = ListViewColumnVisibility.HiddenButAvailable)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Anmerkung))]
    public string Anmerkung => _lieferantBase.Anmerkung;

    /// <summary>
    /// The flag is both an optional column and the condition BeforeRender uses for the row color,
    /// so hiding the column does not remove the tint.
    /// </summary>
    [ListViewColumn("CYLATRO-Fulfillment", Visibility = ListViewColumnVisibility.HiddenButAvailable)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_CYLATRO_Fulfillment))]
    public bool IstCylatroFulfillment => _lieferantBase.IstCylatroFulfillment;

    #endregion
}
