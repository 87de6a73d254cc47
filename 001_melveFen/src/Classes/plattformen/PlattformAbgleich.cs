// Stand-in: the marketplace sync, which runs its steps as calls against the Amazon and eBay APIs; the first commit does not hold it and the APIs cannot be had here.
using System.Collections.Generic;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen
{
    public class PlattformAbgleich
    {
        private readonly List<dbPf_synccheckboxen> _lCheckboxen;

        /// <summary>
        /// lCheckboxen are the steps chosen for this run (kSyncCheckbox, cName).
        /// </summary>
        public PlattformAbgleich(List<dbPf_synccheckboxen> lCheckboxen)
        {
            _lCheckboxen = lCheckboxen;
            oGesamtprogress = new Gesamtprogress();
        }

        public Gesamtprogress oGesamtprogress { get; }

        public void initPlattformAbgleich()
        {
        }

        /// <summary>
        /// True: there is no step to run.
        /// </summary>
        public bool istFertig()
        {
            return true;
        }

        public void fuehreSchrittAus()
        {
        }
    }
}
