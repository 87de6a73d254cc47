namespace prireTec.BusinessLayer.Einkaufsverwaltung.Preisanfragenliste
{
    /// <summary>
    /// The price request list's criteria: the period of creation, the searches for request number, supplier and position, only unconfirmed requests, and the user's own query of a custom list.
    /// </summary>
    public class PreisanfrageFilter : FilterBase
    {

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

        private SearchParameter _vorgangSuche;

        public SearchParameter VorgangSuche
        {
            get => _vorgangSuche;
            set => SetField(ref _vorgangSuche, value);
        }

        private SearchParameter _lieferantSuche;

        public SearchParameter LieferantSuche
        {
            get => _lieferantSuche;
            set => SetField(ref _lieferantSuche, value);
        }

        private SearchParameter _positionSuche;

        public SearchParameter PositionSuche
        {
            get => _positionSuche;
            set => SetField(ref _positionSuche, value);
        }

        private bool _nurUnbestaetigte;

        public bool NurUnbestaetigte
        {
            get => _nurUnbestaetigte;
            set => SetField(ref _nurUnbestaetigte, value);
        }

        /// <summary>Clears the criteria: all price requests again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
                VorgangSuche = null;
                LieferantSuche = null;
                PositionSuche = null;
                NurUnbestaetigte = false;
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
