/*
 * Holds editable copies of an outgoing payment's fields for the edit dialog and writes them back
 * to the payment. The constructor copies the payment's values into properties that raise change
 * notifications, and the form edits those copies. SyncToDatabase then copies the edited values
 * onto the payment object held since construction. Status, receipt and date texts are recomputed
 * from the payment and receipt on every read.
 */
using System;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaEditPaymentDataSource : NotificationObject, ICanSaveToDatabase
{
  private readonly IZahlungsabgleichZahlungsausgang _zahlungsausgang;
  private string _internerKommentar;
  private string _waehrungIso;
  private decimal _betrag;
  private string _kommentar;
  private string _empfaengerName;
  private string _iban;
  private string _bic;

  public SepaEditPaymentDataSource(IZahlungsabgleichZahlungsausgang zahlungsausgang,
    IPaymentRecipientManager recipients, ReceiptInformation receipt)
  {
    _zahlungsausgang = zahlungsausgang;

    Betrag = zahlungsausgang.Betrag;
    WaehrungIso = zahlungsausgang.WaehrungIso;
    InternerKommentar = zahlungsausgang.InternerKommentar;
    Verwendungszweck = zahlungsausgang.Verwendungszweck;
    EmpfaengerName = zahlungsausgang.EmpfaengerName;
    // The payment's EmpfaengerKonto and EmpfaengerKontozusatz hold the recipient IBAN and BIC, and
    // SyncToDatabase maps them back the same way.
    IBAN = zahlungsausgang.EmpfaengerKonto;
    BIC = zahlungsausgang.EmpfaengerKontozusatz;
    Recipients = recipients;
    Receipt = receipt;
  }

  public IPaymentRecipientManager Recipients { get; }

  public ReceiptInformation Receipt { get; }

  public string IBAN
  {
    get => Get(_iban);
    set => Set(ref _iban, value);
  }

  public string BIC
  {
    get => Get(_bic);
    set => Set(ref _bic, value);
  }

  public string EmpfaengerName
  {
    get => Get(_empfaengerName);
    set => Set(ref _empfaengerName, value);
  }

  public string Verwendungszweck
  {
    get => Get(_kommentar);
    set => Set(ref _kommentar, value);
  }

  public decimal Betrag
  {
    get => Get(_betrag);
    set => Set(ref _betrag, value);
  }

  public string WaehrungIso
  {
    get => Get(_waehrungIso);
    set => Set(ref _waehrungIso, value);
  }

  public string InternerKommentar
  {
    get => Get(_internerKommentar);
    set => Set(ref _internerKommentar, value);
  }


  public string StatusText => _zahlungsausgang.GetStatusText();

  public bool IsReadOnly => _zahlungsausgang.IsReadOnly();

  /// <summary>
  /// Every known type other than None reads Receipt.Date.Value, which throws if the date has no
  /// value, so such receipts need a date. For example, an invoice numbered 42 renders as
  /// "Eingangsrechnung 42 vom" followed by the date in short format.
  /// </summary>
  public string VorgangText => Receipt.Type switch
  {
    ReceiptType.None => "Kein Beleg",
    ReceiptType.APInvoice => $"Eingangsrechnung {Receipt.Number} vom {Receipt.Date.Value:d}",
    ReceiptType.InvoiceCorrection => $"Rechnungskorrektur {Receipt.Number} vom {Receipt.Date.Value:d}",
    ReceiptType.Refund => $"Gutschrift {Receipt.Number} vom {Receipt.Date.Value:d}",
    ReceiptType.Order => $"Auftrag {Receipt.Number} vom {Receipt.Date.Value:d}",
    ReceiptType.Payment => $"Zahlungseingang {Receipt.Number} vom {Receipt.Date.Value:d}",
    _ => "Unbekannt"
  };

  public string DatumText
  {
    get
    {
      // Picks the first date that is set, in this order: booking date, error date, creation date.
      // A null date or DateTime.MinValue counts as unset. For example, a payment with no booking
      // date but an error date shows the error date in general "g" format.
      if (_zahlungsausgang.Buchungsdatum.GetValueOrDefault(DateTime.MinValue) != DateTime.MinValue)
      {
        return $"{_zahlungsausgang.Buchungsdatum:g}";
      }

      if (_zahlungsausgang.Fehlerdatum.GetValueOrDefault(DateTime.MinValue) != DateTime.MinValue)
      {
        return $"{_zahlungsausgang.Fehlerdatum:g}";
      }

      return $"{_zahlungsausgang.Anlagedatum:g}";
    }
  }

  /// <summary>
  /// Writes back the amount, both comments, IBAN, BIC and recipient name, but not WaehrungIso.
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
