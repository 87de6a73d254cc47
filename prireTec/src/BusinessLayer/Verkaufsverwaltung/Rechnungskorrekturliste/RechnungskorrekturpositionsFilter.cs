namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste
{
    /// <summary>
    /// Die Rechnungskorrektur, deren Positionen die Positionsliste zeigt; 0 für keine.
    /// </summary>
    public class RechnungskorrekturpositionsFilter : FilterBase
    {
        private int _kRechnungskorrektur;

        public int kRechnungskorrektur
        {
            get => _kRechnungskorrektur;
            set => SetField(ref _kRechnungskorrektur, value);
        }
    }
}
