namespace prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste
{
    /// <summary>
    /// Der externe Beleg, dessen Positionen die Positionsliste zeigt; 0 für keinen.
    /// </summary>
    public class ExternerBelegPositionFilter : FilterBase
    {
        private int _kExternerBeleg;

        public int kExternerBeleg
        {
            get => _kExternerBeleg;
            set => SetField(ref _kExternerBeleg, value);
        }
    }
}
