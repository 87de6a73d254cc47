namespace prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe
{
    /// <summary>
    /// The offer error list's criteria: the offer chosen in the offer list (0: none).
    /// </summary>
    public class ScxAngeboteFehlerFilter : FilterBase
    {
        private long _offerId;

        public long OfferId
        {
            get => _offerId;
            set => SetField(ref _offerId, value);
        }
    }
}
