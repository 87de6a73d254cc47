using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe
{
    /// <summary>
    /// The criteria of the Amazon multi-channel fulfilment orders: a search for an order or delivery note number or the
    /// recipient's name, and the order of the rows.
    /// </summary>
    public class AmazonFulfillmentAuftragsFilter : FilterBase, IFilterSupportsSorting
    {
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

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
