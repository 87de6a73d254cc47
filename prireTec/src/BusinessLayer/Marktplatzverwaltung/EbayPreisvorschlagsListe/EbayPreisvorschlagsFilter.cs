using System.Collections;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe
{
    /// <summary>
    /// The criteria of the eBay price proposals list: the marketplace and account, the kind of proposal and the searches of
    /// its filter control.
    /// </summary>
    public class EbayPreisvorschlagsFilter : EbayFilterBase
    {
        /// <summary>None: the kind's choice box is filled by its enum binder.</summary>
        public IEnumerable PreisvorschlagsTypen => null;

        private PreisvorschlagsTyp _preisvorschlagsTyp;

        public PreisvorschlagsTyp PreisvorschlagsTyp
        {
            get => _preisvorschlagsTyp;
            set => SetField(ref _preisvorschlagsTyp, value);
        }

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

        private string _ebayNameKaeufer;

        public string EbayNameKaeufer
        {
            get => _ebayNameKaeufer;
            set => SetField(ref _ebayNameKaeufer, value);
        }

        /// <summary>Clears the criteria: every proposal again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                EbayMarktplatzForBinding = null;
                EbayUserForBinding = null;
                PreisvorschlagsTyp = PreisvorschlagsTyp.Alle;
                Artikelnummer = null;
                Angebotstitel = null;
                Angebotsnummer = null;
                EbayNameKaeufer = null;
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
