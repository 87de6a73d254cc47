namespace prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste
{
    /// <summary>
    /// Der Auftrag, dessen Positionen die Positionsliste zeigt; 0 für keinen.
    /// </summary>
    public class AuftragspositionsFilter : FilterBase
    {
        private int _kAuftrag;

        public int kAuftrag
        {
            get => _kAuftrag;
            set => SetField(ref _kAuftrag, value);
        }
    }
}
