// Stand-in: the setup of the article, customer and supplier rankings; the first commit does not hold this screen.

namespace melveFen.Forms.Statistik
{
    public class Rankingverwaltung : System.Windows.Forms.Form
    {
        public Rankingverwaltung()
        {
            Text = nameof(Rankingverwaltung);
        }
    }
}
