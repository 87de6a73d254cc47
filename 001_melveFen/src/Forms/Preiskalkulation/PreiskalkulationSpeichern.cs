// Stand-in: the dialog that saves the price modifiers and choices under a name (tPreiskalkulation); the first commit does not hold this screen.
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Preiskalkulation
{
    public class PreiskalkulationSpeichern : Form
    {
        public int nPreisBis10;
        public int nPreisBis100;
        public int nPreisBis1000;
        public int nPreisBis10000;
        public bool bSonderpreis;
        public DateTime dSonderpreis;
        public bool bSonderpreisBis;
        public DateTime dSonderpreisBis;
        public bool bSonderpreisLager;
        public int nSonderpreisLager;
        public bool bSonderpreisDelete;
        public bool bSonderpreisDeaktivate;
        public string cSonderpreisKundengruppe;
        public string cSonderpreisPlattform;
        public int nPreisAlt;
        public int nPreisAltKundengruppe;
        public int nPreisAltMarktplatz;
        public int nPreisNeu;
        public int nPreisNeuKundengruppe;
        public int nPreisNeuMarktplatz;

        public PreiskalkulationSpeichern(ListView lvModifikatoren)
        {
            Text = nameof(PreiskalkulationSpeichern);
        }
    }
}
