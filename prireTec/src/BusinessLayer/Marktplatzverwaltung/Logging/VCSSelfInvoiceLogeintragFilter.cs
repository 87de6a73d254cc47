using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.Logging
{
    /// <summary>
    /// The criteria of the marketplace log viewer's VCS self-invoice entries: the session chosen in the tree (none: all
    /// sessions), a text in the message, the Amazon account (<see cref="FilterKonto.Id"/> is its kUser) and the least
    /// severity shown.
    /// </summary>
    public class VCSSelfInvoiceLogeintragFilter : FilterBase
    {
        private Logsitzung _sitzung;
        private string _nachricht;
        private FilterKonto _konto = FilterKonto.None;
        private LogeintragSchweregrad _schweregrad = LogeintragSchweregrad.Verbose;

        public VCSSelfInvoiceLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
        {
            AlleKonten = alleKonten.ToList();
        }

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

        /// <summary>Clears the criteria of the filter boxes; the chosen session stays.</summary>
        public void Reset()
        {
            Nachricht = null;
            Konto = FilterKonto.None;
            Schweregrad = LogeintragSchweregrad.Verbose;
        }
    }
}
