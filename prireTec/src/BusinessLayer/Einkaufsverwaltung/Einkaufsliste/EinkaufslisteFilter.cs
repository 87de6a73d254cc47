namespace prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste
{
    /// <summary>
    /// The purchase list's criteria: the user's own query of a custom list.
    /// </summary>
    public class EinkaufslisteFilter : FilterBase
    {

        private string _customSqlText;

        public string CustomSqlText
        {
            get => _customSqlText;
            set => SetField(ref _customSqlText, value);
        }
    }
}
