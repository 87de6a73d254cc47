using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;

namespace CYLATRO.Statistik.Logik.Filter
{
    /// <summary>
    /// A statistics filter on the values of one source of the database (a table, or the distinct values of a
    /// column): each value is its key with the name to show.
    /// </summary>
    public sealed class Statistikfilter : IStatistikfilter
    {
        private readonly string _quelle;
        private readonly string _schluessel;
        private readonly string _anzeige;

        /// <param name="name">The name under which the filter is offered.</param>
        /// <param name="quelle">The FROM part: the table (with its condition where it has one).</param>
        /// <param name="schluessel">The column of the key.</param>
        /// <param name="anzeige">The expression of the name to show.</param>
        public Statistikfilter(string name, string quelle, string schluessel, string anzeige)
        {
            Name = name;
            _quelle = quelle;
            _schluessel = schluessel;
            _anzeige = anzeige;
        }

        public string Name { get; }

        public IEnumerable<IStatistikFilterwert> LadeFilterbareListe()
        {
            return Lade(string.Empty);
        }

        public IEnumerable<IStatistikFilterwert> LadeNamen(IList<object> keys)
        {
            if (keys == null || keys.Count == 0)
            {
                return Enumerable.Empty<IStatistikFilterwert>();
            }

            var parameter = DB.CreateAnonymousParameters("Wert", keys).ToArray();
            return Lade(" WHERE Werte.Id IN (" + string.Join(", ", parameter.Select(p => p.Name)) + ")", parameter);
        }

        private List<IStatistikFilterwert> Lade(string bedingung, params pelriTix[] parameter)
        {
            DataTable werte = DB.getDataRows(
                "SELECT Werte.Id, Werte.DisplayValue FROM (SELECT DISTINCT " + _schluessel + " AS Id, " + _anzeige + " AS DisplayValue FROM " + _quelle + ") AS Werte"
                + bedingung + " ORDER BY Werte.DisplayValue", parameter);
            return werte.Rows.Cast<DataRow>()
                .Select(zeile => (IStatistikFilterwert)new StatistikFilterwert(zeile["Id"], zeile["DisplayValue"]?.ToString() ?? string.Empty))
                .ToList();
        }
    }
}
