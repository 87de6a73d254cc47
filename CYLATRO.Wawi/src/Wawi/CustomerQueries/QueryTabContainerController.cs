// Stand-in for the query tab (user-defined queries of a list), whose query engine is in no file of this build.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.CustomerQueries.Contracts;

namespace CYLATRO.Wawi.CustomerQueries
{
    /// <summary>
    /// Stand-in: keeps the context and the keys of the selected rows; it runs no query. It is its own content view model.
    /// </summary>
    public class QueryTabContainerController : IQueryTabContainerController
    {
        public CustomerQueryContext Kontext { get; private set; }

        public IReadOnlyList<int> Keys { get; private set; } = new int[0];

        // Stand-in: the tab's content is this controller, which shows its context and the selected keys.
        public object ContentViewModel { get; private set; }

        // Stand-in: the context selects no queries.
        public void SetKontext(CustomerQueryContext kontext)
        {
            Kontext = kontext;
        }

        // Stand-in: loads no queries.
        public void Initialize()
        {
            ContentViewModel = this;
        }

        // Stand-in: keeps the key; no query runs.
        public Task RefreshGridAsync(int key)
        {
            return RefreshGridAsync(new[] { key });
        }

        // Stand-in: keeps the keys; no query runs.
        public Task RefreshGridAsync(IEnumerable<int> keys, CancellationToken cancellationToken = default)
        {
            Keys = keys.ToArray();
            return Task.CompletedTask;
        }

        // Stand-in: forgets the keys.
        public void ClearGrid()
        {
            Keys = new int[0];
        }

        // Stand-in: holds nothing to release.
        public void Close()
        {
            ContentViewModel = null;
        }

        public override string ToString()
        {
            return Kontext + ": " + string.Join(", ", Keys);
        }
    }
}
