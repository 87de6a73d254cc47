using System.Collections.Generic;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// The criteria of the log viewer's Connector entries.
    /// </summary>
    public class ConnectorLogeintragFilter : SyncLogeintragFilter
    {
        public ConnectorLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten)
        {
        }
    }
}
