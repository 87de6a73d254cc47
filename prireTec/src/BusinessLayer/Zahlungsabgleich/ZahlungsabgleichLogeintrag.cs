using System;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// An entry of a payment matching log session (dbo.tZahlungsabgleichLogeintrag) as the log viewer lists it.
    /// </summary>
    public class ZahlungsabgleichLogeintrag
    {
        public int Id { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Zeitpunkt { get; set; }

        public LogeintragSchweregrad Schweregrad { get; set; }

        public string Meldung { get; set; }
    }
}
