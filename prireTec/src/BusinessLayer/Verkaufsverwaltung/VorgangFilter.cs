using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Verkaufsverwaltung
{
    /// <summary>
    /// The criteria that the sales lists' filters share: the period, the searches for document, customer and position,
    /// the company and the payment method (0 for all).
    /// </summary>
    public abstract class VorgangFilter : FilterBase
    {
        private VerkaufZeitraum _zeitraum;
        private SearchParameter _vorgangSuche;
        private SearchParameter _kundeSuche;
        private SearchParameter _positionSuche;
        private int _firma;
        private int _zahlungsart;
        private IList<FilterValue<int>> _firmen;
        private IList<FilterValue<int>> _zahlungsarten;

        public VerkaufZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        public SearchParameter VorgangSuche
        {
            get => _vorgangSuche;
            set => SetField(ref _vorgangSuche, value);
        }

        public SearchParameter KundeSuche
        {
            get => _kundeSuche;
            set => SetField(ref _kundeSuche, value);
        }

        public SearchParameter PositionSuche
        {
            get => _positionSuche;
            set => SetField(ref _positionSuche, value);
        }

        /// <summary>The company whose documents are listed; 0 for all; reported as the choice box's property.</summary>
        public int Firma
        {
            get => _firma;
            set => SetField(ref _firma, value, nameof(FirmaForBinding));
        }

        /// <summary>The payment method of the documents listed; 0 for all; reported as the choice box's property.</summary>
        public int Zahlungsart
        {
            get => _zahlungsart;
            set => SetField(ref _zahlungsart, value, nameof(ZahlungsartForBinding));
        }

        /// <summary>The companies to choose from (the first, key 0, stands for all), loaded when first asked for.</summary>
        public IList<FilterValue<int>> Firmen => _firmen ??= Laden("Alle Firmen", "SELECT kFirma AS kWert, cName FROM tFirma ORDER BY cName");

        /// <summary>The payment methods to choose from (the first, key 0, stands for all), loaded when first asked for.</summary>
        public IList<FilterValue<int>> Zahlungsarten => _zahlungsarten ??= Laden("Alle Zahlungsarten", "SELECT kZahlungsart AS kWert, cName FROM tZahlungsart ORDER BY cName");

        /// <summary>The chosen company as the choice box shows it.</summary>
        public object FirmaForBinding
        {
            get => Firmen.FirstOrDefault(firma => firma.Value == Firma) ?? Firmen.FirstOrDefault();
            set => Firma = (value as FilterValue<int>)?.Value ?? 0;
        }

        /// <summary>The chosen payment method as the choice box shows it.</summary>
        public object ZahlungsartForBinding
        {
            get => Zahlungsarten.FirstOrDefault(zahlungsart => zahlungsart.Value == Zahlungsart) ?? Zahlungsarten.FirstOrDefault();
            set => Zahlungsart = (value as FilterValue<int>)?.Value ?? 0;
        }

        /// <summary>Clears the criteria with a single search.</summary>
        public virtual void ClearFilter()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
                VorgangSuche = null;
                KundeSuche = null;
                PositionSuche = null;
                Firma = 0;
                Zahlungsart = 0;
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

        /// <summary>The choices that <paramref name="sql"/> gives (kWert, cName), after the one (key 0) for all.</summary>
        protected static IList<FilterValue<int>> Laden(string alle, string sql, params pelriTix[] parameter)
        {
            var werte = new List<FilterValue<int>> { new FilterValue<int>(0, alle) };
            foreach (DataRow row in DB.getDataRows(sql, parameter).Rows)
            {
                werte.Add(new FilterValue<int>((int)row["kWert"], row["cName"] as string));
            }
            return werte;
        }
    }
}
