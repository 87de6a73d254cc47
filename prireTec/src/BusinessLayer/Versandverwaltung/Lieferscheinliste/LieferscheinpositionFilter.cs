namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Der Lieferschein, dessen Positionen die Positionsliste der Lieferscheinliste zeigt; ohne Lieferschein zeigt sie keine.
    /// </summary>
    public class LieferscheinpositionFilter : FilterBase
    {
        private int _lieferscheinId;

        public int LieferscheinId
        {
            get => _lieferscheinId;
            set => SetField(ref _lieferscheinId, value);
        }

        /// <summary>Kein Lieferschein gewählt: die Liste leert sich.</summary>
        public void Reset()
        {
            LieferscheinId = 0;
        }
    }
}
