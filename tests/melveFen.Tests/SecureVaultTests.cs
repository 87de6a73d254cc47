/*
 * Tests the secure vault for the payment matching credentials. It covers storing and reading them
 * under the signed-in user's password, the credential manager's cache, granting another user
 * access through the dialog and its control, and moving FinTS logins to their module's key, both
 * directly and as a post-update task. The vault's two tables live in the _slots and _vaults lists,
 * which Tresor serves through an NSubstitute connection that every DatabaseConnectionFactory call
 * returns. SetUp clears the lists, answers user selects with an administrator row and signs in
 * user 1 with a password. TearDown restores the factories, the Verbindungsstand and the password;
 * tests that need other users replace DB.Verbindung with their own FakeConnection.
 */
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Credentials.SecureVault;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Shared.Versioning;
using melveFen.Classes.Encryption;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using privaNix;
using ZahlungsabgleichTresor = melveFen.Classes.Encryption.EncryptionTypes.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The secure vault (Classes/Encryption): the payment matching's credentials go into the vault encrypted with a slot
    /// key that only the signed-in user's password opens, and come back out whole.
    /// </summary>
    [TestFixture]
    public class SecureVaultTests
    {
        /// <summary>
        /// One row per user and slot, holding that user's encrypted copy of the slot key. Tresor
        /// adds a row only if that user and slot pair has none yet.
        /// </summary>
        private readonly List<cylatroCryptoslot> _slots = new List<cylatroCryptoslot>();
        /// <summary>
        /// Encrypted vault contents with their IV. Each vault insert first removes the slot's old
        /// row, so there is at most one row per slot.
        /// </summary>
        private readonly List<cylatroCryptovault> _vaults = new List<cylatroCryptovault>();
        private Func<string, IDatabaseConnection> _factory;

        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _slots.Clear();
            _vaults.Clear();
            // Each tBenutzer select gets one administrator row whose kBenutzer is the first
            // parameter's value, so any signed-in user id is found.
            var benutzer = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM tBenutzer")
                ? FakeConnection.Row("kBenutzer", parameters.Values.First(), "cLogin", "admin", "nAdmin", 1, "iSalt", "0f8fad5b-d9cb-469f-a165-70867728950e")
                : null);
            DB.Verbindung = () => benutzer;
            _factory = DB.DatabaseConnectionFactory;
            // Each connection the vault asks for is a new substitute, but all of them share the
            // same lists, so what one connection writes the next one reads.
            DB.DatabaseConnectionFactory = _ => Tresor();
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            DB.kAngemeldeterBenutzer = 1;
            // The slot key is opened with a key derived from this password, so it must be set
            // before any Set or TryGet.
            BenutzerManager.Current.DecryptedBenutzerPassword = "Kennwort1";
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _factory;
            _stand.Zuruecksetzen();
            BenutzerManager.Current.DecryptedBenutzerPassword = null;
        }

        [Test]
        public void SetThenTryGet_ReturnsTheCredentials_StoredEncrypted_AndNoneForAnotherPassword()
        {
            var zugang = new ZahlungsabgleichTresor();
            zugang.Data.Add(new CredentialData("Konto-4711", "PIN 12345"));

            // The first Set for the slot writes user 1's slot row and the vault row.
            SecureVault.Instance.Set(zugang);

            Assert.That(SecureVault.Instance.TryGet(out ZahlungsabgleichTresor gelesen), Is.True);
            // A credential added without a status comes back as Valid.
            Assert.That(gelesen.Data.Select(data => (data.Id, data.Passwort, data.Status)), Is.EqualTo(new[] { ("Konto-4711", "PIN 12345", CredentialStatus.Valid) }));
            // Exactly one slot row exists, under the payment matching slot id.
            Assert.That(_slots.Single().nSlotId, Is.EqualTo((int)Slottype.Id.Zahlungsabgleich));
            // The stored bytes, read as UTF-8, must not show the PIN, so the contents are not kept
            // as plain text.
            Assert.That(Encoding.UTF8.GetString(_vaults.Single().bDaten), Does.Not.Contain("12345"));

            // Another password derives another key, with which the slot key and so the vault do not decrypt (a wrong key's
            // output passes the padding check now and then: then the vault's contents fail the integrity check).
            BenutzerManager.Current.DecryptedBenutzerPassword = "falsch";
            Assert.That(() => SecureVault.Instance.TryGet(out ZahlungsabgleichTresor _),
                Throws.InstanceOf<CryptographicException>().Or.InstanceOf<SecureVaultIntegrityBrokenException>());
        }

        [Test]
        public void CredentialManager_ReadsAModulesCredentialsFromTheVault_AndThenFromItsCacheUntilInvalidated()
        {
            // As the providers' settings store them: the module's credentials under its key.
            ZahlungsabgleichSecureVault.Instance.AddOrUpdate(4711, "PIN 12345");
            // Module 4711 has an entry in the vault and module 4712 has none.
            var modul = Substitute.For<IZahlungsabgleichModul>();
            modul.InstanceId.Returns(4711);
            var ohneZugang = Substitute.For<IZahlungsabgleichModul>();
            ohneZugang.InstanceId.Returns(4712);
            var manager = new ZahlungsabgleichCredentialManager(modul, Substitute.For<ILogger>());

            Assert.That(manager.TryGet(out var zugang), Is.True);
            Assert.That(zugang, Is.EqualTo("PIN 12345"));

            // Changed in the vault, the run keeps what it read until the module's entry is invalidated (a refused login).
            ZahlungsabgleichSecureVault.Instance.AddOrUpdate(4711, "PIN 54321");
            Assert.That(manager.TryGet(out zugang) && zugang == "PIN 12345", Is.True);
            manager.Invalidate();
            Assert.That(manager.TryGet(out zugang) && zugang == "PIN 54321", Is.True);
            // Both writes for 4711 end up in the one vault row of the slot.
            Assert.That(ZahlungsabgleichSecureVault.Instance.TryGet(4711, out var gespeichert) && _vaults.Count == 1, Is.True);

            // A module without an entry gives false and an empty string, not null.
            Assert.That(new ZahlungsabgleichCredentialManager(ohneZugang, Substitute.For<ILogger>()).TryGet(out zugang), Is.False);
            Assert.That(zugang, Is.Empty);
            // Leaves module 4711's entry invalidated, so the PIN cached here is not read back
            // afterwards.
            manager.Invalidate();
        }

        [Test]
        public void GrantAccess_AnAdministratorOfTheSlotGrantsTheUserAccessInTheDialog_ThenTheUserReadsTheVault()
        {
            // Users 1 and 2 as tBenutzer holds them: 2 is an administrator, each one's login checked against his password's hash.
            var benutzer = new FakeConnection((sql, parameters) =>
            {
                // The slot's administrators: user 2, but only once user 2 holds a slot row.
                if (sql.StartsWith("SELECT b.* FROM tBenutzer b WHERE EXISTS (SELECT 1 FROM dbo.tCryptoSlot"))
                    return _slots.Any(slot => slot.kBenutzer == 2) ? FakeConnection.Row("kBenutzer", 2, "cLogin", "admin", "nAdmin", 1, "iSalt", "1b4e28ba-2fa1-11d2-883f-0016d3cca427") : null;
                // The login check counts 1 only for user 2 with the hash of AdminKennwort, so any
                // other password fails validation.
                if (sql.StartsWith("SELECT COUNT(*) FROM tBenutzer"))
                    return FakeConnection.Row("n", (int)parameters["@kBenutzer"] == 2 && (string)parameters["@cPasswort"] == lanvaFen.HashFactory.GetHash("AdminKennwort") ? 1 : 0);
                // User 2 is the administrator; any other id is the ordinary user 1, with nAdmin 0
                // and its own salt.
                if (sql.StartsWith("SELECT * FROM tBenutzer"))
                    return (int)parameters.Values.First() == 2
                        ? FakeConnection.Row("kBenutzer", 2, "cLogin", "admin", "nAdmin", 1, "iSalt", "1b4e28ba-2fa1-11d2-883f-0016d3cca427")
                        : FakeConnection.Row("kBenutzer", 1, "cLogin", "lager", "nAdmin", 0, "iSalt", "0f8fad5b-d9cb-469f-a165-70867728950e");
                return null;
            });
            DB.Verbindung = () => benutzer;
            // The administrator stores the providers' credentials, and so holds the slot's key.
            DB.kAngemeldeterBenutzer = 2;
            BenutzerManager.Current.DecryptedBenutzerPassword = "AdminKennwort";
            var zugang = new ZahlungsabgleichTresor();
            zugang.Data.Add(new CredentialData("Konto-4711", "PIN 12345"));
            // Stored while user 2 is signed in, so the only slot row is user 2's.
            SecureVault.Instance.Set(zugang);
            DB.kAngemeldeterBenutzer = 1;
            BenutzerManager.Current.DecryptedBenutzerPassword = "Kennwort1";
            // User 1 has no slot row yet, but the slot has an administrator, so access can be
            // granted.
            Assert.That(SecureVaultGrantAccessController.HasAccess(), Is.False);
            Assert.That(SecureVaultGrantAccessController.IsPossible(), Is.True);

            string angeboten = null;
            // Runs on each idle tick while the dialog is open. A modal form other than the grant
            // dialog is confirmed first; otherwise the visible grant dialog is filled once with
            // the administrator's password and saved, and angeboten keeps it from being submitted
            // twice.
            EventHandler eingabe = (_, _) =>
            {
                var form = Application.OpenForms.OfType<GrantAccessForm>().FirstOrDefault(f => f.Visible);
                var warnung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is GrantAccessForm));
                if (warnung != null)
                    warnung.DialogResult = DialogResult.OK;
                else if (form != null && angeboten == null)
                {
                    // Records which administrator the combo box offers before anything is entered.
                    angeboten = form.Controls.Find("comboBoxAdmin", true)[0].Text;
                    form.Controls.Find("textBoxAdminPassword", true)[0].Text = "AdminKennwort";
                    ((cylatroDialogFooter)form.Controls.Find("dlgFooter", true)[0]).getButton(cylatroFooterType.SAVE).PerformClick();
                }
            };
            Application.Idle += eingabe;
            try
            {
                // Blocks while the dialog is open, so only the idle handler can fill and close it,
                // and it must report success.
                Assert.That(SecureVaultGrantAccessController.Run((IWin32Window)null), Is.True);
            }
            finally
            {
                // Removed in finally, so a failing run does not leave the handler firing in later
                // tests.
                Application.Idle -= eingabe;
            }

            Assert.That(angeboten, Is.EqualTo("admin"));
            // User 2's first row plus a new row for user 1, holding user 1's own copy of the slot
            // key.
            Assert.That(_slots.Select(slot => slot.kBenutzer), Is.EquivalentTo(new[] { 2, 1 }));
            // Read as user 1 with Kennwort1, through the copy of the slot key granted in the
            // dialog.
            Assert.That(SecureVault.Instance.TryGet(out ZahlungsabgleichTresor gelesen), Is.True);
            Assert.That(gelesen.Data.Single().Passwort, Is.EqualTo("PIN 12345"));
            // A wrong administrator password grants nothing.
            Assert.That(() => SecureVault.Instance.GrantAcces<ZahlungsabgleichTresor>(2, "falsch"), Throws.InstanceOf<melveFen.Classes.Encryption.Exceptions.ValidateLoginException>());
        }

        [Test]
        public void GrantAccessControl_GivenASourceInDatabaseMode_ShowsTheAdministratorsPage_WithTheSourcesAdministratorChosen()
        {
            // Users 2 and 3 are administrators of the slot; the source chose 3.
            var benutzer = new FakeConnection((sql, parameters) =>
            {
                // Only the administrators query is answered, with two rows: users 2 and 3.
                if (!sql.StartsWith("SELECT b.* FROM tBenutzer b WHERE EXISTS (SELECT 1 FROM dbo.tCryptoSlot"))
                    return null;
                var admins = FakeConnection.Row("kBenutzer", 2, "cLogin", "admin", "nAdmin", 1);
                // Values follow the row's column order: kBenutzer, cLogin, nAdmin.
                admins.Rows.Add(3, "chef", 1);
                return admins;
            });
            DB.Verbindung = () => benutzer;
            var quelle = new GrantAccessDataSource(null, null) { Mode = CredentialMode.Database };
            // Index 1 is user 3, chef.
            quelle.SelectedAdmin = quelle.Admins[1];

            using (var form = new Form())
            {
                var control = new GrantAccessControl { DataSource = quelle };
                form.Controls.Add(control);
                // Showing the form matters: a child control's Visible reads false while its form
                // is hidden.
                form.Show();

                Assert.That((control.Controls.Find("groupBoxDatabase", true)[0].Visible, control.Controls.Find("comboBoxAdmin", true)[0].Text, quelle.SelectedAdmin.kBenutzer),
                    Is.EqualTo((true, "chef", 3)));
            }
        }

        [Test]
        public void HbciIdentifizierungsWechsel_MovesAFinTsModulesStoredLoginFromItsBankCodeAndCustomerToTheModulesKey_AndLeavesTheOthers()
        {
            var zugang = new ZahlungsabgleichTresor();
            // Stored under bank code and customer joined by an underscore, with the customer in
            // upper case. The WrongPassword status must survive the move.
            zugang.Data.Add(new CredentialData("12030000_ANNA", "PIN 12345", CredentialStatus.WrongPassword));
            // Not a FinTS login, so it must stay as it is.
            zugang.Data.Add(new CredentialData("Konto-4711", "PIN 54321"));
            SecureVault.Instance.Set(zugang);
            // The active FinTS module 7 of bank code 12030000 and customer anna; the service's account repository reads the
            // modules on a SQL Server connection of its own, so it is handed one that holds this module.
            var contact = new Galvira.FinTS.FinContact { ContactName = "Sparkasse", BankCode = "12030000", UserID = "anna", DefaultCustID = "anna", IsSynchronised = true };
            var modul = new melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.FinTsModul();
            // Module 7 with the contact's settings as JSON and no accounts; it must initialise for
            // the repository to offer it as active.
            Assert.That(modul.Initialisieren(7, Newtonsoft.Json.JsonConvert.SerializeObject(new melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.FinTsAccountSettings(contact)),
                Enumerable.Empty<CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity>()), Is.True);
            var konten = Substitute.For<melveFen.Forms.Zahlungsabgleich.IKontoRepository>();
            konten.GetAktiveModule().Returns(new IZahlungsabgleichModul[] { modul });
            // Fills the container, from which the service is then taken.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var wechsel = CYLATRO.Infrastructure.Ioc.DiContainer.Instance.GetInstance<CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen.IHbciIdentifzierungsWechselService>();
            // The service's repository is reached through its private lazy field and replaced with
            // one that returns only module 7. The original goes back in finally, so the
            // container's service is left as it was.
            var repository = wechsel.GetType().GetField("_kontoRepositoryLazy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            object eigenes = repository.GetValue(wechsel);
            repository.SetValue(wechsel, new Lazy<melveFen.Forms.Zahlungsabgleich.IKontoRepository>(() => konten));
            try
            {
                Assert.That(wechsel.HasModules(), Is.True);
                wechsel.ExecuteChange();
                // A second run must leave the moved entry as it is.
                wechsel.ExecuteChange();
            }
            finally
            {
                repository.SetValue(wechsel, eigenes);
            }

            Assert.That(SecureVault.Instance.TryGet(out ZahlungsabgleichTresor gelesen), Is.True);
            // The login now sits under module id 7 with its password and status kept, and nothing
            // is left under the old key.
            Assert.That(gelesen.Data.Select(data => (data.Id, data.Passwort, data.Status)),
                Is.EquivalentTo(new[] { ("7", "PIN 12345", CredentialStatus.WrongPassword), ("Konto-4711", "PIN 54321", CredentialStatus.Valid) }));
        }

        [Test]
        public void HbciIdentifizierungsWechsel_AfterTheUpdateThatPasses1_4_0_MovesTheFinTsLoginToItsModulesKey_AndForAUserWithoutTheSlotClearsTheSlotWithANotice()
        {
            var zugang = new ZahlungsabgleichTresor();
            // Here the customer part is in lower case, as in the contact's user id.
            zugang.Data.Add(new CredentialData("12030000_anna", "PIN 12345", CredentialStatus.WrongPassword));
            zugang.Data.Add(new CredentialData("Konto-4711", "PIN 54321"));
            SecureVault.Instance.Set(zugang);
            // The FinTS module 7 of bank code 12030000 and customer anna, as tZahlungsabgleichModul stores it.
            var contact = new Galvira.FinTS.FinContact { ContactName = "Sparkasse", BankCode = "12030000", UserID = "anna", DefaultCustID = "anna", IsSynchronised = true };
            var einstellungen = DefaultObfuscator.Instance.Obfuscate(Newtonsoft.Json.JsonConvert.SerializeObject(new melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.FinTsAccountSettings(contact)));
            // One FakeConnection answers both the module table and the user select. It serves both
            // DB.Verbindung and the connection manager, so the task finds module 7 and the
            // signed-in user.
            var datenbank = new FakeConnection((sql, parameters) => sql.Contains("tZahlungsabgleichModul")
                ? FakeConnection.Row("kZahlungsabgleichModul", 7, "cModulID", melveFen.Forms.Zahlungsabgleich.Modules.ZahlungsabgleichModulId.FinTs.ToString(), "cEinstellungen", einstellungen)
                : sql.StartsWith("SELECT * FROM tBenutzer") ? FakeConnection.Row("kBenutzer", parameters.Values.First(), "cLogin", "admin", "nAdmin", 1, "iSalt", "0f8fad5b-d9cb-469f-a165-70867728950e")
                : null);
            DB.Verbindung = () => datenbank;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => datenbank;
            // From the post-update tasks for an update from 1.vonMinor to 1.5, keeps only
            // HbciIdentifizierungsWechsel, unwrapped from its adapter. It is expected to be absent
            // when starting from 1.4 and present once when starting from 1.3, so it belongs to
            // updates that pass 1.4.0.
            IPostUpdateTask[] Aufgaben(int vonMinor) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, vonMinor, 0, 0)), new NugetVersion(new Version(1, 5, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.HbciIdentifizierungsWechsel).ToArray();
            var meldungen = Substitute.For<IMeldungsFramework>();
            // As the program runs the update: after the core's start.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            try
            {
                Assert.That(Aufgaben(4), Is.Empty);
                // As user 1, who holds the slot key, the login is moved and no notice is sent.
                Aufgaben(3).Single().Run(Substitute.For<IUpdateProgress>(), meldungen);

                Assert.That(SecureVault.Instance.TryGet(out ZahlungsabgleichTresor gelesen), Is.True);
                Assert.That(gelesen.Data.Select(data => (data.Id, data.Passwort, data.Status)),
                    Is.EquivalentTo(new[] { ("7", "PIN 12345", CredentialStatus.WrongPassword), ("Konto-4711", "PIN 54321", CredentialStatus.Valid) }));
                meldungen.DidNotReceiveWithAnyArgs().SetMessageWithStandardHtmlTemplate(null, null, null, null);

                // A user who holds no key of the slot cannot read it: the slot goes, with a notice.
                DB.kAngemeldeterBenutzer = 2;
                // User 2 holds no slot row, so the vault cannot be opened: the task must delete
                // the slot and the vault and send a notice.
                Aufgaben(3).Single().Run(Substitute.For<IUpdateProgress>(), meldungen);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Exactly one notice in all, from the second run.
            meldungen.Received(1).SetMessageWithStandardHtmlTemplate(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<string>());
            Assert.That(_slots, Is.Empty);
            Assert.That(_vaults, Is.Empty);
        }

        /// <summary>The vault's two tables, kept in the lists, answered as SQL Server would.</summary>
        private IDatabaseConnection Tresor()
        {
            // Queries filter the lists by the properties of the parameter object, which Wert reads
            // by name.
            var connection = Substitute.For<IDatabaseConnection>();
            connection.Query<cylatroCryptoslot>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                      .Returns(call => _slots.Where(slot => slot.kBenutzer == (int)Wert(call.Arg<object>(), "kBenutzer") && slot.nSlotId == (int)Wert(call.Arg<object>(), "nSlotId")).ToList());
            connection.Query<cylatroCryptovault>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                      .Returns(call => _vaults.Where(vault => vault.nSlotId == (int)Wert(call.Arg<object>(), "nSlotId")).ToList());
            connection.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                string sql = call.Arg<string>();
                object werte = call.Arg<object>();
                // Deletes work by slot id and remove every user's row of that slot.
                if (sql.StartsWith("DELETE FROM dbo.tCryptoSlot"))
                    _slots.RemoveAll(slot => slot.nSlotId == (int)Wert(werte, "nSlotId"));
                else if (sql.StartsWith("DELETE FROM dbo.tCryptoVault"))
                    _vaults.RemoveAll(vault => vault.nSlotId == (int)Wert(werte, "nSlotId"));
                else if (sql.Contains("INSERT INTO dbo.tCryptoSlot") && !_slots.Any(slot => slot.kBenutzer == (int)Wert(werte, "kBenutzer") && slot.nSlotId == (int)Wert(werte, "nSlotId")))
                    _slots.Add(new cylatroCryptoslot { kBenutzer = (int)Wert(werte, "kBenutzer"), nSlotId = (int)Wert(werte, "nSlotId"), bCryptedSlotkey = (byte[])Wert(werte, "bCryptedSlotkey") });
                else if (sql.Contains("INSERT INTO dbo.tCryptoVault"))
                {
                    // A vault insert replaces the slot's row, which keeps one vault per slot.
                    _vaults.RemoveAll(vault => vault.nSlotId == (int)Wert(werte, "nSlotId"));
                    _vaults.Add(new cylatroCryptovault { nSlotId = (int)Wert(werte, "nSlotId"), bIv = (byte[])Wert(werte, "bIv"), bDaten = (byte[])Wert(werte, "bDaten") });
                }
                // Every statement reports one affected row.
                return 1;
            });
            return connection;
        }

        /// <summary>
        /// Reads a named property by reflection; an object without that property makes GetProperty
        /// return null, and GetValue then throws.
        /// </summary>
        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);
    }
}
