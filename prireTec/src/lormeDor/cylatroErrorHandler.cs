using System;
using System.Diagnostics;
using System.Windows.Forms;
using lormeDor.Exceptions;
using lormeDor.Extensions;

namespace lormeDor
{
    /// <summary>
    /// Zeigt dem Benutzer einen Fehler. Jeder Fehler wird zuerst protokolliert (Trace und Fehlerausgabe), auf einer
    /// Oberfläche dann in einem Meldungsfenster angezeigt.
    /// </summary>
    public static class cylatroErrorHandler
    {
        /// <summary>Zeigt einen Fehler; einen vom Benutzer behebbaren mit seinem Titel und seiner Beschreibung.</summary>
        public static void Show(Exception oFehler)
        {
            if (oFehler is cylatroSolvableException oBehebbar)
                Show(oBehebbar.Title, oBehebbar.Description, oFehler);
            else
                Show("Fehler", oFehler.Message, oFehler);
        }

        /// <summary>Zeigt einen Fehler mit eigenem Titel und Text.</summary>
        public static void Show(string cTitel, string cText, Exception oFehler)
        {
            Melde(cTitel, cText, oFehler?.ToDebugString(), MessageBoxIcon.Error);
        }

        /// <summary>Zeigt eine Fehlermeldung ohne Ausnahme, mit einem Hinweis, was zu tun ist.</summary>
        public static void ShowMessage(string cTitel, string cText, string cHinweis = null)
        {
            string cMeldung = string.IsNullOrEmpty(cHinweis) ? cText : cText + Environment.NewLine + Environment.NewLine + cHinweis;
            Melde(cTitel, cMeldung, null, MessageBoxIcon.Warning);
        }

        private static void Melde(string cTitel, string cText, string cDetails, MessageBoxIcon eIcon)
        {
            string cProtokoll = cTitel + ": " + cText + (cDetails == null ? "" : Environment.NewLine + cDetails);
            Trace.WriteLine(cProtokoll);
            Console.Error.WriteLine(cProtokoll);
            if (Environment.UserInteractive)
                MessageBox.Show(cText, cTitel, MessageBoxButtons.OK, eIcon);
        }
    }
}
