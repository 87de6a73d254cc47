using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral
{
    /// <summary>
    /// The criteria of an eBay list narrowed to a period (<see cref="AmazonZeitraum.Default"/>: all).
    /// </summary>
    public abstract class EbayZeitraumFilterBase : EbayFilterBase
    {
        private AmazonZeitraum _timePeriod;

        public AmazonZeitraum TimePeriod
        {
            get => _timePeriod;
            set => SetField(ref _timePeriod, value);
        }
    }
}
