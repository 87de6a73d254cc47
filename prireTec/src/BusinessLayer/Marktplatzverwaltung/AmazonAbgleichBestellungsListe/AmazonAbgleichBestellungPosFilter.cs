using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe
{
    /// <summary>
    /// The criteria of an Amazon order to update's positions: the chosen order (0: none) and the order of the rows.
    /// </summary>
    public class AmazonAbgleichBestellungPosFilter : FilterBase
    {
        private int _amazonAbgleichBestellung;

        public int AmazonAbgleichBestellung
        {
            get => _amazonAbgleichBestellung;
            set => SetField(ref _amazonAbgleichBestellung, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }
    }
}
