/*
 * Tells the stock-reduction screen which step comes next and carries the chosen storage place.
 */
namespace drariLin.Model
{
    public class MinusbuchungViewModel
    {
        public enum Step
        {
            Lagerplatz,
            Artikel
        };
        public Step eNextStep { get; private set; }

        public string cArtNr { get; private set; }
        public int kArtikel { get; private set; }
        public string cCharge { get; private set; }
        public string cMHD { get; private set; }
        public decimal fMenge { get; private set; }
        public string cLagerplatz { get; private set; }
        public int kWarenLagerPlatz { get; set; }
        /// <summary>
        /// Going back to the place step resets the entered values to empty strings and zeros. It
        /// keeps kWarenLagerPlatz, which only setStepArtikel overwrites.
        /// </summary>
        public void setStepLagerplatz()
        {
            eNextStep = Step.Lagerplatz;

            this.cArtNr = "";
            this.kArtikel = 0;
            this.fMenge = 0;
            this.cCharge = "";
            this.cMHD = "";
            this.cLagerplatz = "";
        }

        /// <summary>
        /// Sets only the place; article, batch, best-before and quantity keep whatever values they
        /// had.
        /// </summary>
        public void setStepArtikel(string cLagerplatz, int kWarenLagerPlatz)
        {
            this.kWarenLagerPlatz = kWarenLagerPlatz;
            eNextStep = Step.Artikel;
            this.cLagerplatz = cLagerplatz;
        }
    }
}
