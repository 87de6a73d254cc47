using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Hinweisfenster der Oberfläche.
    /// </summary>
    public static class cylatroMessageBox
    {
        /// <summary>Zeigt einen Hinweis an den Benutzer.</summary>
        public static DialogResult ShowUserMessageBox(string cText, string cTitel, string cSchluessel)
        {
            return MessageBox.Show(cText, cTitel, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Zeigt einen Fehler mit Titel und Text.</summary>
        public static DialogResult ShowError(string cTitel, string cText)
        {
            return MessageBox.Show(cText, cTitel, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Zeigt einen Fehler mit Titel, Text und einem Hinweis, was zu tun ist.</summary>
        public static DialogResult ShowError(string cTitel, string cText, string cHinweis)
        {
            return MessageBox.Show(cText + System.Environment.NewLine + System.Environment.NewLine + cHinweis, cTitel, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Zeigt, dass dem angemeldeten Benutzer das Recht <paramref name="eRecht"/> fehlt.</summary>
        public static DialogResult ShowError(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht eRecht)
        {
            return MessageBox.Show(eRecht.ToString(), "Keine Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Zeigt eine Meldung mit Titel und den angegebenen Schaltflächen und gibt die gewählte zurück.</summary>
        public static DialogResult Show(string cText, string cTitel, MessageBoxButtons eButtons, MessageBoxIcon eIcon, MessageBoxDefaultButton eDefaultButton)
        {
            return MessageBox.Show(cText, cTitel, eButtons, eIcon, eDefaultButton);
        }

        /// <summary>Zeigt eine Meldung mit den angegebenen Schaltflächen und gibt die gewählte zurück.</summary>
        public static DialogResult Show(string cText, MessageBoxButtons eButtons = MessageBoxButtons.OK, MessageBoxIcon eIcon = MessageBoxIcon.None, MessageBoxDefaultButton eDefaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(cText, Application.ProductName, eButtons, eIcon, eDefaultButton);
        }
    }
}
