namespace prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste
{
    /// <summary>
    /// The supplier order list's criteria: the category, the period of creation, the searches for supplier, customer, position and order number, only unconfirmed orders, and the user's own query of a custom list.
    /// </summary>
    public class BestellungFilter : FilterBase
    {
        /// <summary>The categories of the order list.</summary>
        public enum FilterModus
        {
            Alle,
            Offen,
            Freigegeben,
            InBearbeitung,
            Teilgeliefert,
            Abgeschlossen,
            Überfällig,
            DropShippingOffen,
            /// <summary>650: the list compares its mode with 650 where its controller compares it with the order state Dropshipping (650, goods-in's sent drop shipping).</summary>
            DropShippingGesendet = 650,
            DropShippingAbgeschlossen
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

        private bool _nurUnbestaetigte;

        public bool NurUnbestaetigte
        {
            get => _nurUnbestaetigte;
            set => SetField(ref _nurUnbestaetigte, value);
        }

        private EinkaufZeitraum _zeitraum;

        public EinkaufZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        private SearchParameter _lieferantSuche;

        public SearchParameter LieferantSuche
        {
            get => _lieferantSuche;
            set => SetField(ref _lieferantSuche, value);
        }

        private SearchParameter _kundeSuche;

        public SearchParameter KundeSuche
        {
            get => _kundeSuche;
            set => SetField(ref _kundeSuche, value);
        }

        private bool _showKundenSuche;

        public bool ShowKundenSuche
        {
            get => _showKundenSuche;
            set => SetField(ref _showKundenSuche, value);
        }

        private SearchParameter _positionSuche;

        public SearchParameter PositionSuche
        {
            get => _positionSuche;
            set => SetField(ref _positionSuche, value);
        }

        private SearchParameter _vorgangSuche;

        public SearchParameter VorgangSuche
        {
            get => _vorgangSuche;
            set => SetField(ref _vorgangSuche, value);
        }

        /// <summary>Clears the criteria: all orders of the category again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
                LieferantSuche = null;
                KundeSuche = null;
                PositionSuche = null;
                VorgangSuche = null;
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
