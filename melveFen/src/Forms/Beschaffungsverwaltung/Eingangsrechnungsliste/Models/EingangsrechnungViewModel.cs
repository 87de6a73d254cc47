/*
 * Wraps one incoming invoice as a row of the invoice list, reading every value from the wrapped
 * invoice on each access. Visible columns are ordered by DisplayIndex: Erstellt 1, own invoice
 * number 2, external document number 3, supplier 4, net 5, gross 6, supplier currency 7, document
 * date 8, status 9, payment due date 10, days left 11, payment release 12, paid date 13, and the
 * two supplier-currency totals 14 and 15. The address and contact columns have no index or width
 * and are declared hidden. Status is the only value translated, through a lookup table, and
 * GetPropertyName is a static helper that does not touch any instance.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;

public class EingangsrechnungViewModel : OverfillViewModelBase<EingangsrechnungBase>, IListViewCustomRendering
{
    private readonly EingangsrechnungBase _eingangsrechnung;

    public EingangsrechnungViewModel(EingangsrechnungBase eingangsrechnung) : base(eingangsrechnung)
    {
        _eingangsrechnung = eingangsrechnung;
    }

    /// <summary>
    /// Returns the column's PropertyName, or null when the column is null or the name is null or
    /// empty; a column with PropertyName "" therefore yields null rather than an empty string.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn column)
    {
        if (column is null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }

    /// <summary>
    /// Id of the wrapped invoice; it carries no column attributes.
    /// </summary>
    public int EingangsrechnungKey => _eingangsrechnung.Id;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Eigene_Rechnungsnummer")]
    [ListViewColumn("Eigene Rechnungsnummer", DisplayIndex = 2, Width = 141)]
    public string EigeneRechnungsnummer => _eingangsrechnung.EigeneRechnungsnummer;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Fremdbelegnummer")]
    [ListViewColumn("Fremdbelegnummer", DisplayIndex = 3, Width = 141)]
    public string Fremdbelegnummer => _eingangsrechnung.Fremdbelegnummer;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant")]
    [ListViewColumn("Lieferant", DisplayIndex = 4, Width = 150)]
    public string Lieferant => _eingangsrechnung.Lieferant;

    /// <summary>
    /// Adresszusatz through Mail are declared hidden and have neither DisplayIndex nor Width.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Adresszusatz")]
    [ListViewColumn("Adresszusatz", Visibility = ListViewColumnVisibility.Hidden)]
    public string Adresszusatz => _eingangsrechnung.Adresszusatz;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Strasse")]
    [ListViewColumn("Straße", Visibility = ListViewColumnVisibility.Hidden)]
    public string Strasse => _eingangsrechnung.Strasse;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_PLZ")]
    [ListViewColumn("PLZ", Visibility = ListViewColumnVisibility.Hidden)]
    public string Plz => _eingangsrechnung.Plz;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Ort")]
    [ListViewColumn("Ort", Visibility = ListViewColumnVisibility.Hidden)]
    public string Ort => _eingangsrechnung.Ort;

    /// <summary>
    /// The property holds the country's ISO value but is shown under the header "Land".
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Land")]
    [ListViewColumn("Land", Visibility = ListViewColumnVisibility.Hidden)]
    public string LandIso => _eingangsrechnung.LandIso;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bundesland")]
    [ListViewColumn("Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
    public string Bundesland => _eingangsrechnung.Bundesland;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Telefon")]
    [ListViewColumn("Telefon", Visibility = ListViewColumnVisibility.Hidden)]
    public string Tel => _eingangsrechnung.Tel;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Fax")]
    [ListViewColumn("Fax", Visibility = ListViewColumnVisibility.Hidden)]
    public string Fax => _eingangsrechnung.Fax;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Mobil")]
    [ListViewColumn("Mobil", Visibility = ListViewColumnVisibility.Hidden)]
    public string Mobil => _eingangsrechnung.Mobil;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EMail")]
    [ListViewColumn("E-Mail", Visibility = ListViewColumnVisibility.Hidden)]
    public string Mail => _eingangsrechnung.Mail;

    /// <summary>
    /// Casts the stored status to the cylatroEingangsrechnungList.Status enum and uses it as the
    /// key into StatusList; the cast does not check that the value is a defined enum member, so the
    /// text shown depends only on what StatusList holds for that value.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Status")]
    [ListViewColumn("Status", DisplayIndex = 9, Width = 90)]
    public string Status => cylatroEingangsrechnungList.StatusList[(cylatroEingangsrechnungList.Status)_eingangsrechnung.Status];

    /// <summary>
    /// Shown as a plain bool column at index 12, right after the remaining days.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Zur_Zahlung_Freigeben")]
    [ListViewColumn("Zur Zahlung freigegeben", DisplayIndex = 12, Width = 129)]
    public bool ZahlungFreigegeben => _eingangsrechnung.ZahlungFreigegeben;

    /// <summary>
    /// Typed as a non-nullable DateTime, so this column always has a date value to display, taken
    /// as stored on the invoice.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bezahlt_Am")]
    [ListViewColumn("Bezahlt am", DisplayIndex = 13, Width = 106)]
    public DateTime Bezahlt => _eingangsrechnung.Bezahlt;

    /// <summary>
    /// DisplayIndex 1 makes the creation date the first column, although it is declared after the
    /// status and payment columns.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Erstellt_Am")]
    [ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110)]
    public DateTime Erstellt => _eingangsrechnung.Erstellt;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Zahlungsziel")]
    [ListViewColumn("Zahlungsziel", DisplayIndex = 10, Width = 106)]
    public DateTime Zahlungsziel => _eingangsrechnung.Zahlungsziel;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Belegdatum")]
    [ListViewColumn("Belegdatum", DisplayIndex = 8, Width = 106)]
    public DateTime Belegdatum => _eingangsrechnung.Belegdatum;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferantenwaehrung")]
    [ListViewColumn("Lieferantenwährung", DisplayIndex = 7, Width = 108)]
    public string WaehrungLieferantIso => _eingangsrechnung.WaehrungLieferantIso;

    /// <summary>
    /// Read from the invoice as stored, not computed here from Zahlungsziel and the current date.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Tage_Verbleibend")]
    [ListViewColumn("Tage verbleibend", DisplayIndex = 11, Width = 93)]
    public int TageVerbleibend => _eingangsrechnung.TageVerbleibend;

    /// <summary>
    /// Net and gross totals at indices 5 and 6, next to the supplier currency column at 7.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Summe_Netto")]
    [ListViewColumn("Summe netto", DisplayIndex = 5, Width = 74, ValueType = ListViewValueType.Currency)]
    public decimal Netto => _eingangsrechnung.Netto;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Summe_Brutto")]
    [ListViewColumn("Summe brutto", DisplayIndex = 6, Width = 77, ValueType = ListViewValueType.Currency)]
    public decimal Brutto => _eingangsrechnung.Brutto;

    /// <summary>
    /// The supplier-currency totals sit at indices 14 and 15, the last positions in the visible
    /// column order.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Summe_Netto_Lieferantenwaehrung")]
    [ListViewColumn("Summe netto in Lief.-Währung", DisplayIndex = 14, Width = 182, ValueType = ListViewValueType.Currency)]
    public decimal NettoLieferantenWaehrung => _eingangsrechnung.NettoLieferantenWaehrung;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Summe_Brutto_Lieferantenwaehrung")]
    [ListViewColumn("Summe brutto in Lief.-Währung", DisplayIndex = 15, Width = 185, ValueType = ListViewValueType.Currency)]
    public decimal BruttoLieferantenWaehrung => _eingangsrechnung.BruttoLieferantenWaehrung;

    /// <summary>
    /// Left empty, so invoice rows get no per-row rendering changes.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
    }
}
