/*
 * Holds an editable, change-notifying copy of an outgoing payment's fields for the refund edit
 * dialog. The constructor copies values from the payment. All edits stay in this object until
 * SyncToDatabase writes six of them back to the payment. Every property except StatusText reads
 * and writes through the base class's Get and Set. ReferenzBetrag, WaehrungIso, IstGebucht and the
 * two derived reference amounts are display values that are never written back.
 */
using prireTec.Collections;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Edit;

internal sealed class EbicsEditRefundDataSource : NotificationObject, ICanSaveToDatabase
{
    private readonly IZahlungsabgleichZahlungsausgang _zahlungsausgang;

    private string _internerKommentar;

    private string _waehrungIso;

    private decimal _referenzBetrag;

    private decimal _betragErstattung;

    private decimal _referenzBetragErstattet;

    private decimal _referenzBetragOffen;

    private string _kommentar;

    private string _empfaengerName;

    private string _iban;

    private string _bic;

    private bool _istGebucht;

    public EbicsEditRefundDataSource(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        _zahlungsausgang = zahlungsausgang;
        // A missing reference amount is treated as 0.
        ReferenzBetrag = zahlungsausgang.ReferenzBetrag ?? 0;
        BetragErstattung = zahlungsausgang.Betrag;
        WaehrungIso = zahlungsausgang.WaehrungIso;
        InternerKommentar = zahlungsausgang.InternerKommentar;
        // Nothing has assigned ReferenzBetragErstattet before this line, so the open amount is the
        // reference amount clamped at zero. For example, 100 gives 100 and -20 gives 0.
        ReferenzBetragOffen = Math.Max(0, ReferenzBetrag - ReferenzBetragErstattet);
        Verwendungszweck = zahlungsausgang.Verwendungszweck;
        EmpfaengerName = zahlungsausgang.EmpfaengerName;
        // The payment counts as booked once it has a booking date.
        IstGebucht = zahlungsausgang.Buchungsdatum != null;
        // The payment's account maps to IBAN and its account suffix maps to BIC. SyncToDatabase
        // writes them back the same way.
        IBAN = zahlungsausgang.EmpfaengerKonto;
        BIC = zahlungsausgang.EmpfaengerKontozusatz;
    }

    /// <summary>
    /// Reads the payment directly rather than the copied fields, and the order is fixed. Any error
    /// text wins, as in "Fehler: …". Otherwise, no booking date gives "Angelegt", and a booking
    /// date gives "Gesendet".
    /// </summary>
    public string StatusText
    {
        get
        {
            if (!string.IsNullOrEmpty(_zahlungsausgang.Fehler))
            {
                return $"Fehler: {_zahlungsausgang.Fehler}";
            }

            if (_zahlungsausgang.Buchungsdatum == null)
            {
                return "Angelegt";
            }

            return "Gesendet";
        }
    }

    public bool IstGebucht
    {
        get
        {
            return Get(_istGebucht);
        }
        set
        {
            Set(ref _istGebucht, value);
        }
    }

    public string IBAN
    {
        get
        {
            return Get(_iban);
        }
        set
        {
            Set(ref _iban, value);
        }
    }

    public string BIC
    {
        get
        {
            return Get(_bic);
        }
        set
        {
            Set(ref _bic, value);
        }
    }

    public string EmpfaengerName
    {
        get
        {
            return Get(_empfaengerName);
        }
        set
        {
            Set(ref _empfaengerName, value);
        }
    }

    /// <summary>
    /// Backed by the _kommentar field, which is separate from InternerKommentar.
    /// </summary>
    public string Verwendungszweck
    {
        get
        {
            return Get(_kommentar);
        }
        set
        {
            Set(ref _kommentar, value);
        }
    }

    public decimal ReferenzBetrag
    {
        get
        {
            return Get(_referenzBetrag);
        }
        set
        {
            Set(ref _referenzBetrag, value);
        }
    }

    public string WaehrungIso
    {
        get
        {
            return Get(_waehrungIso);
        }
        set
        {
            Set(ref _waehrungIso, value);
        }
    }

    public string InternerKommentar
    {
        get
        {
            return Get(_internerKommentar);
        }
        set
        {
            Set(ref _internerKommentar, value);
        }
    }

    public decimal BetragErstattung
    {
        get
        {
            return Get(_betragErstattung);
        }
        set
        {
            Set(ref _betragErstattung, value);
        }
    }

    public decimal ReferenzBetragErstattet
    {
        get
        {
            return Get(_referenzBetragErstattet);
        }
        set
        {
            Set(ref _referenzBetragErstattet, value);
        }
    }

    public decimal ReferenzBetragOffen
    {
        get
        {
            return Get(_referenzBetragOffen);
        }
        set
        {
            Set(ref _referenzBetragOffen, value);
        }
    }

    /// <summary>
    /// Copies amount, internal comment, purpose, recipient name, IBAN and BIC onto the payment
    /// object. Currency, reference amounts and booking state are left unchanged.
    /// </summary>
    public void SyncToDatabase()
    {
        _zahlungsausgang.Betrag = BetragErstattung;
        _zahlungsausgang.InternerKommentar = InternerKommentar;
        _zahlungsausgang.Verwendungszweck = Verwendungszweck;
        _zahlungsausgang.EmpfaengerKonto = IBAN;
        _zahlungsausgang.EmpfaengerKontozusatz = BIC;
        _zahlungsausgang.EmpfaengerName = EmpfaengerName;
    }
}
