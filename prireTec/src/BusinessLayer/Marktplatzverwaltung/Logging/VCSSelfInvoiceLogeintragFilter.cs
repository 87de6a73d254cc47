using System.Collections.Generic;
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
    public class VCSSelfInvoiceLogeintragFilter : LogeintragFilter<FilterKonto>
    {
        public VCSSelfInvoiceLogeintragFilter(IEnumerable<FilterKonto> alleKonten)
            : base(alleKonten, FilterKonto.None, LogeintragSchweregrad.Verbose)
        {
        }
    }
}
