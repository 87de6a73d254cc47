using System;
using System.IO;

namespace lormeDor.Exceptions
{
    /// <summary>
    /// Eine Datei konnte nicht gelesen oder geschrieben werden: der Benutzer erfährt, welcher Fehler es war.
    /// </summary>
    [Serializable]
    public class cylatroFileIOException : cylatroSolvableException
    {
        public cylatroFileIOException(IOException oInnerException)
            : base("Dateifehler", "Die Datei konnte nicht gelesen oder geschrieben werden: " + oInnerException.Message
                + " Bitte prüfen Sie, ob der Pfad stimmt und die Datei nicht von einem anderen Programm geöffnet ist.", oInnerException)
        {
        }
    }
}
