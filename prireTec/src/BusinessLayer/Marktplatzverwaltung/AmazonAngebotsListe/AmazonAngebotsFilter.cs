using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe
{
    /// <summary>
    /// The criteria of the Amazon offers list: the marketplace and the account (none chosen: all), the offers by stock,
    /// channel and article (<see cref="AmazonAngebotsFilterStyle"/>), by their errors, a search for an ASIN, ISBN, article
    /// number, EAN or name (the search text the list's filter bar offers), and the order of the rows.
    /// </summary>
    public class AmazonAngebotsFilter : FilterBase, IFilterSupportsSorting
    {
        private List<string> _amazonMarktplaetze;

        /// <summary>The marketplaces of the Amazon offers (tPlattform.cName), to choose from; read when the filter bar first asks.</summary>
        public List<string> AmazonMarktplaetze => _amazonMarktplaetze ??= Namen(
            "SELECT DISTINCT tPlattform.cName FROM dbo.pf_amazon_angebot JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_amazon_angebot.nPlattform ORDER BY tPlattform.cName");

        private List<string> _amazonUsers;

        /// <summary>The names of the Amazon accounts, to choose from; read when the filter bar first asks.</summary>
        public List<string> AmazonUsers => _amazonUsers ??= Namen("SELECT pf_user.cName FROM dbo.pf_user ORDER BY pf_user.cName");

        /// <summary>None: the two choice boxes are filled by their enum binders.</summary>
        public IEnumerable AmazonAngebotsFilterStyles => null;

        public IEnumerable AmazonAngebotsFilterFehlerhafteAngebote => null;

        private static List<string> Namen(string sql)
        {
            return (DB.getDataRows(sql)?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                .Select(zeile => zeile[0] as string).Where(name => !string.IsNullOrEmpty(name)).ToList();
        }

        private object _amazonMarktplatz;

        public object AmazonMarktplatzForBinding
        {
            get => _amazonMarktplatz;
            set => SetField(ref _amazonMarktplatz, value);
        }

        private object _amazonUser;

        public object AmazonUserForBinding
        {
            get => _amazonUser;
            set => SetField(ref _amazonUser, value);
        }

        private AmazonAngebotsFilterStyle _amazonAngebotsFilterStyle;

        public AmazonAngebotsFilterStyle AmazonAngebotsFilterStyle
        {
            get => _amazonAngebotsFilterStyle;
            set => SetField(ref _amazonAngebotsFilterStyle, value);
        }

        private AmazonAngebotsFilterFehlerhafteAngebote _fehlerhafteAngeboteSelectedItem;

        public AmazonAngebotsFilterFehlerhafteAngebote FehlerhafteAngeboteSelectedItem
        {
            get => _fehlerhafteAngeboteSelectedItem;
            set => SetField(ref _fehlerhafteAngeboteSelectedItem, value);
        }

        private string _isbnEtc;

        public string IsbnEtc
        {
            get => _isbnEtc;
            set => SetField(ref _isbnEtc, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }

        /// <summary>Clears the criteria (the filter bar's clear button): every offer again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AmazonMarktplatzForBinding = null;
                AmazonUserForBinding = null;
                AmazonAngebotsFilterStyle = AmazonAngebotsFilterStyle.Alle;
                FehlerhafteAngeboteSelectedItem = AmazonAngebotsListe.AmazonAngebotsFilterFehlerhafteAngebote.Alle;
                IsbnEtc = null;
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
