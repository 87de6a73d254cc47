using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// The criteria of the VCS Lite document's positions list: the document chosen in the bookings list (its identifier
    /// and account) and the order of the rows.
    /// </summary>
    public class VcsLiteBuchungsdatenPositionenFilter : FilterBase, IFilterSupportsSorting
    {
        private string _identifier;

        public string Identifier
        {
            get => _identifier;
            set => SetField(ref _identifier, value);
        }

        private int _userId;

        public int UserId
        {
            get => _userId;
            set => SetField(ref _userId, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }
    }
}
