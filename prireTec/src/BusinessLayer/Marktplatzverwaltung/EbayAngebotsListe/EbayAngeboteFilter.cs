namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// The criteria of an eBay listing list: the node whose listings it shows.
    /// </summary>
    public class EbayAngeboteFilter : FilterBase
    {
        private MarktplatzKnotenTyp _modus;

        public MarktplatzKnotenTyp Modus
        {
            get => _modus;
            set => SetField(ref _modus, value);
        }
    }
}
