using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The criteria of the payment matching window's outgoing payments list (dbo.tZahlungsabgleichAusgang): the state the
    /// window's tree chooses, the recipient's name and account, the amount, the transaction id, the purpose, the internal
    /// comment, the period and the account.
    /// </summary>
    public class ZahlungsausgangFilter : FilterBase
    {
        public enum Ausgangsstatus
        {
            Alle,
            NichtGesendet,
            Zugestellt,
            Fehlerhaft
        }

        private readonly Func<IEnumerable<FilterKonto>> _sichtbareKonten;
        private Ausgangsstatus _status;
        private string _empfaengerName;
        private string _empfaengerKonto;
        private decimal _betrag;
        private string _transaktionsId;
        private string _verwendungszweck;
        private string _internerKommentar;
        private ZahlungsabgleichZeitraum _zeitraum;
        private FilterKonto _konto = FilterKonto.None;

        public ZahlungsausgangFilter(Func<IEnumerable<FilterKonto>> sichtbareKonten)
        {
            _sichtbareKonten = sichtbareKonten;
        }

        /// <summary>The accounts to choose from, read anew each time.</summary>
        public IList<FilterKonto> SichtbareKonten => _sichtbareKonten().ToList();

        public Ausgangsstatus Status
        {
            get => _status;
            set => SetField(ref _status, value);
        }

        public string EmpfaengerName
        {
            get => _empfaengerName;
            set => SetField(ref _empfaengerName, value);
        }

        public string EmpfaengerKonto
        {
            get => _empfaengerKonto;
            set => SetField(ref _empfaengerKonto, value);
        }

        /// <summary>The amount sent; 0 does not restrict (the amount box shows it empty).</summary>
        public decimal Betrag
        {
            get => _betrag;
            set => SetField(ref _betrag, value);
        }

        public string TransaktionsId
        {
            get => _transaktionsId;
            set => SetField(ref _transaktionsId, value);
        }

        public string Verwendungszweck
        {
            get => _verwendungszweck;
            set => SetField(ref _verwendungszweck, value);
        }

        public string InternerKommentar
        {
            get => _internerKommentar;
            set => SetField(ref _internerKommentar, value);
        }

        public ZahlungsabgleichZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        public FilterKonto Konto
        {
            get => _konto;
            set => SetField(ref _konto, value ?? FilterKonto.None);
        }

        /// <summary>Clears the criteria of the filter boxes with a single search; the tree's state stays.</summary>
        public void Clear()
        {
            Suspended = true;
            try
            {
                EmpfaengerName = null;
                EmpfaengerKonto = null;
                Betrag = 0m;
                TransaktionsId = null;
                Verwendungszweck = null;
                InternerKommentar = null;
                Zeitraum = null;
                Konto = FilterKonto.None;
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
