using System;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.Logging
{
    /// <summary>
    /// An entry of a VCS self-invoice log session (dbo.tVcsSelfInvoiceLogeintrag, as the VCS log's SQL target writes it)
    /// as the marketplace log viewer lists it.
    /// </summary>
    public class VCSSelfInvoicelogeintrag
    {
        public int Id { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Zeitpunkt { get; set; }

        public LogeintragSchweregrad Schweregrad { get; set; }

        public string Meldung { get; set; }
    }
}
