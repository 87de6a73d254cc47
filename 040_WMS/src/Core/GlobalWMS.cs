using prireTec.classes.solsaTec;
using cyteVo;

namespace WMS.Core
{
    /// <summary>
    /// The state of the running WMS that all views share: the running application, the
    /// warehouse worked in and the pick list handed over at the start.
    /// </summary>
    public class GlobalWMS
    {
        private static GlobalWMS _instance;

        /// <summary>
        /// The pick list given on the command line (0: none), until the packing view takes it.
        /// </summary>
        private int _nPicklistePacktisch;

        public static GlobalWMS Instance
        {
            get { return _instance ?? (_instance = new GlobalWMS()); }
        }

        /// <summary>
        /// The application WMS.exe runs as; the login takes its licence and warehouses from it.
        /// </summary>
        public Applikation AktivApplication { get; set; } = Applikation.WMS;

        /// <summary>
        /// The warehouse worked in, loaded by <see cref="LoadWarenlager"/>.
        /// </summary>
        public cylatroWarenlager cylatroWarenlager { get; private set; }

        /// <summary>
        /// Loads the warehouse with the key from the database.
        /// </summary>
        public void LoadWarenlager(int kWarenlager)
        {
            var oWarenlager = new cylatroWarenlager();
            oWarenlager.fillFromDB(kWarenlager);
            cylatroWarenlager = oWarenlager;
        }

        public void setPicklistePacktisch(int kPickliste)
        {
            _nPicklistePacktisch = kPickliste;
        }

        /// <summary>
        /// The pick list handed over at the start; it is given out once.
        /// </summary>
        public int getAndClearPicklistePacktisch()
        {
            var kPickliste = _nPicklistePacktisch;
            _nPicklistePacktisch = 0;
            return kPickliste;
        }
    }
}
