using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBenutzer.
    /// </summary>
    public partial class cylatroBenutzer : cylatroObject
    {
        public cylatroBenutzer()
            : base("tBenutzer", "kBenutzer")
        {
        }

        /// <summary>Lädt den Benutzer mit dem Schlüssel.</summary>
        public cylatroBenutzer(int kBenutzer)
            : this()
        {
            fillFromDB(kBenutzer);
        }

        /// <summary>Der Schlüssel, unter dem der Benutzer in Listen geführt wird.</summary>
        public int BrowsePK
        {
            get { return kBenutzer; }
        }

        public string cPasswort
        {
            get { return get("cPasswort", true); }
            set { set("cPasswort", value); }
        }

        public string cLogin
        {
            get { return get("cLogin", true); }
            set { set("cLogin", value); }
        }

        /// <summary>
        /// Der Benutzer mit dem Login und dem Passwort, oder null. Gespeichert ist das Passwort als Prüfsumme
        /// (<see cref="lanvaFen.HashFactory.GetHash"/>); die Aufrufer mit schon verschlüsseltem Passwort (Startparameter) vergleichen cPasswort selbst.
        /// </summary>
        public static cylatroBenutzer Login(string cLogin, string cPasswort)
        {
            var oBenutzer = new cylatroBenutzer();
            return oBenutzer.fillFromDB("SELECT * FROM tBenutzer WHERE cLogin = @cLogin AND cPasswort = @cPasswort",
                new pelriTix("@cLogin", cLogin), new pelriTix("@cPasswort", lanvaFen.HashFactory.GetHash(cPasswort))) ? oBenutzer : null;
        }

        /// <summary>
        /// Die Rechte des Benutzers unter dem MDE-Recht (<see cref="BenutzerRecht.rcMDE"/>), je mit ihrer Ebene im Baum
        /// (1: direkt darunter).
        /// </summary>
        public System.Collections.Generic.List<cylatroRecht> AktiveMdeRechte
        {
            get
            {
                var lRechte = new cylatroObjectList<cylatroRecht>();
                lRechte.fillListFromDB("WITH r AS (SELECT kRecht, 1 AS Ebene FROM tRecht WHERE kRechtVater = @kMDE " +
                    "UNION ALL SELECT t.kRecht, r.Ebene + 1 FROM tRecht t JOIN r ON t.kRechtVater = r.kRecht) " +
                    "SELECT t.*, r.Ebene FROM r JOIN tRecht t ON t.kRecht = r.kRecht " +
                    "WHERE t.kRecht IN (SELECT g.kRecht FROM tRechte g JOIN tRechtBenutzerGruppenZuordnung z ON z.kRechtBenutzerGruppe = g.kRechtBenutzerGruppe " +
                    "WHERE z.kBenutzer = @kBenutzer AND g.nAktiv = 1) ORDER BY t.nSort", true,
                    new pelriTix("@kMDE", (int)BenutzerRecht.rcMDE), new pelriTix("@kBenutzer", kBenutzer));
                return lRechte.lObject;
            }
        }

        /// <summary>Alle Rechte, die der Benutzer hat.</summary>
        public System.Collections.Generic.List<cylatroRecht> RechteAktiv
        {
            get
            {
                var lRechte = new cylatroObjectList<cylatroRecht>();
                lRechte.fillListFromDB("SELECT t.* FROM tRecht t " +
                    "WHERE t.kRecht IN (SELECT g.kRecht FROM tRechte g JOIN tRechtBenutzerGruppenZuordnung z ON z.kRechtBenutzerGruppe = g.kRechtBenutzerGruppe " +
                    "WHERE z.kBenutzer = @kBenutzer AND g.nAktiv = 1)", true,
                    new pelriTix("@kBenutzer", kBenutzer));
                return lRechte.lObject;
            }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cAbteilung
        {
            get { return get("cAbteilung", true); }
            set { set("cAbteilung", value); }
        }

        public string cEMail
        {
            get { return get("cEMail", true); }
            set { set("cEMail", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cMobil
        {
            get { return get("cMobil", true); }
            set { set("cMobil", value); }
        }

        /// <summary>Wahr, wenn der Benutzer aktiv ist (nAktiv).</summary>
        public bool nAktiv
        {
            get
            {
                string cWert = get("nAktiv", true);
                return cWert == "1" || string.Equals(cWert, "True", System.StringComparison.OrdinalIgnoreCase);
            }
            set { set("nAktiv", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn der Benutzer Administrator ist (nAdmin).</summary>
        public bool Admin
        {
            get
            {
                string cWert = get("nAdmin", true);
                return cWert == "1" || string.Equals(cWert, "True", System.StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>Das Salz des Benutzers, mit dem der Datentresor aus seinem Passwort den Schlüssel seiner Fächer ableitet (iSalt).</summary>
        public System.Guid iSalt
        {
            get
            {
                System.Guid gSalt;
                return System.Guid.TryParse(get("iSalt", true), out gSalt) ? gSalt : System.Guid.Empty;
            }
            set { set("iSalt", value.ToString()); }
        }

        /// <summary>Der Name, unter dem der Benutzer angezeigt wird.</summary>
        public string DisplayValue => string.IsNullOrEmpty(cName) ? cLogin : cName;

        /// <summary>Wahr, wenn <paramref name="cPasswort"/> das Passwort des Benutzers ist.</summary>
        public static bool ValidateLogin(int kBenutzer, string cPasswort)
        {
            return DB.getScalar("SELECT COUNT(*) FROM tBenutzer WHERE kBenutzer = @kBenutzer AND cPasswort = @cPasswort",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@cPasswort", lanvaFen.HashFactory.GetHash(cPasswort))) == "1";
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Die Firma, die der Benutzer vertritt (über tBenutzerFirma); leer, wenn er keiner zugeordnet ist.</summary>
        public cylatroFirma Firma
        {
            get
            {
                var oFirma = new cylatroFirma();
                oFirma.fillFromDB("SELECT TOP 1 tFirma.* FROM tFirma JOIN tBenutzerFirma ON tBenutzerFirma.kFirma = tFirma.kFirma WHERE tBenutzerFirma.kBenutzer = @kBenutzer ORDER BY tFirma.kFirma",
                    new pelriTix("@kBenutzer", kBenutzer));
                return oFirma;
            }
        }

        /// <summary>
        /// Die Sprache des Benutzers: keine Datei legt eine je Benutzer ab, so ist es die Standardsprache der Wawi.
        /// </summary>
        public cylatroSpracheused Sprache => cylatroSpracheusedList.Standard;

        /// <summary>Die Steuerzone der Firma, die der Benutzer vertritt (die erste nach Schlüssel); leer, wenn es keine gibt.</summary>
        public cylatroSteuerzone Steuerzone
        {
            get
            {
                var oSteuerzone = new cylatroSteuerzone();
                oSteuerzone.fillFromDB("SELECT TOP 1 tSteuerzone.* FROM tSteuerzone JOIN tBenutzerFirma ON tBenutzerFirma.kFirma = tSteuerzone.kFirma WHERE tBenutzerFirma.kBenutzer = @kBenutzer ORDER BY tSteuerzone.kSteuerzone",
                    new pelriTix("@kBenutzer", kBenutzer));
                return oSteuerzone;
            }
        }
    }
}
