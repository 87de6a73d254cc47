using System.Windows.Forms;

namespace prireTec.classes
{
    /// <summary>
    /// Ein Fenster, das eine laufende Arbeit anzeigt (Laufband), bis <see cref="close"/> gerufen wird.
    /// </summary>
    public static class cylatroProgressbar
    {
        private static Form oFenster;

        public static void show(string cTitel, string cText, bool bLaufband)
        {
            close();
            oFenster = new Form { Text = cTitel, Width = 420, Height = 110, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, ControlBox = false, TopMost = true };
            oFenster.Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Style = bLaufband ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks });
            oFenster.Controls.Add(new Label { Dock = DockStyle.Fill, Text = cText });
            oFenster.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Zeigt das Laufband. Dieses Fenster bietet keinen Abbruch an und erscheint sofort, auch wenn
        /// <paramref name="hasAborted"/> einen Abbruch erlaubt und <paramref name="showImmediately"/> es erst später zeigen möchte.
        /// </summary>
        public static void show(string cTitel, string cText, bool hasAborted, bool showImmediately)
        {
            show(cTitel, cText, true);
        }

        /// <summary>
        /// Zeigt den Fortschritt (<paramref name="nProzent"/> von 100) mit dem Text im offenen Fenster, mit
        /// <paramref name="cTitel"/> auch dessen Titel; ohne offenes Fenster öffnet es eins.
        /// </summary>
        public static void tellProgress(int nProzent, string cText, string cTitel = null)
        {
            if (oFenster == null || oFenster.IsDisposed)
                show(cTitel ?? "", cText, false);
            if (cTitel != null)
                oFenster.Text = cTitel;
            foreach (Control oControl in oFenster.Controls)
            {
                if (oControl is ProgressBar oBalken)
                    oBalken.Value = System.Math.Max(oBalken.Minimum, System.Math.Min(oBalken.Maximum, nProzent));
                else if (oControl is Label oText)
                    oText.Text = cText;
            }
            Application.DoEvents();
        }

        /// <summary>Ob das Fenster offen ist.</summary>
        public static bool ProgressRunning => oFenster != null && !oFenster.IsDisposed;

        public static void close()
        {
            oFenster?.Close();
            oFenster = null;
        }
    }
}
