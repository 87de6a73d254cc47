using cyteVo;
using melveFen.Classes.License;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using static melveFen.Classes.License.Config;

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

        /// <summary>
        /// The text with this number for the mobile client. The texts under these numbers are not
        /// in the first commit, so the number stands in their place.
        /// </summary>
        public string getText(int nText)
        {
            return "#" + nText;
        }

        /// <summary>
        /// Whether the user logged in to the tray program holds the right.
        /// </summary>
        public bool checkRecht(BenutzerRecht eRecht)
        {
            return Rechte.Instance.CheckRecht(eRecht);
        }

        /// <summary>
        /// Whether the user holds the right (one of his rights groups holds it active in tRechte).
        /// </summary>
        public bool checkRecht(cylatroBenutzer oBenutzer, BenutzerRecht eRecht)
        {
            return DB.getScalar("SELECT COUNT(*) FROM dbo.tRechte r JOIN dbo.tRechtBenutzerGruppenZuordnung z ON z.kRechtBenutzerGruppe = r.kRechtBenutzerGruppe "
                + "WHERE z.kBenutzer = @kBenutzer AND r.kRecht = @kRecht AND r.nAktiv = 1",
                new pelriTix("@kBenutzer", oBenutzer.kBenutzer), new pelriTix("@kRecht", (int)eRecht)) != "0";
        }

        /// <summary>
        /// Whether the licence server grants the application.
        /// </summary>
        public bool checkLicence(Applications eApplication)
        {
            return Handler.HasLicense(eApplication);
        }

        /// <summary>
        /// How many sessions the licence grants the application. The licence service answers only
        /// valid or not, so a valid licence counts as one seat, as 001's LicenseService counts a
        /// valid licence without a number.
        /// </summary>
        public int checkLicenceAnzahl(Applications eApplication)
        {
            return Handler.HasLicense(eApplication) ? 1 : 0;
        }

        /// <summary>
        /// Whether the mobile session is still registered as active for the application (see
        /// Benutzer.keepAlive); the session ID is unique, so the ID of this program run is not
        /// needed to find it.
        /// </summary>
        public bool istSessionAktiv(string cUniqueId, Applikation eApplikation, string cSessionId)
        {
            return DB.getScalar("SELECT COUNT(*) FROM tBenutzerAktiv WHERE cSessionId = @cSessionId AND nApplikation = @nApplikation",
                new pelriTix("@cSessionId", cSessionId), new pelriTix("@nApplikation", (int)eApplikation)) != "0";
        }

        /// <summary>
        /// Logs the mobile session off, so it no longer holds a licence.
        /// </summary>
        public void abmelden(string cUniqueId, Applikation eApplikation, string cSessionId)
        {
            DB.executeCommandSQL("DELETE FROM tBenutzerAktiv WHERE cSessionId = @cSessionId AND nApplikation = @nApplikation",
                new pelriTix("@cSessionId", cSessionId), new pelriTix("@nApplikation", (int)eApplikation));
        }
    }
}
