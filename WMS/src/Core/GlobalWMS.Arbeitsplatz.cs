using prireTec.classes.solsaTec;
using WMS.Core.Hilfsklassen;

namespace WMS.Core
{
    public partial class GlobalWMS
    {
        /// <summary>
        /// The settings of this workstation (printers, shortcuts, receiving and returns bins);
        /// created by the main window once the login has chosen the client company.
        /// </summary>
        public ArbeitsplatzInfos ArbeitsplatzInfos { get; set; }

        /// <summary>
        /// The bin that returns are booked to (set with the workstation's settings).
        /// </summary>
        public int RetourenPlatz { get; set; }

        /// <summary>
        /// The bin that goods-in books to; kWarenLagerPlatz 0 while none is chosen.
        /// </summary>
        public cylatroWarenlagerplatz WarenlagerPlatz_WE { get; set; } = new cylatroWarenlagerplatz();

        /// <summary>
        /// Takes the workstation's own goods-in bin (ArbeitsplatzInfos.LocalWePlatz; none when it is 0)
        /// as the bin that goods-in books to.
        /// </summary>
        public void checkWEPlatz()
        {
            WarenlagerPlatz_WE = ArbeitsplatzInfos.oLokalWePlatz;
        }
    }
}
