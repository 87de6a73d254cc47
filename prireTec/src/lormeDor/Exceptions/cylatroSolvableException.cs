using System;
using CYLATRO.Shared.Exceptions;

namespace lormeDor.Exceptions
{
    /// <summary>
    /// Ein Fehler, den der Benutzer selbst beheben kann: Titel und Beschreibung sagen ihm, was zu tun ist.
    /// </summary>
    [Serializable]
    public class cylatroSolvableException : SolvableException
    {
        public cylatroSolvableException(string cTitel, string cBeschreibung)
            : base(cTitel, cBeschreibung)
        {
        }

        public cylatroSolvableException(string cTitel, string cBeschreibung, Exception oInnerException)
            : base(cTitel, cBeschreibung, oInnerException)
        {
        }
    }
}
