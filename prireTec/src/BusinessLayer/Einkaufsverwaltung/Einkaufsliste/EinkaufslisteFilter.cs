using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste
{
    /// <summary>
    /// The purchase list's criteria: the article search, the supplier and the warehouse chosen, and the user's own query of a
    /// custom list.
    /// </summary>
    public class EinkaufslisteFilter : FilterBase
    {

        private string _customSqlText;

        public string CustomSqlText
        {
            get => _customSqlText;
            set => SetField(ref _customSqlText, value);
        }

        private SearchParameter _lieferartikelSuche;

        public SearchParameter LieferartikelSuche
        {
            get => _lieferartikelSuche;
            set => SetField(ref _lieferartikelSuche, value);
        }

        private int _lieferant;

        /// <summary>The supplier whose articles are listed; 0 for all; reported as the choice box's property.</summary>
        public int Lieferant
        {
            get => _lieferant;
            set => SetField(ref _lieferant, value, nameof(LieferantForBinding));
        }

        private int _warenlagerId;

        /// <summary>The warehouse whose articles are listed; 0 for all; reported as the choice box's property.</summary>
        public int WarenlagerId
        {
            get => _warenlagerId;
            set => SetField(ref _warenlagerId, value, nameof(WarenlagerForBinding));
        }

        private IList<EinkaufslisteAuswahl> _lieferanten = new List<EinkaufslisteAuswahl> { new EinkaufslisteAuswahl(0, "Alle Lieferanten") };

        /// <summary>The suppliers to choose from; the first, key 0, stands for all.</summary>
        public IList<EinkaufslisteAuswahl> Lieferanten
        {
            get => _lieferanten;
            private set => SetField(ref _lieferanten, value);
        }

        private IList<EinkaufslisteAuswahl> _warenlager;

        /// <summary>The warehouses to choose from (the first, key 0, stands for all), loaded when first asked for.</summary>
        public IList<EinkaufslisteAuswahl> Warenlager => _warenlager ??= LadeWarenlager();

        /// <summary>The chosen supplier as the choice box shows it.</summary>
        public object LieferantForBinding
        {
            get => Lieferanten.FirstOrDefault(lieferant => lieferant.Id == Lieferant) ?? Lieferanten.FirstOrDefault();
            set => Lieferant = (value as EinkaufslisteAuswahl)?.Id ?? 0;
        }

        /// <summary>The chosen warehouse as the choice box shows it.</summary>
        public object WarenlagerForBinding
        {
            get => Warenlager.FirstOrDefault(lager => lager.Id == WarenlagerId) ?? Warenlager.FirstOrDefault();
            set => WarenlagerId = (value as EinkaufslisteAuswahl)?.Id ?? 0;
        }

        /// <summary>
        /// Puts the given suppliers after "all suppliers" into the choice; a chosen supplier that is no longer among them
        /// falls back to all.
        /// </summary>
        public void SetLieferanten(IEnumerable<(int Id, string Name)> lieferanten)
        {
            var liste = new List<EinkaufslisteAuswahl> { new EinkaufslisteAuswahl(0, "Alle Lieferanten") };
            liste.AddRange(lieferanten.Select(lieferant => new EinkaufslisteAuswahl(lieferant.Id, lieferant.Name)));
            Suspended = true;
            try
            {
                Lieferanten = liste;
                if (liste.All(lieferant => lieferant.Id != Lieferant))
                    Lieferant = 0;
            }
            finally
            {
                Suspended = false;
            }
        }

        /// <summary>Clears the criteria: the whole purchase list again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                LieferartikelSuche = null;
                Lieferant = 0;
                WarenlagerId = 0;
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

        private static IList<EinkaufslisteAuswahl> LadeWarenlager()
        {
            var warenlager = new List<EinkaufslisteAuswahl> { new EinkaufslisteAuswahl(0, "Alle Lager") };
            foreach (DataRow row in DB.getDataRows("SELECT kWarenLager, cName FROM tWarenLager ORDER BY cName").Rows)
            {
                warenlager.Add(new EinkaufslisteAuswahl((int)row["kWarenLager"], row["cName"] as string));
            }
            return warenlager;
        }
    }
}
