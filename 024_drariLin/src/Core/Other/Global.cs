using prireTec.classes.solsaTec;

namespace drariLin.Core.Other
{
    /// <summary>
    /// What every controller shares while the tray program runs: one instance for the whole
    /// process.
    /// </summary>
    public class Global
    {
        private static Global instance;

        public static Global Instance
        {
            get { return instance ?? (instance = new Global()); }
        }

        /// <summary>
        /// kWarenLager of the warehouse the tray program was logged in to; every request works in it.
        /// </summary>
        public int WarenLager { get; set; }

        /// <summary>
        /// The warehouse the tray program was logged in to.
        /// </summary>
        public cylatroWarenlager cylatroWarenlager { get; set; }
    }
}
