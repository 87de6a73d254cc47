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
    }
}
