namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe
{
    /// <summary>
    /// The criteria of the eBay customer questions list: the search for the sender (the buyer's eBay name), the one field
    /// its filter control's texts name.
    /// </summary>
    public class EbayKundenanfrageFilter : FilterBase
    {
        private string _absender;

        public string Absender
        {
            get => _absender;
            set => SetField(ref _absender, value);
        }

        /// <summary>Clears the search: every question again.</summary>
        public void ClearFilter()
        {
            Absender = null;
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
