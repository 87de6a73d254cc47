/*
 * Holds an editable copy of an outgoing payment's fields for a dialog. The constructor copies
 * values from the wrapped payment into backing fields, and the properties read and write those
 * fields through the base class's Get and Set helpers. SyncToDatabase copies the editable values
 * back onto the payment. Until it is called, edits stay in this object and the payment keeps its
 * old values. StatusText is the one property that reads the payment directly.
 */
using System;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI.Edit
{
    internal sealed class FinTsEditRefundDataSource : NotificationObject, ICanSaveToDatabase
    {
        /// <summary>
        /// The wrapped payment; StatusText reads it on every access and SyncToDatabase writes into
        /// it.
        /// </summary>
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

        public FinTsEditRefundDataSource(IZahlungsabgleichZahlungsausgang zahlungsausgang)
        {
            _zahlungsausgang = zahlungsausgang;

            // A missing reference amount becomes 0.
            ReferenzBetrag = zahlungsausgang.ReferenzBetrag ?? 0.0m;
            BetragErstattung = zahlungsausgang.Betrag;
            WaehrungIso = zahlungsausgang.WaehrungIso;
            InternerKommentar = zahlungsausgang.InternerKommentar;
            // ReferenzBetragErstattet has not been set yet and is still 0 here, so the open amount
            // is the reference amount floored at 0: 120.00 gives 120.00, and -5.00 gives 0.
            ReferenzBetragOffen = Math.Max(0, ReferenzBetrag - ReferenzBetragErstattet);
            Verwendungszweck = zahlungsausgang.Verwendungszweck;
            EmpfaengerName = zahlungsausgang.EmpfaengerName;
            // Booked means the payment has a booking date; this is captured once here and not
            // recomputed later.
            IstGebucht = zahlungsausgang.Buchungsdatum != null;
            IBAN = zahlungsausgang.EmpfaengerKonto;
            BIC = zahlungsausgang.EmpfaengerKontozusatz;
        }

        public string StatusText
        {
            get
            {
                // An error takes precedence over the booking state, so a payment with error text
                // and a booking date still shows "Fehler: ..."; an empty string counts as no
                // error.
                if (!string.IsNullOrEmpty(_zahlungsausgang.Fehler))
                {
                    return "Fehler: " + _zahlungsausgang.Fehler;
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
            get => Get(_istGebucht);
            set => Set(ref _istGebucht, value);
        }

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

        /// <summary>
        /// Backed by _kommentar, which is separate from InternerKommentar.
        /// </summary>
        public string Verwendungszweck
        {
            get => Get(_kommentar);
            set => Set(ref _kommentar, value);
        }

        public decimal ReferenzBetrag
        {
            get => Get(_referenzBetrag);
            set => Set(ref _referenzBetrag, value);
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

        public decimal BetragErstattung
        {
            get => Get(_betragErstattung);
            set => Set(ref _betragErstattung, value);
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

        /// <summary>
        /// Copies six values back: amount, internal comment, purpose text, IBAN, BIC and recipient
        /// name. The reference amounts, the currency and the booked flag are never written to the
        /// payment.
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
}
