using System.Collections;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList
{
    /// <summary>
    /// The criteria of the eBay order lists: open or closed orders, bought in the period, of the marketplace and account,
    /// with the checkout state and the searches of the lists' filter controls.
    /// </summary>
    public class EbayTransactionFilter : EbayZeitraumFilterBase
    {
        private OrderState _orderState;

        public OrderState OrderState
        {
            get => _orderState;
            set => SetField(ref _orderState, value);
        }

        /// <summary>None: the checkout state's choice box is filled by its enum binder.</summary>
        public IEnumerable CheckoutStates => null;

        private CheckoutState _checkoutState;

        public CheckoutState CheckoutState
        {
            get => _checkoutState;
            set => SetField(ref _checkoutState, value);
        }

        /// <summary>None: the closed orders' choice box is filled by its enum binder.</summary>
        public IEnumerable ClosedOrderFilterValues => null;

        private ClosedOrderFilterValue _closedOrderFilterValue;

        public ClosedOrderFilterValue ClosedOrderFilterValue
        {
            get => _closedOrderFilterValue;
            set => SetField(ref _closedOrderFilterValue, value);
        }

        private string _auftragsnummer;

        /// <summary>The Wawi order number of a closed order (tBestellung.cBestellNr).</summary>
        public string Auftragsnummer
        {
            get => _auftragsnummer;
            set => SetField(ref _auftragsnummer, value);
        }

        private string _artikelnummer;

        public string Artikelnummer
        {
            get => _artikelnummer;
            set => SetField(ref _artikelnummer, value);
        }

        private string _angebotstitel;

        public string Angebotstitel
        {
            get => _angebotstitel;
            set => SetField(ref _angebotstitel, value);
        }

        private string _angebotsnummer;

        public string Angebotsnummer
        {
            get => _angebotsnummer;
            set => SetField(ref _angebotsnummer, value);
        }

        private string _ebayNameKaeufer;

        public string EbayNameKaeufer
        {
            get => _ebayNameKaeufer;
            set => SetField(ref _ebayNameKaeufer, value);
        }

        private string _ebayVerwendungszweck;

        public string EbayVerwendungszweck
        {
            get => _ebayVerwendungszweck;
            set => SetField(ref _ebayVerwendungszweck, value);
        }

        private string _ebayTransaktionsnummer;

        public string EbayTransaktionsnummer
        {
            get => _ebayTransaktionsnummer;
            set => SetField(ref _ebayTransaktionsnummer, value);
        }

        /// <summary>Clears the criteria of the filter control: all orders of the list's state and period again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                EbayMarktplatzForBinding = null;
                EbayUserForBinding = null;
                CheckoutState = CheckoutState.Alle;
                ClosedOrderFilterValue = ClosedOrderFilterValue.Alle;
                Auftragsnummer = null;
                Artikelnummer = null;
                Angebotstitel = null;
                Angebotsnummer = null;
                EbayNameKaeufer = null;
                EbayVerwendungszweck = null;
                EbayTransaktionsnummer = null;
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
