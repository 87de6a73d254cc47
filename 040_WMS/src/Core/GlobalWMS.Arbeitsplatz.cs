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
    }
}
