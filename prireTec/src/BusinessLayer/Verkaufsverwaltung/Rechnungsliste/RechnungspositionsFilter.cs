namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste
{
    /// <summary>
    /// Die Rechnung, deren Positionen die Positionsliste zeigt; 0 für keine.
    /// </summary>
    public class RechnungspositionsFilter : FilterBase
    {
        private int _kRechnung;

        public int kRechnung
        {
            get => _kRechnung;
            set => SetField(ref _kRechnung, value);
        }
    }
}
