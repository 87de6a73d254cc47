namespace prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket
{
    /// <summary>
    /// Das Paket (kVersand), dessen Statusmeldungen die Liste zeigt; ohne Paket zeigt sie keine.
    /// </summary>
    public class CylatroTrackingDetailFilter : FilterBase
    {
        private int _kVersand;

        public int KVersand
        {
            get => _kVersand;
            set => SetField(ref _kVersand, value);
        }

        /// <summary>Kein Paket gewählt: die Liste leert sich.</summary>
        public void Reset()
        {
            KVersand = 0;
        }
    }
}
