using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// The VCS bookings list's criteria: the Amazon account (none chosen: all), a search for an Amazon order number or
    /// document number (the filter bar's search box), and the order of the rows.
    /// </summary>
    public class VcsBuchungsdatenFilter : FilterBase, IFilterSupportsSorting
    {
        private readonly IDatabaseConnection _connection;

        public VcsBuchungsdatenFilter(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        private List<string> _amazonUsers;

        /// <summary>The names of the Amazon accounts, to choose from; read when the filter bar first asks.</summary>
        public List<string> AmazonUsers => _amazonUsers ??= _connection.Query<string>("SELECT pf_user.cName FROM dbo.pf_user ORDER BY pf_user.cName")
            .Where(name => !string.IsNullOrEmpty(name)).ToList();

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

        /// <summary>Clears the criteria: all documents again.</summary>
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
