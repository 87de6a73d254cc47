namespace prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste
{
    /// <summary>
    /// The supplier list's criteria: the search for a supplier and the user's own query of a custom list.
    /// </summary>
    public class LieferantFilter : FilterBase
    {

        private string _customSqlText;

        public string CustomSqlText
        {
            get => _customSqlText;
            set => SetField(ref _customSqlText, value);
        }

        private SearchParameter _lieferantSuche;

        public SearchParameter LieferantSuche
        {
            get => _lieferantSuche;
            set => SetField(ref _lieferantSuche, value);
        }

        /// <summary>Clears the search: the list shows all suppliers again.</summary>
        public void ClearFilter()
        {
            LieferantSuche = null;
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
