/*
 * Signals a failure while signing the named file and keeps the underlying exception as its inner
 * exception.
 */
using System;

namespace melveFen.Classes.Ausgabe.Mailen.Signatur
{
    internal class SignaturException : Exception
    {
        public SignaturException(string cFileName, Exception innerException)
            : base(string.Format("Fehler beim Signieren von {0}", cFileName), innerException)
        {
        }
    }
}
