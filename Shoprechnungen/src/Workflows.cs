using System.Data.SqlClient;
using System.Windows.Forms;

namespace Shoprechnungen
{
    /// <summary>
    /// Legt in der Datenbank des Mandanten einen Workflow an, dessen Aktion dieses Programm mit genau sieben
    /// Parametern aufruft: "p=Dokument-Nr.;p=Shop;p=Mandant;p=Vorlage;p=Profil;p=User;p=Passwort;" (siehe Main.execute).
    /// </summary>
    public class Workflows
    {
        /// <summary>
        /// Platzhalter, den der Workflow beim Aufruf durch die Nummer des Dokuments ersetzt.
        /// </summary>
        public const string DOKUMENTNR_PLATZHALTER = "{Dokumentnummer}";

        private dbcore Datenbank { get; set; }
        private dblogin Login { get; set; }
        private string Profilname { get; set; }
        private string Mandant { get; set; }
        private string Shop { get; set; }
        private string VorlagenSet { get; set; }
        private string User { get; set; }
        private string Key { get; set; }

        public Workflows(dbcore Datenbank)
        {
            this.Datenbank = Datenbank;
        }

        public void SetzeLogin(dblogin login) { Login = login; }
        public void SetzeProfilname(string cName) { Profilname = cName; }
        public void SetzeMandant(string cMandant) { Mandant = cMandant; }
        public void SetzeShop(string cShop) { Shop = cShop; }
        public void SetzeVorlagenSet(string cVorlagenSet) { VorlagenSet = cVorlagenSet; }
        public void SetzeUser(string cUser) { User = cUser; }

        /// <summary>
        /// Das verschlüsselte Passwort des Logins
        /// </summary>
        public void SetzeKey(string cKey) { Key = cKey; }

        /// <summary>
        /// Die Parameter des Programmaufrufs, in der Reihenfolge, die Main.execute erwartet
        /// </summary>
        public string HoleParameter()
        {
            return "p=" + DOKUMENTNR_PLATZHALTER + ";p=" + Shop + ";p=" + Mandant + ";p=" + VorlagenSet + ";p=" + Profilname + ";p=" + User + ";p=" + Key + ";";
        }

        public void Erstelle(dbprofile profil)
        {
            if (profil == null || Datenbank == null || Login == null) { return; }

            Datenbank.Abfrage("use " + dbcore.DatenbankName(Mandant) + " INSERT INTO tWorkflow (cName) VALUES (@cName);"
                + " INSERT INTO tWorkflowAktion (kWorkflow, cProgramm, cParameter) OUTPUT CAST(inserted.kWorkflow AS int) VALUES (SCOPE_IDENTITY(), @cProgramm, @cParameter);",
                Mandant, Login,
                new SqlParameter("@cName", Profilname ?? profil.cName),
                new SqlParameter("@cProgramm", Application.ExecutablePath),
                new SqlParameter("@cParameter", HoleParameter()));
        }
    }
}
