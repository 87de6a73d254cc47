using System;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Logging
{
    /// <summary>
    /// An entry of a log session as a log viewer lists it.
    /// </summary>
    public abstract class Logeintrag
    {
        public int Id { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Zeitpunkt { get; set; }

        public LogeintragSchweregrad Schweregrad { get; set; }

        public string Meldung { get; set; }
    }
}
