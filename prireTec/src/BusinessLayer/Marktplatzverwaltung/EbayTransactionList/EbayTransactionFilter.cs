using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList
{
    /// <summary>
    /// The criteria of the eBay order lists: open or closed orders, bought in the period.
    /// </summary>
    public class EbayTransactionFilter : EbayZeitraumFilterBase
    {
        private OrderState _orderState;

        public OrderState OrderState
        {
            get => _orderState;
            set => SetField(ref _orderState, value);
        }
    }
}
