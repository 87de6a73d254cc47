using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten
{
    /// <summary>
    /// The position list's criteria: the settlement whose entries it shows (its settlement id), the settlement list's
    /// searches for an order number and a SKU, and the order of the rows.
    /// </summary>
    public class AmazonAbrechnungsdatenPosFilter : FilterBase, IFilterSupportsSorting
    {
        private string _amazonabrechnungdaten;

        /// <summary>The settlement id of the chosen settlement; empty: none chosen.</summary>
        public string Amazonabrechnungdaten
        {
            get => _amazonabrechnungdaten;
            set => SetField(ref _amazonabrechnungdaten, value);
        }

        private string _orderId;

        public string OrderId
        {
            get => _orderId;
            set => SetField(ref _orderId, value);
        }

        private string _sku;

        public string Sku
        {
            get => _sku;
            set => SetField(ref _sku, value);
        }

        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }
    }
}
