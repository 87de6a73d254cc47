// Stand-in: the dialog listing the active users when every licensed seat is taken; the first commit does not hold this screen.
using System.Windows;
using System.Windows.Controls;
using prireTec.classes.solsaTec;
using cyteVo;

namespace WMS.Controls
{
    /// <summary>
    /// Shows how many users are active against the licensed seats; it allows no further login
    /// (<see cref="bEinloggenErlaubt"/> stays false).
    /// </summary>
    public class cylatroAktivBenutzer : Window
    {
        public cylatroAktivBenutzer(cylatroBenutzeraktivList lBenutzerAktiv, int kMandant, int nAnzahlLizenzen, Applikation eApplikation)
        {
            Title = "cylatroAktivBenutzer";
            SizeToContent = SizeToContent.WidthAndHeight;
            Content = new TextBlock
            {
                Margin = new Thickness(20),
                Text = string.Format("{0}: {1} aktive Benutzer, {2} Lizenzen (Mandant {3}).", eApplikation, lBenutzerAktiv.Count, nAnzahlLizenzen, kMandant)
            };
        }

        public bool bEinloggenErlaubt { get; private set; }
    }
}
