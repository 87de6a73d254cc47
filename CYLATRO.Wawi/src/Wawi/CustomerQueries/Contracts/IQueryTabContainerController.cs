using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Shared;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace CYLATRO.Wawi.CustomerQueries.Contracts
{
    /// <summary>
    /// The query tab of a list: its <see cref="IContentController.ContentViewModel" /> shows the user-defined queries of its
    /// context for the rows selected in the list. The list sets the context before <c>Initialize</c> and closes it with its handle.
    /// </summary>
    public interface IQueryTabContainerController : IContentController, ICloseAware
    {
        void SetKontext(CustomerQueryContext kontext);

        /// <summary>
        /// Shows the queries for the selected row.
        /// </summary>
        Task RefreshGridAsync(int key);

        /// <summary>
        /// Shows the queries for the selected rows.
        /// </summary>
        Task RefreshGridAsync(IEnumerable<int> keys, CancellationToken cancellationToken = default);

        /// <summary>
        /// Nothing is selected: the tab shows no rows.
        /// </summary>
        void ClearGrid();
    }
}
