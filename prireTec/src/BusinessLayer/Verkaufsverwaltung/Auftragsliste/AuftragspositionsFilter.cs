namespace prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste
{
    /// <summary>
    /// Der Auftrag (sein Schlüssel, derselbe wie der der Bestellung), dessen Positionen die Positionsliste zeigt; 0 für keinen.
    /// </summary>
    public class AuftragspositionsFilter : FilterBase
    {
        private int _kBestellung;

        public int kBestellung
        {
            get => _kBestellung;
            set => SetField(ref _kBestellung, value);
        }
    }
}
