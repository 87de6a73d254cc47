using System.Collections.Generic;
using System.Linq;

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

        private int _lieferant;

        /// <summary>The supplier whose invoices are listed; 0 for all; reported as the choice box's property.</summary>
        public int Lieferant
        {
            get => _lieferant;
            set => SetField(ref _lieferant, value, nameof(LieferantForBinding));
        }

        /// <summary>The suppliers to choose from (the first, key 0, stands for all), loaded when first asked for.</summary>
        public IList<EingangsrechnungLieferant> Lieferanten => _lieferanten ??= EingangsrechnungLieferant.Laden();

        private IList<EingangsrechnungLieferant> _lieferanten;

        /// <summary>The chosen supplier as the choice box shows it.</summary>
        public object LieferantForBinding
        {
            get => Lieferanten.FirstOrDefault(lieferant => lieferant.Id == Lieferant) ?? Lieferanten.FirstOrDefault();
            set => Lieferant = (value as EingangsrechnungLieferant)?.Id ?? 0;
        }

        /// <summary>Clears the criteria: all invoices of the category again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
                EingangsrechnungSuche = null;
                BestellungSuche = null;
                PositionSuche = null;
                Lieferant = 0;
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
