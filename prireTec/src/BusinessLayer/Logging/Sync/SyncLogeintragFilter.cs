using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// The criteria of a sync log viewer's entries: the session chosen in the tree (none: all sessions), a text in the
    /// message, the shop and the least severity shown.
    /// </summary>
    public abstract class SyncLogeintragFilter : LogeintragFilter<FilterKonto>
    {
        /// <param name="alleKonten">The shops of the session kind to choose from.</param>
        protected SyncLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten, FilterKonto.None, LogeintragSchweregrad.Info)
        {
        }

        /// <summary>Reports the criteria as changed without changing one: the entries are read again.</summary>
        public void Refresh() => OnPropertyChanged(string.Empty);
    }
}
