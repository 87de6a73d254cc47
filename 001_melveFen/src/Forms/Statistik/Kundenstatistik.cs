// Stand-in: the statistics of one customer; the first commit does not hold this screen.

namespace melveFen.Forms.Statistik
{
    public class Kundenstatistik : System.Windows.Forms.Form
    {
        public Kundenstatistik(int kKunde)
        {
            Text = nameof(Kundenstatistik);
        }
    }
}
