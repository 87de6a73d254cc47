using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;

/// <summary>
/// View-Model für die Darstellung eines Zahlungs-Eintrags in der Listenansicht.
/// </summary>
public class ZahlungViewModel : INotifyPropertyChanged, IListViewCustomRendering
{
    /// <summary>
    /// Cache for the order looked up by BestellungId. It is filled on the first read of Bestellung
    /// and never refreshed, so a later change to the payment's order is not picked up by this
    /// instance.
    /// </summary>
    private cylatroAuftrag? _auftrag;

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Erstellt eine neue Instanz des ZahlungsViewModels.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Creates a new instance of the ZahlungsViewModel class.
    /// </summary>
    /// <param name="zahlung"></param>
    public ZahlungViewModel(Zahlung zahlung)
    {
        // The payment is only wrapped and never copied here. Every list column reads through to
        // it, so changes made to the Zahlung show up on the next render.
        _zahlung = zahlung;
    }

    /// <summary>
    /// Every column property reads from this object. It is set once in the constructor and never
    /// replaced.
    /// </summary>
    private readonly Zahlung _zahlung;

    #region Properties

    /// <summary>
    /// Ruft die Zahlungs-ID ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interne_Nummer_kZahlung")]
    [ListViewColumn(header: "Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Visible)]
    public int ZahlungsId => _zahlung.ZahlungsId;

    /// <summary>
    /// Ruft den Zahlungsarten-Namen ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zahlungsart")]
    [ListViewColumn(header: "Zahlungsart", Width = 120)]
    public string? ZahlungsartName => _zahlung.ZahlungsartName;

    /// <summary>
    /// Ruft den Namen ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Name")]
    [ListViewColumn(header: "Name", Width = 150)]
    public string? Name => _zahlung.Name;

    /// <summary>
    /// Ruft den Betrag ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag")]
    [ListViewColumn(header: "Betrag", Width = 80)]
    public decimal Betrag => _zahlung.Betrag;

    /// <summary>
    /// Ruft das Datum ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Datum")]
    [ListViewColumn(header: "Datum", ValueType = ListViewValueType.DateTime, Width = 80)]
    public DateTime? Datum => _zahlung.Datum;

    /// <summary>
    /// Ruft den Benutzernamen ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Benutzer")]
    [ListViewColumn(header: "Benutzer", Width = 120)]
    public string? BenutzerName => _zahlung.BenutzerName;

    /// <summary>
    /// Ruft die Bestellnummer ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Auftragsnummer")]
    [ListViewColumn(header: "Auftragsnummer", Width = 80)]
    public string? BestellNr => _zahlung.BestellNr;

    /// <summary>
    /// Ruft die Rechnungsnummer ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Rechnungsnummer")]
    [ListViewColumn(header: "Rechnungsnummer", Width = 80)]
    public string? RechnungsNr => _zahlung.RechnungsNr;

    /// <summary>
    /// Ruft den Umsatz-Verwendungszweck ab
    /// </summary>
    [ListViewColumn(header: "Verwendungszweck")]
    public string? UmsatzVerwendungszweck => _zahlung.UmsatzVerwendungszweck;

    /// <summary>
    /// Ruft den Hinweis ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Hinweis")]
    [ListViewColumn(header: "Hinweis", Width = 120)]
    public string? Hinweis => _zahlung.Hinweis;

    /// <summary>
    /// Ruft die Umsatz-Transaktions-ID ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_TransaktionID")]
    [ListViewColumn(header: "Transaktions-ID (Buchung)", Width = -1)]
    public string? UmsatzTransaktionsid => _zahlung.UmsatzTransaktionsid;

    /// <summary>
    /// Ruft die Weiterleitungs-ID ab
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Externe_TransaktionID")]
    [ListViewColumn(header: "Transaktions-ID (Auftrag)", Width = -1)]
    public string? ExterneTransaktionsid => _zahlung.ExterneTransaktionsid;

    /// <summary>
    /// Ruft die Kundennummer ab
    /// </summary>
    [ListViewColumn(header: "Kundennummer", Width = -1)]
    public string? KundenNr => _zahlung.KundenNr;

    /// <summary>
    /// Ruft den Zuname aus den Rechnungsdaten ab.
    /// </summary>
    [ListViewColumn(header: "Rechnung Name", Width = -1)]
    public string? RechnungsName => _zahlung.RechnungsName;

    /// <summary>
    /// Ruft den Vornamen aus den Rechnungsdaten ab.
    /// </summary>
    [ListViewColumn(header: "Rechnung Vorname", Width = -1)]
    public string? RechnungsVorname => _zahlung.RechnungsVorname;

    /// <summary>
    /// Ruft die Firma aus den Rechnungsdaten ab.
    /// </summary>
    [ListViewColumn(header: "Rechnung Firma", Width = -1)]
    public string? RechnungsFirma => _zahlung.RechnungsFirma;

    /// <summary>
    /// Ruft die Straße aus den Rechnungsdaten ab.
    /// </summary>
    [ListViewColumn(header: "Rechnung Strasse", Width = -1)]
    public string? RechnungsStrasse => _zahlung.RechnungsStrasse;

    /// <summary>
    /// Ruft die PLZ aus den Rechnungsdaten ab.
    /// </summary>
    [ListViewColumn(header: "Rechnung PLZ", Width = -1)]
    public string? RechnungsPLZ => _zahlung.RechnungsPLZ;

    /// <summary>
    /// Ruft den Ort aus den Rechnungsdaten ab.
    /// </summary>
    [ListViewColumn(header: "Rechnung Ort", Width = -1)]
    public string? RechnungsOrt => _zahlung.RechnungsOrt;

    /// <summary>
    /// Ruft den Kunden ab, welcher der Zahlung zugeordnet ist.
    /// </summary>
    public int KundeId => Bestellung?.kKunde ?? 0;

    /// <summary>
    /// Den Auftrag, welcher der Zahlung zugeordnet ist.
    /// </summary>
    private cylatroAuftrag Bestellung => _auftrag ??=
        cylatroAuftragList.FindByAuftrag(BestellungId).FirstOrDefault()!;

    /// <summary>
    /// Die textliche Zuweisungsinformation, wieso dieser Umsatz einer Zahlung zugeordnet wurde.
    /// </summary>
    public string? Zuweisungsinfo => _zahlung.Zuweisungsinfo;

    /// <summary>
    /// Die Wertung für die Zuordnung auf die der Glaskugel.
    /// </summary>
    public int? Zuweisungswertung => _zahlung.Zuweisungswertung;

    /// <summary>
    /// Ruft die Auftrags-ID ab
    /// </summary>
    public int BestellungId => _zahlung.BestellungId ?? 0;

    /// <summary>
    /// Ruft die Rechnungs-ID ab.
    /// </summary>
    public int RechnungId => _zahlung.RechnungId ?? 0;

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Nothing in this class raises this event. All properties are read-only pass-throughs, so the
    /// list only sees new values when it re-renders.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    #endregion

    #endregion

    #region Methods

    /// <inheritdoc />
    public void BeforeRender(ListViewRenderArgs args)
    {
    }
    #endregion
}
