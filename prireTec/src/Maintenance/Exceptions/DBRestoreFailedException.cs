using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.Maintenance.Exceptions
{
    /// <summary>
    /// Die Wiederherstellung einer Datenbank aus einer Sicherung ist fehlgeschlagen; <see cref="Errors"/> hält die Meldungen
    /// des Servers.
    /// </summary>
    [Serializable]
    public class DBRestoreFailedException : Exception
    {
        public DBRestoreFailedException(string cDatenbank, Exception oUrsache)
            : base("Die Datenbank " + cDatenbank + " konnte nicht wiederhergestellt werden.", oUrsache)
        {
            Datenbank = cDatenbank;
            Errors = oUrsache is Microsoft.Data.SqlClient.SqlException oSqlFehler
                ? oSqlFehler.Errors.Cast<Microsoft.Data.SqlClient.SqlError>().Select(e => new Exception(e.Message)).ToList()
                : new List<Exception> { oUrsache };
        }

        public string Datenbank { get; }

        public IReadOnlyList<Exception> Errors { get; }
    }
}
