namespace prireTec.BusinessLayer.Shopverwaltung
{
    /// <summary>
    /// The positions list's criterion: the order chosen in the faulty orders list (0: none, no positions).
    /// </summary>
    public class OnlineshopFehlerhafteBestellungPositionFilter : FilterBase
    {
        private int _bestellungId;

        public int BestellungId
        {
            get => _bestellungId;
            set => SetField(ref _bestellungId, value);
        }
    }
}
