/*
 * Presents one Zahlungsausganguebersicht row to the outgoing payments list. Every shown property
 * reads the business object at the moment it is read, so the row shows whatever Business holds at
 * that time. Each column's header comes from the ZahlungResources key named in Display, and
 * ListViewColumn also carries a fixed header, a width and the visibility. User ids are turned into
 * names through the dictionary handed to the constructor, so one dictionary can serve every row of
 * the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Zahlungsabgleich.Repository.Business;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;

/// <summary>
/// One outgoing payment in the payment matching window's outgoing payments list. Sent once it has a booking date; only
/// an outgoing payment not yet sent may be edited, sent or deleted.
/// </summary>
public sealed class ZahlungsausgangViewModel : ViewModelBase<Zahlungsausganguebersicht>
{
    /// <summary>
    /// Maps user ids to user records for the two user-name columns. The field keeps the caller's
    /// dictionary by reference and is only read here.
    /// </summary>
    private readonly IDictionary<int, cylatroBenutzer> _benutzer;

    public ZahlungsausgangViewModel(Zahlungsausganguebersicht business, IDictionary<int, cylatroBenutzer> benutzer) : base(business)
    {
        _benutzer = benutzer;
    }

    /// <summary>
    /// Id and ZahlungsabgleichAusgangId return the same key. Only Id is declared as a list column,
    /// with Hidden visibility. Browsable(false) keeps both out of property grids and out of
    /// automatically generated binding columns.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interne_Nummer_kZahlung")]
    [ListViewColumn(header: "Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
    [Browsable(false)]
    public int Id => Business.ZahlungsabgleichAusgangId;

    [Browsable(false)]
    public int ZahlungsabgleichAusgangId => Business.ZahlungsabgleichAusgangId;

    /// <summary>
    /// A different key from ZahlungsabgleichAusgangId, read from its own business field. It is not
    /// offered as a column.
    /// </summary>
    [Browsable(false)]
    public int ZahlungAusgangId => Business.ZahlungAusgangId;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Konto")]
    [ListViewColumn(header: "Konto", Width = 80)]
    public string ZahlungsabgleichKontoName => Business.ZahlungsabgleichKontoName;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Empfaengername")]
    [ListViewColumn(header: "Empfängername", Width = 150)]
    public string EmpfaengerName => Business.EmpfaengerName;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Empfaengerkonto")]
    [ListViewColumn(header: "Empfängerkonto", Width = 150)]
    public string EmpfaengerKonto => Business.EmpfaengerKonto;

    /// <summary>
    /// The amount stays a decimal rather than preformatted text, so the list receives the raw
    /// value.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag")]
    [ListViewColumn(header: "Betrag", Width = 80)]
    public decimal Betrag => Business.Betrag;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Waehrung")]
    [ListViewColumn(header: "Währung", Width = 50)]
    public string WaehrungISO => Business.WaehrungISO;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Verwendungszweck")]
    [ListViewColumn(header: "Verwendungszweck", Width = -1)]
    public string Verwendungszweck => Business.Verwendungszweck;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interner_Kommentar")]
    [ListViewColumn(header: "Interner Kommentar", Width = -1)]
    public string InternerKommentar => Business.InternerKommentar;

    /// <summary>
    /// Nullable, so an unset date reaches the list as null. ValueType marks the column as a date
    /// column; Buchungsdatum does the same.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Anlagedatum")]
    [ListViewColumn(header: "Anlagedatum", ValueType = ListViewValueType.DateTime, Width = 120)]
    public DateTime? Anlagedatum => Business.Anlagedatum;

    /// <summary>
    /// Resolved through BenutzerName on every read, so a user missing from the dictionary yields
    /// null rather than the id.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Anlagebenutzer")]
    [ListViewColumn(header: "Anlagebenutzer", Width = 100)]
    public string AnlagebenutzerName => BenutzerName(Business.AnlagebenutzerId);

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Buchungsdatum")]
    [ListViewColumn(header: "Buchungsdatum", ValueType = ListViewValueType.DateTime, Width = 120)]
    public DateTime? Buchungsdatum => Business.Buchungsdatum;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Buchungsbenutzer")]
    [ListViewColumn(header: "Buchungsbenutzer", Width = 100)]
    public string BuchungsbenutzerName => BenutzerName(Business.BuchungsbenutzerId);

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_TransaktionID")]
    [ListViewColumn(header: "Transaktions-ID", Width = -1)]
    public string TransaktionsId => Business.TransaktionsId;

    /// <summary>
    /// The column labelled Meldung reads the business object's Fehler field, so the property name
    /// and the header differ.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Meldung")]
    [ListViewColumn(header: "Meldung", Width = -1)]
    public string Fehler => Business.Fehler;

    /// <summary>Sent once the provider booked it.</summary>
    [Browsable(false)]
    public bool IstVersendet => Business.Buchungsdatum != null;

    /// <summary>Only an outgoing payment not yet sent may be deleted.</summary>
    [Browsable(false)]
    public bool IstLoeschbar => !IstVersendet;

    /// <summary>
    /// Returns the user's cName, or null in two cases: id 0, which counts as no user and skips the
    /// lookup, and an id the dictionary lacks. Example: with an entry for 7, id 7 gives that
    /// entry's cName, while id 0 and an absent id 12 both give null.
    /// </summary>
    private string BenutzerName(int kBenutzer)
    {
        return kBenutzer != 0 && _benutzer.TryGetValue(kBenutzer, out var benutzer) ? benutzer.cName : null;
    }
}
