using System.Collections.Generic;

namespace prireTec.BusinessLayer
{
    /// <summary>
    /// A filter that sorts its results by the columns given, in their order.
    /// </summary>
    public interface IFilterSupportsSorting
    {
        IEnumerable<FilterSortInfo> Sorting { get; set; }
    }
}
