using System.Collections.Generic;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// The criteria of the log viewer's Pos entries.
    /// </summary>
    public class PosLogeintragFilter : SyncLogeintragFilter
    {
        public PosLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten)
        {
        }
    }
}
