using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe
{
    /// <summary>
    /// The criteria of the Amazon orders list: the Amazon account (none chosen: all), a search for an order number,
    /// buyer, recipient or buyer's e-mail (the old order list's search), and the order of the rows. Deleted orders and
    /// the own multi-channel fulfilment orders are never shown (the old list's fixed filters).
    /// </summary>
    public class AmazonBestellungsFilter : FilterBase, IFilterSupportsSorting
    {
        private List<string> _amazonUsers;

        /// <summary>The names of the Amazon accounts, to choose from; read when the filter bar first asks.</summary>
        public List<string> AmazonUsers => _amazonUsers ??= DB.getDataRows("SELECT pf_user.cName FROM dbo.pf_user ORDER BY pf_user.cName").Rows
            .Cast<DataRow>().Select(zeile => zeile[0] as string).Where(name => !string.IsNullOrEmpty(name)).ToList();

        private object _amazonUser;

        public object AmazonUserForBinding
        {
            get => _amazonUser;
            set => SetField(ref _amazonUser, value);
        }

        private string _searchText;

        public string SearchText
        {
            get => _searchText;
            set => SetField(ref _searchText, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }

        /// <summary>Clears the criteria (the filter bar's clear button): every order again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AmazonUserForBinding = null;
                SearchText = null;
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
