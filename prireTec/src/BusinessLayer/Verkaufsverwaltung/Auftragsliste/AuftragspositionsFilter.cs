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

        /// <summary>Kein Auftrag gewählt: die Liste leert sich.</summary>
        public void Reset()
        {
            kBestellung = 0;
        }
    }
}
