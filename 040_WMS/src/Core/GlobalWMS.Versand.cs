using WMS.Core.Hilfsklassen;

namespace WMS.Core
{
    public partial class GlobalWMS
    {
        /// <summary>
        /// The print service of the workstation; unset while it does not run.
        /// </summary>
        public DruckWorker DruckWorker { get; set; }

        /// <summary>
        /// The shipping-data import service of the workstation; unset while it does not run.
        /// </summary>
        public VersandWorker VersandWorker { get; set; }
    }
}
