using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The criteria of the log viewer's payment matching entries: the session chosen in the tree (none: all sessions), a
    /// text in the message, the account and the least severity shown.
    /// </summary>
    public class ZahlungsabgleichLogeintragFilter : LogeintragFilter<FilterKonto>
    {
        public ZahlungsabgleichLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten, FilterKonto.None, LogeintragSchweregrad.Info)
        {
        }
    }
}
