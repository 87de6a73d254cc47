// Stand-in: the WMS on-screen keyboard; the first commit does not hold this screen.
using System.Windows;

namespace WMS.Functions
{
    public static class cylatroTouchScreenKeyboard
    {
        private static Window oFenster;

        /// <summary>Whether the keyboard opens at the top edge of the screen (else at the bottom).</summary>
        public static bool onTop { get; set; }

        /// <summary>
        /// An input field got the focus: the keyboard window opens (once) at the chosen edge.
        /// </summary>
        public static void OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (oFenster == null || !oFenster.IsVisible)
            {
                oFenster = new Window { Title = "cylatroTouchScreenKeyboard", Height = 200, Topmost = true, ShowActivated = false };
                oFenster.Top = onTop ? 0 : SystemParameters.WorkArea.Bottom - oFenster.Height;
                oFenster.Show();
            }
        }
    }
}
