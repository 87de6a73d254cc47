/*
 * Wraps one outgoing Mollie refund payment as an editable, change-notifying data source for an
 * edit view. The constructor copies the payment's values into properties, the view reads and edits
 * them, and SyncToDatabase writes the editable ones back onto the same payment object. Status text
 * and the read-only flag are read from the payment on each access rather than copied.
 */
using System;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Edit;

internal sealed class MollieEditRefundDataSource : NotificationObject, ICanSaveToDatabase
{
    private readonly IZahlungsabgleichZahlungsausgang _zahlungsausgang;
    private string _referenzSender;
    private string _waehrungIso;
    private decimal _referenzBetrag;
    private decimal _referenzBetragErstattet;
    private decimal _referenzBetragOffen;
    private string _kommentar;
    private string _internerKommentar;
    private decimal _betragErstattung;
    private string _referenzTransactionId;

    public MollieEditRefundDataSource(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        _zahlungsausgang = zahlungsausgang;
        // Reading .Value requires the payment to carry a reference amount; if it is null,
        // construction throws InvalidOperationException.
        ReferenzBetrag = zahlungsausgang.ReferenzBetrag.Value;
        WaehrungIso = zahlungsausgang.WaehrungIso;
        BetragErstattung = zahlungsausgang.Betrag;
        // ReferenzBetragErstattet is never assigned before this line, so its backing field still
        // holds 0 here; the open amount is computed only once and is not refreshed when either
        // amount changes later.
        ReferenzBetragOffen = ReferenzBetrag - ReferenzBetragErstattet;
        Kommentar = zahlungsausgang.Verwendungszweck;
        InternerKommentar = zahlungsausgang.InternerKommentar;
        // Recipient name, account and account addition are stacked on three lines; a null part is
        // interpolated as an empty line.
        ReferenzSender =
            $"{zahlungsausgang.EmpfaengerName}{Environment.NewLine}{zahlungsausgang.EmpfaengerKonto}{Environment.NewLine}{zahlungsausgang.EmpfaengerKontozusatz}";
        ReferenzTransactionId = zahlungsausgang.ReferenzTransaktionId;
    }

    public string ReferenzTransactionId
    {
        get => Get(_referenzTransactionId);
        set => Set(ref _referenzTransactionId, value);
    }

    public string ReferenzSender
    {
        get => Get(_referenzSender);
        set => Set(ref _referenzSender, value);
    }

    public decimal ReferenzBetrag
    {
        get => Get(_referenzBetrag);
        set => Set(ref _referenzBetrag, value);
    }

    public decimal ReferenzBetragErstattet
    {
        get => Get(_referenzBetragErstattet);
        set => Set(ref _referenzBetragErstattet, value);
    }

    public decimal ReferenzBetragOffen
    {
        get => Get(_referenzBetragOffen);
        set => Set(ref _referenzBetragOffen, value);
    }

    public string Kommentar
    {
        get => Get(_kommentar);
        set => Set(ref _kommentar, value);
    }

    public string InternerKommentar
    {
        get => Get(_internerKommentar);
        set => Set(ref _internerKommentar, value);
    }

    public decimal BetragErstattung
    {
        get => Get(_betragErstattung);
        set => Set(ref _betragErstattung, value);
    }

    public string WaehrungIso
    {
        get => Get(_waehrungIso);
        set => Set(ref _waehrungIso, value);
    }

    /// <summary>
    /// Evaluated on each read and raises no change notification, so a changed status reaches the
    /// view only when it reads again.
    /// </summary>
    public string StatusText => _zahlungsausgang.GetStatusText();

    public bool IsReadOnly => _zahlungsausgang.IsReadOnly();

    public void SyncToDatabase()
    {
        // Only the refund amount and the two comments are written back; reference, currency and
        // sender values are for display, and edits to them are not copied to the payment.
        _zahlungsausgang.Betrag = BetragErstattung;
        _zahlungsausgang.Verwendungszweck = Kommentar;
        _zahlungsausgang.InternerKommentar = InternerKommentar;
    }
}
