using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe
{
    /// <summary>
    /// The criteria of the Amazon orders to update: the Amazon account (none chosen: all), a search for an order number,
    /// buyer or recipient (<see cref="BestellNrEtc"/>, as the list's filter bar names it), and the order of the rows.
    /// </summary>
    public class AmazonAbgleichBestellungFilter : FilterBase, IFilterSupportsSorting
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

        private string _bestellNrEtc;

        public string BestellNrEtc
        {
            get => _bestellNrEtc;
            set => SetField(ref _bestellNrEtc, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }

        /// <summary>Clears the criteria (the filter bar's clear button): every order to update again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AmazonUserForBinding = null;
                BestellNrEtc = null;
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
