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
    }
}
