namespace prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste
{
    /// <summary>
    /// Der Fulfillment-Auftrag (kFulfillmentAuftrag), dessen Positionen die Positionsliste der Fulfillment-Aufträge zeigt; ohne
    /// Auftrag zeigt sie keine.
    /// </summary>
    public class FulfillmentauftragspositionFilter : FilterBase
    {
        private int _orderId;

        public int OrderId
        {
            get => _orderId;
            set => SetField(ref _orderId, value);
        }

        /// <summary>Kein Auftrag gewählt: die Liste leert sich.</summary>
        public void Reset()
        {
            OrderId = 0;
        }
    }
}
