using System.Collections.Generic;
using prireTec.classes.solsaTec;
using WMS.Core.Hilfsklassen;

namespace WMS.Core
{
    public partial class GlobalWMS
    {
        /// <summary>
        /// The print service of the workstation (its settings); the main window creates it after the login.
        /// </summary>
        public DruckWorker DruckWorker { get; set; }

        /// <summary>
        /// The shipping-data import service of the workstation; the main window creates it after the login.
        /// </summary>
        public VersandWorker VersandWorker { get; set; }

        /// <summary>
        /// The delivery notes packed in this session, for reprinting and the shipping log.
        /// </summary>
        public List<VersandSpeicher> VersandSpeicher { get; } = new List<VersandSpeicher>();

        /// <summary>
        /// Keeps the delivery note, in the warehouse worked in, for reprinting.
        /// </summary>
        public void AddToVersandSpeicher(cylatroLieferschein oLieferschein)
        {
            VersandSpeicher.Add(new VersandSpeicher(cylatroWarenlager.kWarenLager, oLieferschein));
        }
    }
}
