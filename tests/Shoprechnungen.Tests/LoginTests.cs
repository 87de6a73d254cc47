/*
 * Tests the program's saved database logins, each test starting from a deleted database.sqlite.
 * They cover saving, listing, changing and deleting through dbcore, registering through the
 * Newlogin form's click handler, and choosing a saved login in the Login form. Private fields and
 * handlers are reached with Testumgebung.Wert and Rufe. Every connection attempt fails, so only
 * the failure path of the login itself runs.
 */
using System;
using System.Linq;
using NUnit.Framework;

namespace Shoprechnungen.Tests
{
    /// <summary>
    /// The SQL Server "127.0.0.1,1" refuses at once: the Wawi database is not run here.
    /// </summary>
    public class LoginTests
    {
        [SetUp]
        public void LeereSqlite()
        {
            Testumgebung.LeereSqlite();
        }

        /// <summary>
        /// Saves a login with the fixed password geheim123 after verschlüsselePasswort and returns
        /// what SpeicherLogin returns; its kLogin is compared later.
        /// </summary>
        private static dblogin Speichere(string cUser, string cServer)
        {
            var login = new dblogin { cUser = cUser, cPassword = "geheim123", cServer = cServer };
            login.verschlüsselePasswort();
            return new dbcore().SpeicherLogin(login, true);
        }

        [Test]
        public void Gespeicherte_Logins_werden_gelistet_geprueft_geaendert_und_geloescht()
        {
            Speichere("sa", "127.0.0.1,1");
            var db = new dbcore();
            dblogin login = db.Anmeldungen.Single();
            Assert.That(login.cUser + "- " + login.cServer, Is.EqualTo("sa- 127.0.0.1,1"));

            // False because the server refuses the connection.
            Assert.That(db.Login(login), Is.False);

            login.cUser = "wawi";
            // Saving the same object again changes the stored row: a fresh dbcore still finds
            // exactly one login, now with user wawi.
            db.SpeicherLogin(login, true);
            Assert.That(new dbcore().Anmeldungen.Single().cUser, Is.EqualTo("wawi"));

            // setzeDatenbank is called before Loeschen, which gets the current list of logins.
            login.setzeDatenbank(db);
            login.Loeschen(db.Anmeldungen);
            Assert.That(new dbcore().Anmeldungen, Is.Empty);
        }

        [Test]
        public void Registrieren_speichert_den_Login_mit_verschluesseltem_Passwort()
        {
            using (var form = new Newlogin())
            {
                Registriere(form, "localhost\\SQLEXPRESS", "geheim123");
                Assert.That(form.LoginErstellenErfolgreich(), Is.True);
            }
            dblogin login = new dbcore().Anmeldungen.Single();
            // The stored password differs from the entered one and decrypts back to it.
            Assert.That(login.cPassword, Is.Not.EqualTo("geheim123"));
            login.entschlüsselePasswort();
            Assert.That(login.cPassword, Is.EqualTo("geheim123"));
        }

        /// <summary>
        /// Two rejected inputs, a server without an instance part and a seven-character password;
        /// in both cases nothing is saved.
        /// </summary>
        [TestCase("localhost", "geheim123", TestName = "Registrieren_weist_einen_Server_ohne_Instanz_ab")]
        [TestCase("localhost\\SQLEXPRESS", "geheim1", TestName = "Registrieren_weist_ein_Passwort_unter_acht_Zeichen_ab")]
        public void Registrieren_weist_falsche_Angaben_ab(string cServer, string cPasswort)
        {
            using (var form = new Newlogin())
            {
                Registriere(form, cServer, cPasswort);
                Assert.That(form.LoginErstellenErfolgreich(), Is.False);
            }
            Assert.That(new dbcore().Anmeldungen, Is.Empty);
        }

        /// <summary>
        /// Fills the form's three text fields by field name and calls the click handler with a null
        /// sender, as a click would.
        /// </summary>
        private static void Registriere(Newlogin form, string cServer, string cPasswort)
        {
            ((System.Windows.Forms.TextBox)Testumgebung.Wert(form, "txt_db_address")).Text = cServer;
            ((System.Windows.Forms.TextBox)Testumgebung.Wert(form, "txt_db_user")).Text = "sa";
            ((System.Windows.Forms.TextBox)Testumgebung.Wert(form, "txt_db_password")).Text = cPasswort;
            Testumgebung.Rufe(form, "Btn_register_login_Click", null, EventArgs.Empty);
        }

        [Test]
        public void Anmelden_listet_jeden_gespeicherten_Login_mit_offenem_Passwort()
        {
            Speichere("sa", "127.0.0.1,1");
            Speichere("wawi", "127.0.0.1,2");
            using (var form = new Login())
            {
                // Called before the combo box is read; afterwards it holds both saved logins.
                Testumgebung.Rufe(form, "LeereFelder");
                var cbLogins = (System.Windows.Forms.ComboBox)Testumgebung.Wert(form, "comb_db_profiles");
                Assert.That(cbLogins.Items.Count, Is.EqualTo(2));

                // Selecting the second login puts its password into the password field as plain
                // text.
                cbLogins.SelectedIndex = 1;

                Assert.That(((System.Windows.Forms.TextBox)Testumgebung.Wert(form, "txt_db_password")).Text, Is.EqualTo("geheim123"));
            }
        }

        [Test]
        public void Anmelden_nimmt_den_gespeicherten_Login_zum_Server()
        {
            dblogin gespeichert = Speichere("sa", "127.0.0.1,1");
            using (var form = new Login())
            {
                // Fills the fields from the saved login; its own login try fails, the server is not there.
                Testumgebung.Rufe(form, "LeereFelder");
                Testumgebung.Rufe(form, "btn_login_database_Click", null, EventArgs.Empty);

                // AktuellerLogin is the saved login (same kLogin), while LoginErfolgreich stays
                // false.
                Assert.That(((dblogin)Testumgebung.Wert(form, "AktuellerLogin")).kLogin, Is.EqualTo(gespeichert.kLogin));
                Assert.That(form.LoginErfolgreich, Is.False);
            }
        }
    }
}
