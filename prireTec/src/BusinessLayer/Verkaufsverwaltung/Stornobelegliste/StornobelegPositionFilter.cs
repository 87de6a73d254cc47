namespace prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste
{
    /// <summary>
    /// Der Stornobeleg, dessen Positionen die Positionsliste zeigt; 0 für keinen.
    /// </summary>
    public class StornobelegPositionFilter : FilterBase
    {
        private int _kStornobeleg;

        public int kStornobeleg
        {
            get => _kStornobeleg;
            set => SetField(ref _kStornobeleg, value);
        }
    }
}
