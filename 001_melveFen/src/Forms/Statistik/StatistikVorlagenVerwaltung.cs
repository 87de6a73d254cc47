// Stand-in: the dialog that names, files and saves a statistics template; the first commit does not hold this screen.
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik
{
    public class StatistikVorlagenVerwaltung : System.Windows.Forms.Form
    {
        public StatistikVorlagenVerwaltung(cylatroStatistikvorlage oVorlage)
        {
            Text = nameof(StatistikVorlagenVerwaltung);
        }
    }
}
