/*
 * Two integer counts for replenishment, a total and a shortfall count.
 */
namespace drariLin.Model
{
    public class NachschubAnzahlModel
    {
        public int anzahl { get; set; }
        public int anzahlFehlbestand { get; set; }
    }
}
