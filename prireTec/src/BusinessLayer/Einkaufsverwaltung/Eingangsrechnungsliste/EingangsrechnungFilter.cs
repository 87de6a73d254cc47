namespace prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste
{
    /// <summary>
    /// The incoming invoice list's criteria: the category, the period of the invoice date, the searches for invoice, order and position, and the user's own query of a custom list.
    /// </summary>
    public class EingangsrechnungFilter : FilterBase
    {
        /// <summary>The categories of the incoming invoice list.</summary>
        public enum FilterModus
        {
            Alle,
            Offen,
            Gebucht,
            Abgeschlossen
        }

        private FilterModus _modus;

        public FilterModus Modus
        {
            get => _modus;
            set => SetField(ref _modus, value);
        }

        private string _customSqlText;

        public string CustomSqlText
        {
            get => _customSqlText;
            set => SetField(ref _customSqlText, value);
        }

        private EinkaufZeitraum _zeitraum;

        public EinkaufZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        private SearchParameter _eingangsrechnungSuche;

        public SearchParameter EingangsrechnungSuche
        {
            get => _eingangsrechnungSuche;
            set => SetField(ref _eingangsrechnungSuche, value);
        }

        private SearchParameter _bestellungSuche;

        public SearchParameter BestellungSuche
        {
            get => _bestellungSuche;
            set => SetField(ref _bestellungSuche, value);
        }

        private SearchParameter _positionSuche;

        public SearchParameter PositionSuche
        {
            get => _positionSuche;
            set => SetField(ref _positionSuche, value);
        }

    }
}
