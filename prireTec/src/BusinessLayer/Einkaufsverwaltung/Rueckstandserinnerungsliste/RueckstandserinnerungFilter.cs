namespace prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste
{
    /// <summary>
    /// The back-order reminder list's criteria: the user's own query of a custom list.
    /// </summary>
    public class RueckstandserinnerungFilter : FilterBase
    {
        private string _customSqlText;

        public string CustomSqlText
        {
            get => _customSqlText;
            set => SetField(ref _customSqlText, value);
        }
    }
}
