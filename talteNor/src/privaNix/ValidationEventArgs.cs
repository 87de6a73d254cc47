using System;

namespace privaNix
{
    /// <summary>
    /// Ergebnis einer Prüfung: gültig oder die Fehlermeldung.
    /// </summary>
    public class ValidationEventArgs : EventArgs
    {
        public ValidationEventArgs(bool bValid, string cError)
        {
            Valid = bValid;
            Error = cError;
        }

        public bool Valid { get; }

        public string Error { get; }
    }
}
