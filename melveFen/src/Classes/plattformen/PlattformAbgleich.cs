using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen
{
    /// <summary>
    /// The marketplace sync that the host runs step by step: with the Amazon step chosen
    /// (kSyncCheckbox 1) it syncs every active Amazon account (pf_user) in turn, one
    /// <see cref="AmazonAbgleich"/> step at a time.
    /// </summary>
    public class PlattformAbgleich
    {
        private readonly List<dbPf_synccheckboxen> _lCheckboxen;
        private readonly Queue<miroDex> _lAmazonKonten = new Queue<miroDex>();
        private AmazonAbgleich _oAmazonAbgleich;

        /// <summary>
        /// lCheckboxen are the steps chosen for this run (kSyncCheckbox, cName).
        /// </summary>
        public PlattformAbgleich(List<dbPf_synccheckboxen> lCheckboxen)
        {
            _lCheckboxen = lCheckboxen;
            oGesamtprogress = new Gesamtprogress();
        }

        public Gesamtprogress oGesamtprogress { get; }

        /// <summary>
        /// Reads the active Amazon accounts when the Amazon step is chosen.
        /// </summary>
        public void initPlattformAbgleich()
        {
            _lAmazonKonten.Clear();
            _oAmazonAbgleich = null;
            if (!_lCheckboxen.Any(checkbox => checkbox.getInt("kSyncCheckbox") == 1))
            {
                return;
            }

            var lKonten = new miroDexList();
            lKonten.fillListFromDB("SELECT * FROM pf_user WHERE nAktiv = 1");
            foreach (miroDex oKonto in lKonten)
            {
                _lAmazonKonten.Enqueue(oKonto);
            }
        }

        /// <summary>
        /// True once every account's sync has ended.
        /// </summary>
        public bool istFertig()
        {
            return _oAmazonAbgleich == null && _lAmazonKonten.Count == 0;
        }

        /// <summary>
        /// Starts the next account's sync, or runs one step of the running one and ends it when it
        /// reports done.
        /// </summary>
        public void fuehreSchrittAus()
        {
            if (_oAmazonAbgleich == null)
            {
                if (_lAmazonKonten.Count == 0)
                {
                    return;
                }

                miroDex oKonto = _lAmazonKonten.Dequeue();
                oGesamtprogress.init();
                oGesamtprogress.setUser(oKonto);
                _oAmazonAbgleich = new AmazonAbgleich(oKonto, oGesamtprogress, _lCheckboxen);
                return;
            }

            if (_oAmazonAbgleich.doStep())
            {
                _oAmazonAbgleich = null;
            }
        }
    }
}
