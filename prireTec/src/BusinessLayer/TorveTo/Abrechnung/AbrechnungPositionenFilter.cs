namespace prireTec.BusinessLayer.TorveTo.Abrechnung
{
    /// <summary>
    /// The filter of a billing's positions: the billing (0 or less: none) and part of the article number or name.
    /// </summary>
    public class AbrechnungPositionenFilter : FilterBase
    {
        private int _abrechnung;
        private string _artikel;

        public AbrechnungPositionenFilter(int kAbrechnung)
        {
            _abrechnung = kAbrechnung;
        }

        public int Abrechnung
        {
            get => _abrechnung;
            set => SetField(ref _abrechnung, value);
        }

        public string Artikel
        {
            get => _artikel;
            set => SetField(ref _artikel, value);
        }
    }
}
