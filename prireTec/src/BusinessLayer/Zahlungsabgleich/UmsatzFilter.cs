using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The criteria of the payment matching window's transaction list (dbo.tZahlungsabgleichUmsatz): incoming or outgoing,
    /// the state, the period, the amount range, the sender, the transaction id, the purpose, the account, how much of the
    /// amount is assigned (the window's tree) and the kind of transaction the user's rights allow.
    /// </summary>
    public class UmsatzFilter : FilterBase
    {
        /// <summary>The bounds of the amount boxes; a bound at its end does not restrict.</summary>
        public const decimal BetragMinimum = -999_999.99m;
        public const decimal BetragMaximum = 999_999.99m;

        public enum FilterBuchungstyp
        {
            Alle,
            Eingang,
            Ausgang
        }

        /// <summary>The transaction's state (<see cref="ZahlungsabgleichUmsatzstatus"/>), or all.</summary>
        public enum FilterStatus
        {
            Alle = -1,
            NichtDefiniert = ZahlungsabgleichUmsatzstatus.NichtDefiniert,
            Erzeugt = ZahlungsabgleichUmsatzstatus.Erzeugt,
            InBearbeitung = ZahlungsabgleichUmsatzstatus.InBearbeitung,
            Abgebrochen = ZahlungsabgleichUmsatzstatus.Abgebrochen,
            Fehlerhaft = ZahlungsabgleichUmsatzstatus.Fehlerhaft,
            Ausstehend = ZahlungsabgleichUmsatzstatus.Ausstehend
        }

        public enum FilterZuweisungsstatus
        {
            Alle,
            NichtZugewiesen,
            TeilweiseZugewiesen,
            VollstaendigZugewiesen,
            Schwebend,
            FehlerhaftAbgebrochen,
            Ausgeblendet
        }

        /// <summary>The transactions a user may see: all, or only incoming or only outgoing ones.</summary>
        public enum FilterUmsatzTyp
        {
            Alle,
            Einnahme,
            Ausgage
        }

        private readonly Func<IEnumerable<FilterKonto>> _sichtbareKonten;
        private FilterBuchungstyp _buchungsTyp;
        private FilterStatus _status = FilterStatus.Alle;
        private ZahlungsabgleichZeitraum _zeitraum;
        private decimal _betragVon = BetragMinimum;
        private decimal _betragBis = BetragMaximum;
        private string _zahlungssender;
        private string _transaktionsId;
        private string _verwendungszweck;
        private FilterKonto _konto = FilterKonto.None;
        private FilterZuweisungsstatus _zuweisungsstatus;
        private FilterUmsatzTyp _umsatzTyp;

        public UmsatzFilter(Func<IEnumerable<FilterKonto>> sichtbareKonten)
        {
            _sichtbareKonten = sichtbareKonten;
        }

        /// <summary>The accounts to choose from, read anew each time.</summary>
        public IList<FilterKonto> SichtbareKonten => _sichtbareKonten().ToList();

        public FilterBuchungstyp BuchungsTyp
        {
            get => _buchungsTyp;
            set => SetField(ref _buchungsTyp, value);
        }

        public FilterStatus Status
        {
            get => _status;
            set => SetField(ref _status, value);
        }

        public ZahlungsabgleichZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        public decimal BetragVon
        {
            get => _betragVon;
            set => SetField(ref _betragVon, value);
        }

        public decimal BetragBis
        {
            get => _betragBis;
            set => SetField(ref _betragBis, value);
        }

        /// <summary>Part of the sender's name or account.</summary>
        public string Zahlungssender
        {
            get => _zahlungssender;
            set => SetField(ref _zahlungssender, value);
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

        public FilterKonto Konto
        {
            get => _konto;
            set => SetField(ref _konto, value ?? FilterKonto.None);
        }

        public FilterZuweisungsstatus Zuweisungsstatus
        {
            get => _zuweisungsstatus;
            set => SetField(ref _zuweisungsstatus, value);
        }

        public FilterUmsatzTyp UmsatzTyp
        {
            get => _umsatzTyp;
            set => SetField(ref _umsatzTyp, value);
        }

        /// <summary>Clears the criteria the user chose with a single search; the tree's and the rights' criteria stay.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                BuchungsTyp = FilterBuchungstyp.Alle;
                Status = FilterStatus.Alle;
                Zeitraum = null;
                BetragVon = BetragMinimum;
                BetragBis = BetragMaximum;
                Zahlungssender = null;
                TransaktionsId = null;
                Verwendungszweck = null;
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
