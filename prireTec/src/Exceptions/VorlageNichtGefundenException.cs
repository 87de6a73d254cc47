using System;

namespace prireTec.Exceptions
{
    /// <summary>
    /// Für einen Druck gibt es keine Vorlage (das Formular des Vorgangs ist nicht eingerichtet).
    /// </summary>
    public class VorlageNichtGefundenException : Exception
    {
        public VorlageNichtGefundenException()
            : base("Es wurde keine Vorlage gefunden.")
        {
        }
    }
}
