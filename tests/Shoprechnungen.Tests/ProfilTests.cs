/*
 * Tests profiles stored in database.sqlite. One profile is created, renamed through Speichern,
 * read back with all its fields and its decrypted password, and then deleted. Another, saved with
 * an empty name and an unencrypted password, is repaired when Main is constructed.
 */
using System.Linq;
using NUnit.Framework;

namespace Shoprechnungen.Tests
{
    public class ProfilTests
    {
        [SetUp]
        public void LeereSqlite()
        {
            Testumgebung.LeereSqlite();
        }

        [Test]
        public void Profile_werden_angelegt_geaendert_und_geloescht()
        {
            var db = new dbcore();
            var profil = new dbprofile { kShop = 1, kVorlage = 2, cName = "Rechnungen", cMandant = "eazybusiness", Password = "shoppasswort", Dateipfad = "/tmp" };
            profil.VerschlüsselePasswort();
            // The first save with true creates the row; Speichern after SetzeDatenbank updates it,
            // so one profile with the new name is read back.
            db.SpeicherProfil(profil, true);
            profil.cName = "Rechnungen Shop";
            profil.SetzeDatenbank(db);
            profil.Speichern();

            dbprofile gelesen = new dbcore().holeProfile().Single();
            Assert.That(new object[] { gelesen.kProfil, gelesen.kShop, gelesen.kVorlage, gelesen.cName, gelesen.cMandant, gelesen.Dateipfad },
                Is.EqualTo(new object[] { profil.kProfil, 1, 2, "Rechnungen Shop", "eazybusiness", "/tmp" }));
            gelesen.EntschlüsselePasswort();
            Assert.That(gelesen.Password, Is.EqualTo("shoppasswort"));

            gelesen.SetzeDatenbank(db);
            // Called with null; the deletion is checked through a fresh dbcore.
            gelesen.LoescheProfil(null);
            Assert.That(new dbcore().holeProfile(), Is.Empty);
        }

        [Test]
        public void Beim_Laden_bekommt_ein_Profil_ohne_Namen_einen_und_ein_offenes_Passwort_wird_verschluesselt()
        {
            dbprofile profil = new dbcore().SpeicherProfil(new dbprofile { kShop = 1, kVorlage = 2, cName = "", cMandant = "eazybusiness", Password = "offen", Dateipfad = "" }, true);

            // Constructing and disposing Main with no arguments is enough to run its loading step.
            new Main(new string[0]).Dispose();

            dbprofile gelesen = new dbcore().holeProfile().Single();
            // The missing name becomes Profil_ followed by the profile's key.
            Assert.That(gelesen.cName, Is.EqualTo("Profil_" + profil.kProfil));
            Assert.That(gelesen.Password, Is.Not.EqualTo("offen"));
            gelesen.EntschlüsselePasswort();
            Assert.That(gelesen.Password, Is.EqualTo("offen"));
        }
    }
}
