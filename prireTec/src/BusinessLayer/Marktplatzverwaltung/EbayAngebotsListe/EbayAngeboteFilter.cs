using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// The criteria of an eBay listing list: the node whose listings it shows, and the fields its filter control offers
    /// (the eBay account, the searches for template name, listing title, article number or eBay number, and error).
    /// </summary>
    public class EbayAngeboteFilter : EbayFilterBase
    {
        private MarktplatzKnotenTyp _modus;

        public MarktplatzKnotenTyp Modus
        {
            get => _modus;
            set => SetField(ref _modus, value);
        }

        private string _vorlagenname;

        public string Vorlagenname
        {
            get => _vorlagenname;
            set => SetField(ref _vorlagenname, value);
        }

        private string _angebotstitel;

        public string Angebotstitel
        {
            get => _angebotstitel;
            set => SetField(ref _angebotstitel, value);
        }

        private string _angebotsnummer;

        /// <summary>Searched in the article number (SKU) and the listing's eBay number.</summary>
        public string Angebotsnummer
        {
            get => _angebotsnummer;
            set => SetField(ref _angebotsnummer, value);
        }

        private string _fehler;

        /// <summary>Searched in the messages of the listing's revise errors (ebay_item_reviseerror).</summary>
        public string Fehler
        {
            get => _fehler;
            set => SetField(ref _fehler, value);
        }

        /// <summary>Clears the filter control's criteria: all listings of the node again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                EbayMarktplatzForBinding = null;
                EbayUserForBinding = null;
                Vorlagenname = null;
                Angebotstitel = null;
                Angebotsnummer = null;
                Fehler = null;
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
