/*
 * Exception for a database whose integrity check found errors; it keeps the database name and the
 * error texts, its message lists each text on its own line, and Errors wraps each text in a
 * separate Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.Maintenance.Exceptions
{
    /// <summary>
    /// Die Integritätsprüfung einer Datenbank hat Fehler gefunden.
    /// </summary>
    [Serializable]
    public class DBIntegrityCheckFailedException : Exception
    {
        /// <summary>
        /// aFehler must not be null, because string.Join and Select both read it.
        /// </summary>
        public DBIntegrityCheckFailedException(string cDatenbank, string[] aFehler)
            : base("Die Integritätsprüfung der Datenbank " + cDatenbank + " hat Fehler gefunden:" + Environment.NewLine + string.Join(Environment.NewLine, aFehler))
        {
            Datenbank = cDatenbank;
            Fehler = aFehler;
            // One Exception per text, in the same order as Fehler; an empty array gives an empty
            // list.
            Errors = aFehler.Select(c => new Exception(c)).ToList();
        }

        public string Datenbank { get; }

        public string[] Fehler { get; }

        /// <summary>Die gefundenen Fehler, je einer als Meldung.</summary>
        public IReadOnlyList<Exception> Errors { get; }
    }
}
