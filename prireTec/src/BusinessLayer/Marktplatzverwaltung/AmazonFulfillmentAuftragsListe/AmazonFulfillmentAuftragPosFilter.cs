using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe
{
    /// <summary>
    /// The criteria of a fulfilment order's positions: the chosen fulfilment order (0: none) and the order of the rows.
    /// </summary>
    public class AmazonFulfillmentAuftragPosFilter : FilterBase
    {
        private int _amazonFulfillmentAuftrag;

        public int AmazonFulfillmentAuftrag
        {
            get => _amazonFulfillmentAuftrag;
            set => SetField(ref _amazonFulfillmentAuftrag, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }
    }
}
