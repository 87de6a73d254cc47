/*
 * Reads cArtNr and fAnzahlGesammt by key from a cylatroWarenlagereingang. They default to "" and 0
 * when absent.
 */
namespace drariLin.Model
{
    class RollkommBoxeumpackenModel
    {
        public RollkommBoxeumpackenModel(prireTec.classes.solsaTec.cylatroWarenlagereingang warenlagereingang)
        {
            cArtNr = warenlagereingang.GetStringOrDefault("cArtNr", "");
            fAnzahlGesammt = warenlagereingang.GetDoubleOrDefault("fAnzahlGesammt", 0);
        }

        public double fAnzahlGesammt { get; set; }

        public string cArtNr { get; set; }
    }
}
