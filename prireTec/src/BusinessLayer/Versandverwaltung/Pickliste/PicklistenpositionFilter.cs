namespace prireTec.BusinessLayer.Versandverwaltung.Pickliste
{
    /// <summary>
    /// Die Pickliste, deren Positionen die Positionsliste der Picklisten zeigt; ohne Pickliste zeigt sie keine.
    /// </summary>
    public class PicklistenpositionFilter : FilterBase
    {
        private int _picklisteId;

        public int PicklisteId
        {
            get => _picklisteId;
            set => SetField(ref _picklisteId, value);
        }

        /// <summary>Keine Pickliste gewählt: die Liste leert sich.</summary>
        public void Reset()
        {
            PicklisteId = 0;
        }
    }
}
