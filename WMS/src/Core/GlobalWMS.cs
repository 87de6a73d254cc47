using System;
using System.Data.SqlTypes;
using melveFen.Classes.License;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using static melveFen.Classes.License.Config;

namespace WMS.Core
{
    /// <summary>
    /// The state of the running WMS that all views share: the running application, the
    /// warehouse worked in and the pick list handed over at the start.
    /// </summary>
    public partial class GlobalWMS
    {
        private static GlobalWMS _instance;

        /// <summary>
        /// The pick list or return given at the start (0: none), until a view takes it.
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

        /// <summary>
        /// The message text with this number (the WMS and the mobile client share the numbers).
        /// The texts are not in the first commit, so the number stands in their place, as in 024's
        /// Global.getText.
        /// </summary>
        public string getFehlertext(int nFehlertext)
        {
            return "#" + nFehlertext;
        }

        /// <summary>
        /// Whether the text is a date that a SQL Server datetime column can hold (from 1753 on).
        /// </summary>
        public bool IsValidSqlDatetime(string cDatum)
        {
            DateTime dDatum;
            return DateTime.TryParse(cDatum?.Trim(), out dDatum)
                   && dDatum >= SqlDateTime.MinValue.Value && dDatum <= SqlDateTime.MaxValue.Value;
        }

        /// <summary>
        /// 1: an input field opens the on-screen keyboard when it gets the focus.
        /// </summary>
        public int nKeyboard { get; set; }

        /// <summary>
        /// Tolerance when quantities (double) are compared for equality.
        /// </summary>
        public double EPSILON
        {
            get { return 0.0001; }
        }

        /// <summary>
        /// Whether the licence server grants the application or module.
        /// </summary>
        public bool checkLicence(Applications eApplication)
        {
            return Handler.HasLicense(eApplication);
        }

        /// <summary>
        /// Whether boxes (load carriers) of the warehouse still hold stock; their views stay open
        /// so the stock can be taken out.
        /// </summary>
        public bool BoxenMitBestandImLager
        {
            get
            {
                return DB.getScalar(@"SELECT COUNT(*)
                                       FROM tLHM
                                       JOIN tWarenLagerEingang ON tWarenLagerEingang.kLHM = tLHM.kLHM
                                       WHERE tLHM.kWarenlager = @kWarenlager
                                       AND tWarenLagerEingang.fAnzahlAktuell > 0",
                    new pelriTix("@kWarenlager", cylatroWarenlager.kWarenLager)) != "0";
            }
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
            return GetAndClearStartkontext();
        }

        /// <summary>
        /// Whether the start handed over a pick list (packing station) or a return (returns)
        /// that a view has not taken yet.
        /// </summary>
        public bool HasStartkontext()
        {
            return _nPicklistePacktisch > 0;
        }

        /// <summary>
        /// The key handed over at the start (pick list or return); it is given out once.
        /// </summary>
        public int GetAndClearStartkontext()
        {
            var kKontext = _nPicklistePacktisch;
            _nPicklistePacktisch = 0;
            return kKontext;
        }
    }
}
