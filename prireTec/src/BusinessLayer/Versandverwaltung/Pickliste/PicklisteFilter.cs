namespace prireTec.BusinessLayer.Versandverwaltung.Pickliste
{
    /// <summary>
    /// Welche Picklisten die Picklisten des Versands zeigen: die der Lager ohne Lagerplätze (die der Wawi) oder die der WMS-Lager.
    /// </summary>
    public class PicklisteFilter : FilterBase
    {
        private bool _wms;

        /// <summary>Wahr: die Picklisten der Lager mit Lagerplatzverwaltung (WMS); sonst die der anderen.</summary>
        public bool WMS
        {
            get => _wms;
            set => SetField(ref _wms, value);
        }
    }
}
