using System;

namespace prireTec.Maintenance.Exceptions
{
    /// <summary>
    /// Ein Befehl an den Datenbankserver (Sicherung, Wiederherstellung) ist fehlgeschlagen.
    /// </summary>
    [Serializable]
    public class DatabaseException : Exception
    {
        public DatabaseException(string cMeldung, Exception oUrsache)
            : base(cMeldung, oUrsache)
        {
        }
    }
}
