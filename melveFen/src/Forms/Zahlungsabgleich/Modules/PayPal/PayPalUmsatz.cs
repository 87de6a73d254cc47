/*
 * Wraps a PayPal SOAP transaction-search result as a payment-reconciliation transaction. The
 * constructor reads the result once and records the logged-in user and the current time. After
 * that, Id, Betrag, Verwendungszweck and Sichtbar stay writable, while the other values are fixed.
 * ModulInstanceId and KontoIdentifikation are read through the given account on every access.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

using System;
using System.Globalization;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;

public class PayPalUmsatz : IZahlungsabgleichUmsatz
{
    private readonly IZahlungsabgleichKonto _konto;
    private readonly int _kBenutzer;
    private readonly DateTime _abgleichszeitpunkt;
    private decimal _betrag;
    private readonly DateTime _buchungsdatum;
    private readonly string _transaktionId;
    private readonly string _name;
    private readonly string _konto1;
    private readonly string _kontozusatz;
    private readonly string _waehrung;
    private int _id;
    private string _verwendungszweck;
    private bool _sichtbar;

    public PayPalUmsatz(IZahlungsabgleichKonto konto, melveFen.PayPalSoapAPI.PaymentTransactionSearchResultType paymentTransaction)
    {
        // The user is captured at construction, so kBenutzer does not follow later changes of the
        // logged-in user.
        _kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
        _konto = konto;
        _transaktionId = paymentTransaction.TransactionID;

        // The result of TryParse is ignored, so an unparsable amount leaves dBetrag at 0. Parsing
        // uses the invariant culture, so "1,234.50" becomes 1234.50.
        decimal.TryParse(paymentTransaction.GrossAmount.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var dBetrag);
        _betrag = dBetrag;
        _waehrung = paymentTransaction.GrossAmount.currencyID.ToString();
        // The timestamp is converted to local time before it is stored as the booking date.
        _buchungsdatum = paymentTransaction.Timestamp.ToLocalTime();
        _abgleichszeitpunkt = DateTime.Now;
        _name = paymentTransaction.PayerDisplayName;
        _konto1 = paymentTransaction.Payer;
        // For example, Type "Payment" and Status "Completed" give "Payment | Completed".
        _kontozusatz = paymentTransaction.Type + " | " + paymentTransaction.Status;
        // The purpose text starts empty and can only be filled in later through the
        // Verwendungszweck setter.
        _verwendungszweck = string.Empty;
        _sichtbar = true;
    }

    public int Id
    {
        get => _id;
        set => _id = value;
    }

    public DateTime Abgleichszeitpunkt => _abgleichszeitpunkt;

    public DateTime Buchungsdatum => _buchungsdatum;

    public string Name => _name;

    public string Konto => _konto1;

    public string Kontozusatz => _kontozusatz;

    public decimal Betrag
    {
        get => _betrag;
        set => _betrag = value;
    }

    public string Waehrung => _waehrung;

    public string TransaktionId => _transaktionId;

    public string Verwendungszweck
    {
        get => _verwendungszweck;
        set => _verwendungszweck = value;
    }

    public string InternerKommentar
    {
        // The getter always returns an empty string and the setter drops its value, so an internal
        // comment is never kept.
        get => string.Empty;
        set { }
    }

    /// <summary>
    /// The booking type is fixed at Unbekannt for every PayPal transaction.
    /// </summary>
    public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp => ZahlungsabgleichUmsatzBuchungstyp.Unbekannt;

    public bool Sichtbar
    {
        get => _sichtbar;
        set => _sichtbar = value;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // The resource format receives TransaktionId as {0} and Waehrung as {1}.
        return string.Format(Resources.ZahlungResources.PayPalUmsatz_ToString_PayPal_Umsatz___0____1__, TransaktionId, Waehrung);
    }

    /// <summary>
    /// This throws if the account or its module is null, since no check is made.
    /// </summary>
    public int ModulInstanceId => _konto.Modul.InstanceId;
    public string KontoIdentifikation => _konto.Identifikation;
    public int kBenutzer => _kBenutzer;
}
