/*
 * Presents one outgoing refund payment as an editable, change-notifying model. The constructor
 * copies the payment's values into properties once, the bound view edits them, and SyncToDatabase
 * writes the editable subset back onto the same wrapped payment object. Status and read-only state
 * are not copied but read from the payment on each access.
 */
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Edit;

internal sealed class PayPalEditRefundDataSource : NotificationObject, ICanSaveToDatabase
{
    /// <summary>
    /// Kept so that SyncToDatabase and the status properties act on the same payment this model was
    /// built from.
    /// </summary>
    private readonly IZahlungsabgleichZahlungsausgang _zahlungsausgang;

    public PayPalEditRefundDataSource(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        _zahlungsausgang = zahlungsausgang;

        // A reference amount is required here: if it is absent, reading Value throws and
        // construction fails.
        ReferenzBetrag          = zahlungsausgang.ReferenzBetrag!.Value;
        WaehrungIso             = zahlungsausgang.WaehrungIso;
        BetragErstattung        = zahlungsausgang.Betrag;
        ReferenzBetragOffen     = ReferenzBetrag - ReferenzBetragErstattet;
        Kommentar               = zahlungsausgang.Verwendungszweck;
        InternerKommentar       = zahlungsausgang.InternerKommentar;
        // Builds the recipient's name, account and account suffix as three lines; a null part
        // becomes an empty line instead of failing.
        ReferenzSender          = zahlungsausgang.EmpfaengerName        + Environment.NewLine + 
                                  zahlungsausgang.EmpfaengerKonto       + Environment.NewLine + 
                                  zahlungsausgang.EmpfaengerKontozusatz;
        ReferenzTransactionId   = zahlungsausgang.ReferenzTransaktionId;
    }

    public string? ReferenzTransactionId
    {
        get => Get(field);
        set => Set(ref field, value);
    }
    public string? ReferenzSender
    {
        get => Get(field);
        set => Set(ref field, value);
    }
    public decimal ReferenzBetrag
    {
        get => Get(field);
        set => Set(ref field, value);
    }
    public decimal ReferenzBetragErstattet
    {
        get => Get(field);
        set => Set(ref field, value);
    }
    public decimal ReferenzBetragOffen
    {
        get => Get(field);
        set => Set(ref field, value);
    }
    public string? Kommentar
    {
        get => Get(field);
        set => Set(ref field, value);
    }

    public string? InternerKommentar
    {
        get => Get(field);
        set => Set(ref field, value);
    }
    public decimal BetragErstattung
    {
        get => Get(field);
        set => Set(ref field, value);
    }

    public string? WaehrungIso
    {
        get => Get(field);
        set => Set(ref field, value);
    }

    /// <summary>
    /// Reads the payment on every call, so the values follow later changes to it rather than a
    /// snapshot.
    /// </summary>
    public string? StatusText   =>  _zahlungsausgang.GetStatusText();
    public bool IsReadOnly      => _zahlungsausgang.IsReadOnly();

    /// <summary>
    /// Only the refund amount, the comment and the internal comment are written back. The reference
    /// fields, currency, sender and open amount stay display-only, so edits to them are not copied
    /// onto the payment.
    /// </summary>
    public void SyncToDatabase()
    {
        _zahlungsausgang.Betrag             = BetragErstattung;
        _zahlungsausgang.Verwendungszweck   = Kommentar;
        _zahlungsausgang.InternerKommentar  = InternerKommentar;
    }
}
