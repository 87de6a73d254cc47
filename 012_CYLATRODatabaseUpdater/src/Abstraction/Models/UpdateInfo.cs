using System;
using System.Collections.Generic;

namespace CYLATRO.Database.Update.Abstraction.Models
{
    /// <summary>
    /// Stand und Fehler des Updates eines Mandanten.
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// Der Name der Mandantendatenbank.
        /// </summary>
        public string Mandant { get; set; }

        /// <summary>
        /// Die Fehler, die beim Update des Mandanten aufgetreten sind.
        /// </summary>
        public IList<Exception> Exceptions { get; } = new List<Exception>();
    }
}
