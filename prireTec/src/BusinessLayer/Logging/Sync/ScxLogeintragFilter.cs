using System.Collections.Generic;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// The criteria of the log viewer's Scx entries.
    /// </summary>
    public class ScxLogeintragFilter : SyncLogeintragFilter
    {
        public ScxLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten)
        {
        }
    }
}
