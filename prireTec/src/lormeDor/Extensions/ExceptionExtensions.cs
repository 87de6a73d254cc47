using System;
using System.Text;

namespace lormeDor.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>Hängt einen Wert unter dem Namen an den Fehler (<see cref="Exception.Data"/>), für die Fehlermeldung; gibt den Fehler zurück.</summary>
        public static Exception AddDebugInformation(this Exception exception, string cName, object oWert)
        {
            exception.Data[cName] = oWert == null ? null : oWert.ToString();
            return exception;
        }

        /// <summary>
        /// Typ, Meldung und Aufrufliste des Fehlers und jedes inneren Fehlers, für das Protokoll.
        /// </summary>
        public static string ToDebugString(this Exception exception)
        {
            var oText = new StringBuilder();
            for (Exception oFehler = exception; oFehler != null; oFehler = oFehler.InnerException)
            {
                if (oText.Length > 0)
                    oText.AppendLine("--- innerer Fehler ---");
                oText.AppendLine(oFehler.GetType().FullName + ": " + oFehler.Message);
                oText.AppendLine(oFehler.StackTrace);
            }
            return oText.ToString();
        }
    }
}
