using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// The criteria of a sync log viewer's entries: the session chosen in the tree (none: all sessions), a text in the
    /// message, the shop and the least severity shown.
    /// </summary>
    public abstract class SyncLogeintragFilter : FilterBase
    {
        private Logsitzung _sitzung;
        private string _nachricht;
        private FilterKonto _konto = FilterKonto.None;
        private LogeintragSchweregrad _schweregrad = LogeintragSchweregrad.Info;

        protected SyncLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
        {
            AlleKonten = alleKonten.ToList();
        }

        /// <summary>The shops of the session kind to choose from.</summary>
        public IList<FilterKonto> AlleKonten { get; }

        public Logsitzung Sitzung
        {
            get => _sitzung;
            set => SetField(ref _sitzung, value);
        }

        public string Nachricht
        {
            get => _nachricht;
            set => SetField(ref _nachricht, value);
        }

        public FilterKonto Konto
        {
            get => _konto;
            set => SetField(ref _konto, value ?? FilterKonto.None);
        }

        public LogeintragSchweregrad Schweregrad
        {
            get => _schweregrad;
            set => SetField(ref _schweregrad, value);
        }

        /// <summary>Reports the criteria as changed without changing one: the entries are read again.</summary>
        public void Refresh() => OnPropertyChanged(string.Empty);

        /// <summary>Clears the criteria of the filter boxes; the chosen session stays.</summary>
        public void Reset()
        {
            Nachricht = null;
            Konto = FilterKonto.None;
            Schweregrad = LogeintragSchweregrad.Info;
        }
    }
}
