using System;

namespace prireTec.Maintenance.Exceptions
{
    /// <summary>
    /// Die Integritätsprüfung einer Datenbank hat Fehler gefunden.
    /// </summary>
    [Serializable]
    public class DBIntegrityCheckFailedException : Exception
    {
        public DBIntegrityCheckFailedException(string cDatenbank, string[] aFehler)
            : base("Die Integritätsprüfung der Datenbank " + cDatenbank + " hat Fehler gefunden:" + Environment.NewLine + string.Join(Environment.NewLine, aFehler))
        {
            Datenbank = cDatenbank;
            Fehler = aFehler;
        }

        public string Datenbank { get; }

        public string[] Fehler { get; }
    }
}
