/*
 * Holds an editable copy of an outgoing payment for the edit dialog. The constructor copies
 * amount, currency, comments, recipient name, account and account suffix into change-tracked
 * properties, and SyncToDatabase writes the edited values back onto that payment object. The
 * read-only members pass through data of the payment and of the reference transaction, or build
 * display text from them. IsValid checks IBAN and BIC when the user saves.
 */
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec.Collections;
using System;
using ReceiptType = melveFen.Forms.Zahlungsabgleich.Interfaces.ReceiptType;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaEditRefundDataSource : NotificationObject, ICanSaveToDatabase
{
    private readonly IZahlungsabgleichZahlungsausgang _zahlungsausgang;
    private readonly IZahlungsabgleichReferenzTransaktion _referenzTransaktion;

    private string? _internerKommentar;
    private string? _waehrungIso;
    private decimal _betrag;
    private string? _kommentar;
    private string? _empfaengerName;
    private string? _iban;
    private string? _bic;

    public SepaEditRefundDataSource(IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation receipt,
        IZahlungsabgleichReferenzTransaktion referenzTransaktion)
    {
        _zahlungsausgang = zahlungsausgang;
        _referenzTransaktion = referenzTransaktion;

        Betrag = zahlungsausgang.Betrag;
        WaehrungIso = zahlungsausgang.WaehrungIso;
        InternerKommentar = zahlungsausgang.InternerKommentar;
        Verwendungszweck = zahlungsausgang.Verwendungszweck;
        EmpfaengerName = zahlungsausgang.EmpfaengerName;
        // The payment's account and account suffix feed IBAN and BIC, and SyncToDatabase maps them
        // back the same way.
        IBAN = zahlungsausgang.EmpfaengerKonto;
        BIC = zahlungsausgang.EmpfaengerKontozusatz;
        Recipients = recipients;
        Receipt = receipt;
    }

    public IPaymentRecipientManager Recipients { get; }
    public ReceiptInformation Receipt { get; }

    public string? IBAN
    {
        get => Get<string?>(_iban);
        set => Set(ref _iban, value);
    }

    public string? BIC
    {
        get => Get<string?>(_bic);
        set => Set(ref _bic, value);
    }

    public string? EmpfaengerName
    {
        get => Get<string?>(_empfaengerName);
        set => Set(ref _empfaengerName, value);
    }

    /// <summary>
    /// Backed by _kommentar, a field separate from InternerKommentar.
    /// </summary>
    public string? Verwendungszweck
    {
        get => Get<string?>(_kommentar);
        set => Set(ref _kommentar, value);
    }

    public decimal Betrag
    {
        get => Get<decimal>(_betrag);
        set => Set(ref _betrag, value);
    }

    public string? WaehrungIso
    {
        get => Get<string?>(_waehrungIso);
        set => Set(ref _waehrungIso, value);
    }

    public string? InternerKommentar
    {
        get => Get<string?>(_internerKommentar);
        set => Set(ref _internerKommentar, value);
    }

    public string StatusText => _zahlungsausgang.GetStatusText();
    public bool IsReadOnly => _zahlungsausgang.IsReadOnly();
    public string ReferenzSenderName => _referenzTransaktion.Name;
    public string ReferenzKonto => _referenzTransaktion.Konto;
    public string ReferenzKontozusatz => _referenzTransaktion.Kontozusatz;
    public string ReferenzHinweis => _referenzTransaktion.InternerKommentar;
    public DateTime ReferenzDatum => _referenzTransaktion.Buchungsdatum;
    public string ReferenzTransaktionId => _referenzTransaktion.TransaktionId;
    public string ReferenzVerwendungszweck => _referenzTransaktion.Verwendungszweck;
    public decimal ReferenzBetrag => _referenzTransaktion.Betrag;
    /// <summary>
    /// With an open reference amount, the payment's own amount is added to it: open 30 and Betrag
    /// 20 give 50. Without one, the whole reference amount counts, e.g. 100.
    /// </summary>
    public decimal ErstattbarerBetrag => _zahlungsausgang.ReferenzBetragOffen.HasValue ? _zahlungsausgang.ReferenzBetragOffen.Value + _zahlungsausgang.Betrag : _referenzTransaktion.Betrag;

    /// <summary>
    /// Every type except None reads Receipt.Date!.Value, so it requires a date on those receipts;
    /// any type not listed shows Unbekannt.
    /// </summary>
    public string VorgangText => Receipt.Type switch {
        ReceiptType.None => "Kein Beleg",
        ReceiptType.APInvoice => $"Eingangsrechnung {Receipt.Number} vom {Receipt.Date!.Value:d}",
        ReceiptType.InvoiceCorrection => $"Rechnungskorrektur {Receipt.Number} vom {Receipt.Date!.Value:d}",
        ReceiptType.Refund => $"Gutschrift {Receipt.Number} vom {Receipt.Date!.Value:d}",
        ReceiptType.Order => $"Auftrag {Receipt.Number} vom {Receipt.Date!.Value:d}",
        ReceiptType.Payment => $"Zahlungseingang {Receipt.Number} vom {Receipt.Date!.Value:d}",
        _ => "Unbekannt"
    };

    public string DatumText {
        get {
            // Tries the booking date, then the error date, then the creation date; null and
            // DateTime.MinValue both count as unset. Format g gives short date and time in the
            // current culture.
            if (_zahlungsausgang.Buchungsdatum.GetValueOrDefault(DateTime.MinValue) != DateTime.MinValue)
                return $"{_zahlungsausgang.Buchungsdatum.Value:g}";

            if (_zahlungsausgang.Fehlerdatum.GetValueOrDefault(DateTime.MinValue) != DateTime.MinValue)
                return $"{_zahlungsausgang.Fehlerdatum.Value:g}";

            return $"{_zahlungsausgang.Anlagedatum:g}";
        }
    }

    public bool IsValid(out string reason)
    {
        var ibanValidator = new IBANValidator();
        var bicValidator = new BICValidator();
        // The IBAN is checked first and the BIC only if the IBAN passes, so reason and severity
        // come from whichever check failed.
        if (!ibanValidator.Validate(IBAN!, out reason, out var severity) || !bicValidator.Validate(BIC!, out reason, out severity))
        {
            // A failure with severity 1 or lower still returns true and keeps its reason; severity
            // 2 returns false.
            return severity <= 1;
        }
        reason = string.Empty;
        return true;
    }

    /// <summary>
    /// Assigns the edited amount, comments, recipient name, IBAN and BIC to the payment object
    /// passed to the constructor.
    /// </summary>
    public void SyncToDatabase()
    {
        _zahlungsausgang.Betrag = Betrag;
        _zahlungsausgang.InternerKommentar = InternerKommentar;
        _zahlungsausgang.Verwendungszweck = Verwendungszweck;
        _zahlungsausgang.EmpfaengerKonto = IBAN;
        _zahlungsausgang.EmpfaengerKontozusatz = BIC;
        _zahlungsausgang.EmpfaengerName = EmpfaengerName;
    }
}
