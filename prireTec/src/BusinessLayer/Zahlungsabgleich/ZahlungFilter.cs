namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The criteria of the payment matching window's payment list (tZahlung): the period, the amount range, incoming or
    /// outgoing payments (outgoing ones are stored with a negative amount), the order or invoice number and the
    /// transaction id.
    /// </summary>
    public class ZahlungFilter : FilterBase
    {
        /// <summary>The bounds of the amount boxes; a bound at its end does not restrict.</summary>
        public const decimal BetragMinimum = -999_999.99m;
        public const decimal BetragMaximum = 999_999.99m;

        public enum FilterEingangAusgang
        {
            Alle,
            Eingang,
            Ausgang
        }

        private ZahlungsabgleichZeitraum _zeitraum;
        private decimal _betragVon = BetragMinimum;
        private decimal _betragBis = BetragMaximum;
        private FilterEingangAusgang _eingangAusgang;
        private string _auftragsRechnungsnummer;
        private string _transaktionsId;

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

        public FilterEingangAusgang EingangAusgang
        {
            get => _eingangAusgang;
            set => SetField(ref _eingangAusgang, value);
        }

        /// <summary>Part of the order's or the invoice's number.</summary>
        public string AuftragsRechnungsnummer
        {
            get => _auftragsRechnungsnummer;
            set => SetField(ref _auftragsRechnungsnummer, value);
        }

        /// <summary>Part of the payment's transaction id or that of its bank transaction.</summary>
        public string TransaktionsId
        {
            get => _transaktionsId;
            set => SetField(ref _transaktionsId, value);
        }

        /// <summary>Clears the criteria with a single search.</summary>
        public void Reset()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
                BetragVon = BetragMinimum;
                BetragBis = BetragMaximum;
                EingangAusgang = FilterEingangAusgang.Alle;
                AuftragsRechnungsnummer = null;
                TransaktionsId = null;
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
