using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Ein Fortschrittsfenster für lange Arbeiten.
    /// </summary>
    public static class cylatroMessageBoxManager
    {
        private static Form oFenster;
        private static ProgressBar oFortschritt;

        public static void ShowMessageBox()
        {
            if (oFenster != null)
                return;
            oFortschritt = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Blocks };
            oFenster = new Form { Width = 400, Height = 90, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, ControlBox = false };
            oFenster.Controls.Add(oFortschritt);
            oFenster.Show();
        }

        public static void InitializeMessageBox(string cText, string cName, int nMaximum, cylatroMessageBox_AltVonDirk.cylatroMessageBoxMode eMode, cylatroMessageBox_AltVonDirk.cylatroProgressBarMode eBarMode, bool bAbbrechbar)
        {
            if (oFenster == null)
                return;
            oFenster.Text = cText;
            oFortschritt.Maximum = nMaximum;
            oFortschritt.Value = 0;
        }

        public static void TellProgress()
        {
            if (oFortschritt != null && oFortschritt.Value < oFortschritt.Maximum)
            {
                oFortschritt.Value++;
                Application.DoEvents();
            }
        }

        public static void StopMessageBox()
        {
            oFenster?.Close();
            oFenster = null;
            oFortschritt = null;
        }
    }
}
