using System.Collections;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe
{
    /// <summary>
    /// The buyer feedback list's criteria: the eBay marketplace and account (none chosen: all), the rating, and the searches
    /// for article number, listing title and listing number.
    /// </summary>
    public class EbayKundenfeedbackFilter : EbayFilterBase
    {
        /// <summary>None: the rating's choice box is filled by its enum binder.</summary>
        public IEnumerable KundenfeedbackBewertungList => null;

        private KundenfeedbackBewertung _kundenfeedbackBewertung;

        public KundenfeedbackBewertung KundenfeedbackBewertung
        {
            get => _kundenfeedbackBewertung;
            set => SetField(ref _kundenfeedbackBewertung, value);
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

        /// <summary>Clears the criteria: all ratings again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                EbayMarktplatzForBinding = null;
                EbayUserForBinding = null;
                KundenfeedbackBewertung = KundenfeedbackBewertung.Alle;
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
