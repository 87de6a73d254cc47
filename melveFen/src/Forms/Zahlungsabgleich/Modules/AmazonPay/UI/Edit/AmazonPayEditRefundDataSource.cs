/*
 * Holds the editable view state of one outgoing Amazon Pay refund for the edit dialog. The
 * constructor copies amounts, currency, comments and recipient details from the payment into
 * properties backed by the base class's Get and Set helpers. The form works on these copies, and
 * SyncToDatabase writes only the refund amount and both comments back to the payment. Status text
 * and read-only state are not copied but read from the payment on each access.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using prireTec.Collections;
using CYLATRO.Domain.Base;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Edit
{
    internal sealed class AmazonPayEditRefundDataSource
        : NotificationObject, ICanSaveToDatabase
    {
        /// <summary>
        /// Kept so that SyncToDatabase and the status properties act on the same payment the values
        /// were copied from.
        /// </summary>
        private readonly melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichZahlungsausgang _zahlungsausgang;
        private string? _referenzSender;
        private string? _waehrungIso;
        private decimal _referenzBetrag;
        private decimal _referenzBetragErstattet;
        private decimal _referenzBetragOffen;
        private string? _kommentar;
        private string? _internerKommentar;
        private decimal _betragErstattung;
        private string _referenzTransactionId;

        public AmazonPayEditRefundDataSource(melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichZahlungsausgang zahlungsausgang)
        {
            _zahlungsausgang = zahlungsausgang;

            // The payment must carry a reference amount; if ReferenzBetrag is null, reading Value
            // throws InvalidOperationException and the data source cannot be built.
            ReferenzBetrag = zahlungsausgang.ReferenzBetrag!.Value;
            WaehrungIso = zahlungsausgang.WaehrungIso;
            BetragErstattung = zahlungsausgang.Betrag;
            // ReferenzBetragErstattet has not been assigned at this point and is still zero, so
            // the open amount equals the reference amount, e.g. 80.00 - 0 = 80.00.
            ReferenzBetragOffen = ReferenzBetrag - ReferenzBetragErstattet;
            Kommentar = zahlungsausgang.Verwendungszweck;
            InternerKommentar = zahlungsausgang.InternerKommentar;
            // Name, account and account suffix become three lines; a null part yields an empty
            // line because interpolation renders null as an empty string.
            ReferenzSender = $"{zahlungsausgang.EmpfaengerName}{Environment.NewLine}{zahlungsausgang.EmpfaengerKonto}{Environment.NewLine}{zahlungsausgang.EmpfaengerKontozusatz}";
            ReferenzTransactionId = zahlungsausgang.ReferenzTransaktionId;
        }

        public string? ReferenzTransactionId
        {
            get => Get(_referenzTransactionId);
            set => Set(ref _referenzTransactionId, value);
        }

        public string? ReferenzSender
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

        public string? Kommentar
        {
            get => Get(_kommentar);
            set => Set(ref _kommentar, value);
        }

        public string? InternerKommentar
        {
            get => Get(_internerKommentar);
            set => Set(ref _internerKommentar, value);
        }

        public decimal BetragErstattung
        {
            get => Get(_betragErstattung);
            set => Set(ref _betragErstattung, value);
        }

        public string? WaehrungIso
        {
            get => Get(_waehrungIso);
            set => Set(ref _waehrungIso, value);
        }

        /// <summary>
        /// Computed from the payment on every read, so it is not held alongside the copied values.
        /// </summary>
        public string StatusText
            => _zahlungsausgang.GetStatusText();

        public bool IsReadOnly
            => _zahlungsausgang.IsReadOnly();

        /// <summary>
        /// Reference amounts, currency, sender and transaction ID are display-only. Only these
        /// three fields flow back, and the payment is unchanged until this method is called.
        /// </summary>
        public void SyncToDatabase()
        {
            _zahlungsausgang.Betrag = BetragErstattung;
            _zahlungsausgang.Verwendungszweck = Kommentar;
            _zahlungsausgang.InternerKommentar = InternerKommentar;
        }
    }
}
