namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Der Lieferschein, dessen Pakete die Paketliste der Lieferscheinliste zeigt; ohne Lieferschein zeigt sie keine.
    /// </summary>
    public class LieferscheinpaketFilter : FilterBase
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
