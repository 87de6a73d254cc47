using System.Collections.Generic;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// The criteria of the log viewer's Dbes entries.
    /// </summary>
    public class DbesLogeintragFilter : SyncLogeintragFilter
    {
        public DbesLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten)
        {
        }
    }
}
