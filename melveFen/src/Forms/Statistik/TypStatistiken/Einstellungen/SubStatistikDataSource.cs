using System.Collections.Generic;
using System.Linq;
using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using melveFen.Forms.Statistik.TypStatistiken.Model.ListViewItems;

namespace melveFen.Forms.Statistik.TypStatistiken.Einstellungen
{
    /// <summary>
    /// What a type statistic's control works on: the statistic (its templates' last state is kept under its
    /// <see cref="SubStatistikId"/>), the filter on its one article, customer or supplier that every evaluation gets, the
    /// formulas of the modules that know that filter, and its templates.
    /// </summary>
    public class SubStatistikDataSource : NotificationObject
    {
        private bool _canExecute = true;

        /// <param name="subStatistikId">The statistic, e.g. "Artikelstatistik".</param>
        /// <param name="filter">The engine's filter of the statistic's kind (<see cref="BaukastenVerfuegbareFilter"/>).</param>
        /// <param name="schluessel">The key of the article, customer or supplier.</param>
        public SubStatistikDataSource(string subStatistikId, IStatistikfilter filter, int schluessel)
        {
            SubStatistikId = subStatistikId;
            Filter = new AusgewaehlterFilter(filter, new object[] { schluessel }, false);
            Formeln = BaukastenAuswertungsModule.Alle.Where(modul => modul.Filterspalten.ContainsKey(filter))
                .SelectMany(modul => modul.Kategorien).SelectMany(kategorie => kategorie.Formeln).ToList();
        }

        public string SubStatistikId { get; }

        public AusgewaehlterFilter Filter { get; }

        public IReadOnlyList<BausteinStatistikFormel> Formeln { get; }

        public StatistikTreeItemList VorlagenSammlung { get; } = new StatistikTreeItemList();

        public bool CanExecute { get => _canExecute; set => Set(ref _canExecute, value); }
    }
}
