/*
 * Builds the command line that a profile's workflow passes to the program. SetUp saves a login and
 * a profile, gives Workflows the seven values, replaces the document number placeholder and splits
 * the text at its spaces. One test constructs Main with that array and checks which profile and
 * login it chose. The other cuts the text down to six semicolon-separated values and expects no
 * profile.
 */
using System.Linq;
using NUnit.Framework;

namespace Shoprechnungen.Tests
{
    /// <summary>
    /// The call that the profile's workflow makes: the Wawi puts in the document number and passes the text split
    /// at its spaces.
    /// </summary>
    public class WorkflowTests
    {
        private dblogin Login;
        private string[] Aufruf;

        [SetUp]
        public void LegeProfilAn()
        {
            Testumgebung.LeereSqlite();
            var db = new dbcore();
            Login = new dblogin { cUser = "sa", cPassword = "geheim123", cServer = "127.0.0.1,1" };
            Login.verschlüsselePasswort();
            db.SpeicherLogin(Login, true);
            var profil = new dbprofile { kShop = 1, kVorlage = 2, cName = "Mein Profil", cMandant = "eazybusiness", Password = "shoppasswort", Dateipfad = "" };
            profil.VerschlüsselePasswort();
            db.SpeicherProfil(profil, true);

            var w = new Workflows(db);
            w.SetzeLogin(Login);
            w.SetzeProfilname("Mein Profil");
            w.SetzeMandant("eazybusiness");
            w.SetzeShop("Mein Shop");
            w.SetzeVorlagenSet("Rechnung Standard");
            w.SetzeUser("sa");
            // The key is the login's password after verschlüsselePasswort.
            w.SetzeKey(Login.cPassword);
            // Values that contain spaces, such as Mein Profil, are spread over several array
            // entries, and the first test expects Main to find the profile anyway.
            Aufruf = w.HoleParameter().Replace(Workflows.DOKUMENTNR_PLATZHALTER, "RE-4711").Split(' ');
        }

        [Test]
        public void Der_Workflowaufruf_waehlt_Profil_und_Login_aus_seinen_sieben_Werten()
        {
            using (var main = new Main(Aufruf))
            {
                Assert.That(((dbprofile)Testumgebung.Wert(main, "AktuellesProfil")).cName, Is.EqualTo("Mein Profil"));
                Assert.That(((dblogin)Testumgebung.Wert(main, "AktuellerLogin")).kLogin, Is.EqualTo(Login.kLogin));
            }
        }

        [Test]
        public void Ein_Aufruf_ohne_sieben_Werte_sendet_nichts()
        {
            // Rejoined with spaces to restore the text, then cut to the first six ';'-separated
            // values, which drops the last one.
            string[] ohnePasswort = string.Join(" ", Aufruf).Split(';').Take(6).ToArray();
            // Passed as a single argument holding six values.
            using (var main = new Main(new[] { string.Join(";", ohnePasswort) }))
            {
                Assert.That(Testumgebung.Wert(main, "AktuellesProfil"), Is.Null);
            }
        }
    }
}
