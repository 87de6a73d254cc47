using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe
{
    /// <summary>
    /// The criteria of the eBay offers-to-update list: the marketplace and account and the searches of its filter control.
    /// </summary>
    public class EbayZuAktualisierendeAngeboteFilter : EbayFilterBase
    {
        private string _artikelnummer;

        public string Artikelnummer
        {
            get => _artikelnummer;
            set => SetField(ref _artikelnummer, value);
        }

        private string _angebotstitel;

        public string Angebotstitel
        {
            get => _angebotstitel;
            set => SetField(ref _angebotstitel, value);
        }

        private string _angebotsnummer;

        public string Angebotsnummer
        {
            get => _angebotsnummer;
            set => SetField(ref _angebotsnummer, value);
        }

        /// <summary>Clears the criteria: every queued listing again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                EbayMarktplatzForBinding = null;
                EbayUserForBinding = null;
                Artikelnummer = null;
                Angebotstitel = null;
                Angebotsnummer = null;
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
