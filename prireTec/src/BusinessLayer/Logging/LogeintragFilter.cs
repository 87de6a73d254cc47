using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Logging
{
    /// <summary>
    /// The criteria of a log viewer's entries: the session chosen in the tree (none: all sessions), a text in the message,
    /// the account or shop (<typeparamref name="TKonto"/>) and the least severity shown.
    /// </summary>
    public abstract class LogeintragFilter<TKonto> : FilterBase
        where TKonto : class
    {
        private readonly TKonto _keinKonto;
        private readonly LogeintragSchweregrad _grundschweregrad;
        private Logsitzung _sitzung;
        private string _nachricht;
        private TKonto _konto;
        private LogeintragSchweregrad _schweregrad;

        /// <param name="keinKonto">The choice that restricts to no account.</param>
        /// <param name="grundschweregrad">The least severity shown at first and after <see cref="Reset"/>.</param>
        protected LogeintragFilter(IEnumerable<TKonto> alleKonten, TKonto keinKonto, LogeintragSchweregrad grundschweregrad)
        {
            AlleKonten = alleKonten.ToList();
            _konto = _keinKonto = keinKonto;
            _schweregrad = _grundschweregrad = grundschweregrad;
        }

        public IList<TKonto> AlleKonten { get; }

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

        public TKonto Konto
        {
            get => _konto;
            set => SetField(ref _konto, value ?? _keinKonto);
        }

        public LogeintragSchweregrad Schweregrad
        {
            get => _schweregrad;
            set => SetField(ref _schweregrad, value);
        }

        /// <summary>Clears the criteria of the filter boxes; the chosen session stays.</summary>
        public void Reset()
        {
            Nachricht = null;
            Konto = _keinKonto;
            Schweregrad = _grundschweregrad;
        }
    }
}
