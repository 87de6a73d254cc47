using System.Collections.Generic;
using CYLATRO.Statistik.Logik.Filter;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Module
{
    /// <summary>
    /// An evaluation module: the rows of one area of the database (orders, purchase orders, returns) with the date,
    /// the document, the value and the company of each row, and the filters of the area by the column each restricts.
    /// </summary>
    public sealed class BausteinAuswertungsModul
    {
        public BausteinAuswertungsModul(int id, string name, string quelle, string belegspalte, string datumsspalte,
            string wertausdruck, string firmaspalte, IReadOnlyDictionary<IStatistikfilter, string> filterspalten)
        {
            Id = id;
            Name = name;
            Quelle = quelle;
            Belegspalte = belegspalte;
            Datumsspalte = datumsspalte;
            Wertausdruck = wertausdruck;
            Firmaspalte = firmaspalte;
            Filterspalten = filterspalten;
        }

        public int Id { get; }

        public string Name { get; }

        /// <summary>The FROM part: the area's table joined with its positions.</summary>
        public string Quelle { get; }

        public string Belegspalte { get; }

        public string Datumsspalte { get; }

        /// <summary>A position's value (net value, or quantity where the area keeps no value).</summary>
        public string Wertausdruck { get; }

        public string Firmaspalte { get; }

        /// <summary>The filters that restrict the module, each with the column it restricts.</summary>
        public IReadOnlyDictionary<IStatistikfilter, string> Filterspalten { get; }

        public List<BausteinModulKategorie> Kategorien { get; } = new List<BausteinModulKategorie>();
    }
}
