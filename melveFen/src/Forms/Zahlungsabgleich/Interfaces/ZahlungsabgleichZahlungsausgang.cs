/*
 * Holds one outgoing payment record for reconciliation. The constructor copies its thirty
 * arguments into properties, mapping konto and kontozusatz to EmpfaengerKonto and
 * EmpfaengerKontozusatz. The static factories call it for overpayments, invoice corrections and
 * supplier invoice payments. Each factory passes Id 0, the current user's kBenutzer, DateTime.Now
 * as Anlagedatum, an empty InternerKommentar, and null BuchungsbenutzerId, Buchungsdatum, Fehler
 * and Fehlerdatum. They differ in which of the Umsatz, Auftrag, Rechnung, Gutschrift, Lieferant,
 * Zahlung and Konto links they fill.
 */
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces;

public sealed class ZahlungsabgleichZahlungsausgang : IZahlungsabgleichZahlungsausgang, IZahlungsabgleichZahlungsausgangRestricted
{
    /// <summary>
    /// Argument order differs from the property order below, and neighbouring int? parameters share
    /// a type, so swapped positions in a call still compile; every factory relies on this exact
    /// order.
    /// </summary>
    public ZahlungsabgleichZahlungsausgang(
        int id,
        int anlagebenutzerId,
        DateTime anlagedatum,
        string belegNr,
        decimal betrag,
        int? buchungsbenutzerId,
        DateTime? buchungsdatum,
        int? eingangsrechnungId,
        string fehler,
        DateTime? fehlerdatum,
        int? gutschriftId,
        string internerKommentar,
        string konto,
        string kontozusatz,
        int? kundeId,
        int? lieferantId,
        string empfaengerName,
        decimal? referenzBetrag,
        decimal? referenzBetragOffen,
        string referenzTransaktionId,
        string transaktionId,
        string verwendungszweck,
        string waehrungIso,
        int? zahlungAusgangId,
        int? zahlungEingangId,
        int? zahlungsabgleichUmsatzAusgangId,
        int? zahlungsabgleichUmsatzEingangId,
        int? auftragId,
        int? rechnungId,
        int zahlungsabgleichKontoId
    )
    {
        // Plain assignment with no checks: null strings and any decimal amount are stored exactly
        // as passed.
        AnlagebenutzerId = anlagebenutzerId;
        Anlagedatum = anlagedatum;
        BelegNr = belegNr;
        Betrag = betrag;
        BuchungsbenutzerId = buchungsbenutzerId;
        Buchungsdatum = buchungsdatum;
        EingangsrechnungId = eingangsrechnungId;
        Fehler = fehler;
        Fehlerdatum = fehlerdatum;
        GutschriftId = gutschriftId;
        InternerKommentar = internerKommentar;
        EmpfaengerKonto = konto;
        EmpfaengerKontozusatz = kontozusatz;
        KundeId = kundeId;
        LieferantId = lieferantId;
        EmpfaengerName = empfaengerName;
        ReferenzBetrag = referenzBetrag;
        ReferenzBetragOffen = referenzBetragOffen;
        ReferenzTransaktionId = referenzTransaktionId;
        TransaktionId = transaktionId;
        Verwendungszweck = verwendungszweck;
        WaehrungIso = waehrungIso;
        ZahlungAusgangId = zahlungAusgangId;
        ZahlungEingangId = zahlungEingangId;
        Id = id;
        ZahlungsabgleichKontoId = zahlungsabgleichKontoId;
        ZahlungsabgleichUmsatzAusgangId = zahlungsabgleichUmsatzAusgangId;
        ZahlungsabgleichUmsatzEingangId = zahlungsabgleichUmsatzEingangId;
        AuftragId = auftragId;
        RechnungId = rechnungId;
    }

    public int AnlagebenutzerId { get; }
    public DateTime Anlagedatum { get; }
    public string BelegNr { get; }
    /// <summary>
    /// Betrag, InternerKommentar, the Empfaenger fields, ReferenzTransaktionId, TransaktionId,
    /// Verwendungszweck, WaehrungIso, both Zahlung ids and ZahlungsabgleichKontoId can change after
    /// construction; the other properties keep their constructor values.
    /// </summary>
    public decimal Betrag { get; set; }
    public int? BuchungsbenutzerId { get; }
    public DateTime? Buchungsdatum { get; }
    public int? EingangsrechnungId { get; }
    public string Fehler { get; }
    public DateTime? Fehlerdatum { get; }
    public int? GutschriftId { get; }
    public int? AuftragId { get; }
    public int? RechnungId { get; }
    public string InternerKommentar { get; set; }
    public string EmpfaengerKonto { get; set; }
    public string EmpfaengerKontozusatz { get; set; }
    public int? KundeId { get; }
    public int? LieferantId { get; }
    public string EmpfaengerName { get; set; }
    public decimal? ReferenzBetrag { get; }
    public decimal? ReferenzBetragOffen { get; }
    public string ReferenzTransaktionId { get; set; }
    public string TransaktionId { get; set; }
    public string Verwendungszweck { get; set; }
    /// <summary>
    /// No constructor argument sets this, so every instance starts at 0 until a caller assigns it.
    /// </summary>
    public byte VollstaendigerReferenzbetrag { get; set; }
    public string WaehrungIso { get; set; }
    public int? ZahlungAusgangId { get; set; }
    public int? ZahlungEingangId { get; set; }
    public int Id { get; }
    public int ZahlungsabgleichKontoId { get; set; }
    public int? ZahlungsabgleichUmsatzAusgangId { get; }
    public int? ZahlungsabgleichUmsatzEingangId { get; }

    /// <summary>
    /// Overpayment from loose values, with empty BelegNr and TransaktionId.
    /// zahlungsabgleichUmsatzId lands in ZahlungsabgleichUmsatzEingangId, while
    /// ZahlungsabgleichUmsatzAusgangId, KundeId, AuftragId and RechnungId stay null.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForOverpayment(
        BenutzerKey currentUser,
        decimal betrag,
        string waehrungIso,
        string empfaengerName,
        string empfaengerKonto,
        string empfaengerKontozusatz,
        decimal referenzBetrag,
        decimal referenzBetragOffen,
        string referenzTransaktionId,
        string verwendungszweck,
        int zahlungsabgleichUmsatzId,
        int zahlungsabgleichKontoId)
    {
        return new ZahlungsabgleichZahlungsausgang(
            0,
            currentUser.kBenutzer,
            DateTime.Now,
            string.Empty,
            betrag,
            null,
            null,
            null,
            null,
            null,
            null,
            string.Empty,
            empfaengerKonto,
            empfaengerKontozusatz,
            null,
            null,
            empfaengerName,
            referenzBetrag,
            referenzBetragOffen,
            referenzTransaktionId,
            string.Empty,
            verwendungszweck,
            waehrungIso,
            null,
            null,
            null,
            zahlungsabgleichUmsatzId,
            null,
            null,
            zahlungsabgleichKontoId);
    }

    /// <summary>
    /// Takes the recipient account, name, currency and Konto id from the Umsatz. umsatz.Betrag
    /// becomes ReferenzBetrag, umsatz.TransaktionID becomes ReferenzTransaktionId and umsatz.Id
    /// becomes ZahlungsabgleichUmsatzEingangId. TransaktionId stays null. zahlungEingangId is a
    /// non-nullable int, so ZahlungEingangId is always set here, even when it is 0.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForOverpayment(
        BenutzerKey currentUser,
        ZahlungsabgleichUmsatzEntity umsatz,
        string belegNr,
        decimal amount,
        int? kundeId,
        decimal referenzBetragOffen,
        string verwendungszweck,
        int? auftragId,
        int zahlungEingangId)
    {
        return new ZahlungsabgleichZahlungsausgang(
            0,
            currentUser.kBenutzer,
            DateTime.Now,
            belegNr,
            amount,
            null,
            null,
            null,
            null,
            null,
            null,
            string.Empty,
            umsatz.Konto,
            umsatz.Kontozusatz,
            kundeId,
            null,
            umsatz.Name,
            umsatz.Betrag,
            referenzBetragOffen,
            umsatz.TransaktionID,
            null,
            verwendungszweck,
            umsatz.WaehrungISO,
            null,
            zahlungEingangId,
            null,
            umsatz.Id,
            auftragId,
            null,
            umsatz.ZahlungsabgleichKontoId);
    }

    /// <summary>
    /// Same mapping as the Umsatz-based overpayment overload, plus GutschriftId and RechnungId.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForInvoiceCorrection(
        BenutzerKey currentUser,
        ZahlungsabgleichUmsatzEntity umsatz,
        string belegNr,
        decimal amount,
        int? kundeId,
        decimal referenzBetragOffen,
        string verwendungszweck,
        int? auftragId,
        int zahlungEingangId,
        int rechnungId,
        int gutschriftId)
    {
        return new ZahlungsabgleichZahlungsausgang(
            0,
            currentUser.kBenutzer,
            DateTime.Now,
            belegNr,
            amount,
            null,
            null,
            null,
            null,
            null,
            gutschriftId,
            string.Empty,
            umsatz.Konto,
            umsatz.Kontozusatz,
            kundeId,
            null,
            umsatz.Name,
            umsatz.Betrag,
            referenzBetragOffen,
            umsatz.TransaktionID,
            null,
            verwendungszweck,
            umsatz.WaehrungISO,
            null,
            zahlungEingangId,
            null,
            umsatz.Id,
            auftragId,
            rechnungId,
            umsatz.ZahlungsabgleichKontoId);
    }

    /// <summary>
    /// Shortcut to the Umsatz overload that treats the whole amount as still open. With amount
    /// 25.00, Betrag and ReferenzBetragOffen are both 25.00, while ReferenzBetrag is umsatz.Betrag.
    /// BelegNr is empty, KundeId and AuftragId are null, and ZahlungEingangId becomes 0 rather than
    /// null.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForOverpayment(
        BenutzerKey currentUser,
        ZahlungsabgleichUmsatzEntity umsatz,
        decimal amount,
        string verwendungszweck
    ) => CreateForOverpayment(
        currentUser,
        umsatz,
        string.Empty,
        amount,
        null,
        amount,
        verwendungszweck,
        null,
        0);

    /// <summary>
    /// Loose-value variant that also fills BelegNr, KundeId, AuftragId and RechnungId. The
    /// reference amounts may be null here, zahlungsabgleichUmsatzId again goes to
    /// ZahlungsabgleichUmsatzEingangId, and TransaktionId stays null.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForOverpayment(
        BenutzerKey currentUser,
        decimal amount,
        string waehrungIso,
        string empfaengerName,
        string empfaengerKonto,
        string empfaengerKontozusatz,
        decimal? referenzBetrag,
        decimal? referenzBetragOffen,
        string referenzTransaktionId,
        string verwendungszweck,
        int? zahlungsabgleichUmsatzId,
        string belegNr,
        int? kundeId,
        int auftragId,
        int? rechnungId,
        int zahlungsabgleichKontoId)
    {
        return new ZahlungsabgleichZahlungsausgang(
            0,
            currentUser.kBenutzer,
            DateTime.Now,
            belegNr,
            amount,
            null,
            null,
            null,
            null,
            null,
            null,
            string.Empty,
            empfaengerKonto,
            empfaengerKontozusatz,
            kundeId,
            null,
            empfaengerName,
            referenzBetrag,
            referenzBetragOffen,
            referenzTransaktionId,
            null,
            verwendungszweck,
            waehrungIso,
            null,
            null,
            null,
            zahlungsabgleichUmsatzId,
            auftragId,
            rechnungId,
            zahlungsabgleichKontoId);
    }

    /// <summary>
    /// Overpayment without bank data: the account fields are empty, the reference amounts and
    /// reference transaction id are null, and both ZahlungsabgleichUmsatzEingangId and
    /// ZahlungsabgleichKontoId are 0 rather than null.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForOverpayment(
        BenutzerKey currentUser,
        decimal amount,
        string waehrungIso,
        string empfaengerName,
        string verwendungszweck,
        string belegNr,
        int? kundeId,
        int auftragId)
    {
        return new ZahlungsabgleichZahlungsausgang(0,
            currentUser.kBenutzer,
            DateTime.Now,
            belegNr,
            amount,
            null,
            null,
            null,
            null,
            null,
            null,
            string.Empty,
            string.Empty,
            string.Empty,
            kundeId,
            null,
            empfaengerName,
            null,
            null,
            null,
            null,
            verwendungszweck,
            waehrungIso,
            null,
            null,
            null,
            0,
            auftragId,
            null,
            0);
    }

    /// <summary>
    /// Same shape as the overpayment overload without bank data, plus RechnungId and GutschriftId.
    /// </summary>
    public static IZahlungsabgleichZahlungsausgang CreateForInvoiceCorrection(
        BenutzerKey currentUser,
        decimal amount,
        string waehrungIso,
        string empfaengerName,
        string verwendungszweck,
        string belegNr,
        int? kundeId,
        int auftragId,
        int rechnungId,
        int gutschriftId)
    {
        return new ZahlungsabgleichZahlungsausgang(0,
            currentUser.kBenutzer,
            DateTime.Now,
            belegNr,
            amount,
            null,
            null,
            null,
            null,
            null,
            gutschriftId,
            string.Empty,
            string.Empty,
            string.Empty,
            kundeId,
            null,
            empfaengerName,
            null,
            null,
            null,
            null,
            verwendungszweck,
            waehrungIso,
            null,
            null,
            null,
            0,
            auftragId,
            rechnungId,
            0);
    }

    /// <summary>
    /// Supplier invoice payment. The IBAN goes into EmpfaengerKonto and the BIC into
    /// EmpfaengerKontozusatz, and the three keys fill EingangsrechnungId, LieferantId and
    /// ZahlungAusgangId. konto?.Id ?? 0 gives ZahlungsabgleichKontoId 0 for a null konto, otherwise
    /// that account's Id. ZahlungsabgleichUmsatzEingangId is also 0.
    /// </summary>
    internal static IZahlungsabgleichZahlungsausgang CreateForAPInvoice(
        BenutzerKey currentUser,
        decimal amount,
        string waehrungIso,
        string empfaengerName,
        string verwendungszweck,
        string belegNr,
        CYLATRO.Data.Contracts.Keys.LieferantKey supplier,
        CYLATRO.Data.Contracts.Keys.EingangsrechnungKey apInvoice,
        CYLATRO.Data.Contracts.Keys.ZahlungKey payment,
        string iban,
        string bic,
        IZahlungsabgleichZahlungsausgangKonto? konto)
    {
        return new ZahlungsabgleichZahlungsausgang(0,
            currentUser.kBenutzer,
            DateTime.Now,
            belegNr,
            amount,
            null,
            null,
            apInvoice.kEingangsrechnung,
            null,
            null,
            null,
            string.Empty,
            iban,
            bic,
            null,
            supplier.kLieferant,
            empfaengerName,
            null,
            null,
            null,
            null,
            verwendungszweck,
            waehrungIso,
            payment.kZahlung,
            null,
            null,
            0,
            null,
            null,
            konto?.Id ?? 0);
    }
}
