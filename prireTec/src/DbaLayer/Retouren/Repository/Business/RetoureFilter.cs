using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer;

namespace prireTec.DbaLayer.Retouren.Repository.Business
{
    /// <summary>
    /// The returns list's criteria: the order of the rows, by the columns the list sorts (the column names of
    /// <see cref="Entity.RetoureEntity"/>).
    /// </summary>
    public class RetoureFilter : FilterBase, IFilterSupportsSorting
    {
        private IEnumerable<FilterSortInfo> _sorting = Enumerable.Empty<FilterSortInfo>();

        public IEnumerable<FilterSortInfo> Sorting
        {
            get => _sorting;
            set => SetField(ref _sorting, value);
        }
    }
}
