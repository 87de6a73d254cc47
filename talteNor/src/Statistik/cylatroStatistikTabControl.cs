using privaNix;

namespace talteNor.Statistik
{
    /// <summary>
    /// Reiterleiste der Statistik: die Reiterleiste der Oberfläche, deren Seiten die Filter einer Auswertung tragen.
    /// </summary>
    public class cylatroStatistikTabControl : cylatroTabControl
    {
    }
}
