namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Das Paket (kVersand), dessen Versandmeldungen die Liste der Lieferscheinpakete zeigt; ohne Paket zeigt sie keine.
    /// </summary>
    public class CylatroShippingMessageFilter : FilterBase
    {
        private int _kVersand;

        public int kVersand
        {
            get => _kVersand;
            set => SetField(ref _kVersand, value);
        }

        /// <summary>Kein Paket gewählt: die Liste leert sich.</summary>
        public void Reset()
        {
            kVersand = 0;
        }
    }
}
