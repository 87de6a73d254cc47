/*
 * Read-only view over a stock receipt record that exposes its batch number, best-before text and
 * quantity. InfoViewModel builds one for each receipt on a storage place, and each property reads
 * the wrapped record when accessed.
 */
using prireTec;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class mdeWarenlagereingang
    {
        private cylatroWarenlagereingang _warenlagereingang;

        public mdeWarenlagereingang(cylatroWarenlagereingang warenlagereingang)
        {
            _warenlagereingang = warenlagereingang;
        }

        public string cChargenNr
        {
            get { return _warenlagereingang.cChargenNr; }
        }

        public string cMHD
        {
            get { return _warenlagereingang.cMHD; }
        }

        public double fAnzahl
        {
            get { return _warenlagereingang.fAnzahl; }
        }
    }
}
