using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe
{
    /// <summary>
    /// The criteria of an Amazon order's positions in the orders list: the chosen order (0: none) and the order of the rows.
    /// </summary>
    public class AmazonBestellungPosFilter : FilterBase
    {
        private int _amazonBestellung;

        public int AmazonBestellung
        {
            get => _amazonBestellung;
            set => SetField(ref _amazonBestellung, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }
    }
}
