using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe
{
    /// <summary>
    /// The criteria of the Amazon multi-channel fulfilment orders: the Amazon account of the order's warehouse (none chosen:
    /// all), the order's state (0: all), a search for an order or delivery note number or the recipient's name, and the
    /// order of the rows.
    /// </summary>
    public class AmazonFulfillmentAuftragsFilter : FilterBase, IFilterSupportsSorting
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

        private int _fulfillmentStatus;

        /// <summary>The state of the orders shown (tFulfillmentAuftrag.nStatus); 0: every state.</summary>
        public int FulfillmentStatus
        {
            get => _fulfillmentStatus;
            set => SetField(ref _fulfillmentStatus, value);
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

        /// <summary>Clears the criteria (the filter bar's clear button): every fulfilment order again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AmazonUserForBinding = null;
                FulfillmentStatus = 0;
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
