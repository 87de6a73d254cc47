/*
 * Drives the shipping and payment settings forms through NUnit, with their database reads answered
 * by SQL prefix and their writes recorded, then checks what each form shows and what it sends.
 * OneTimeSetUp starts the core and loads TestModule, which hands the freight repository a lambda
 * over _freight and gives the program the shared _messages substitute. SetUp points
 * prireTec.DB.Verbindung at a lambda over _fake, so a test that assigns its own FakeConnection
 * before opening a form changes every later query. A modal dialog opened by a button is driven
 * from an Application.Idle handler that is attached just around the click and removed in a
 * finally. ImEinstellungsdialog wraps the carrier-settings tests: it opens method 5's editor and
 * its settings dialog, runs the test's steps inside that dialog, replays the checks that Erwarte
 * deferred, and then saves the method, whose key/value UPDATE statements the tests read
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment;
using melveFen.Forms.Einstellungen.VersandZahlung;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping and payment settings (Forms/Einstellungen/VersandZahlung): the shipping method's editor loads and
    /// saves its method with its freight settings, and keeps the licence check of the shipping-data export.
    /// </summary>
    [TestFixture]
    public class VersandZahlungTests
    {
        /// <summary>
        /// Read through the lambda that SetUp gives prireTec.DB.Verbindung, at each connection
        /// request. A test that assigns a new FakeConnection here before opening a form therefore
        /// changes the answers from then on. Its Sent, Inserted, Updated and Statements are what
        /// the assertions read back after a save.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Handed out by TestModule's lambda, which reads this field on each call, so the
        /// FreightShipmentRepository registered once works with the substitute of the running test.
        /// SetUp replaces it, which drops any answers and throws that an earlier test configured on
        /// it.
        /// </summary>
        private IDatabaseConnection _freight;
        /// <summary>
        /// Created once with the fixture and registered once as the program's
        /// IMessageWindowService, so every form shown in any test reports through this same
        /// instance. Tests read argument 0 of its received calls as the message text.
        /// </summary>
        private readonly IMessageWindowService _messages = Substitute.For<IMessageWindowService>();

        /// <summary>
        /// Runs once for the fixture. The test module is loaded after the core has started. The
        /// private _vorlagensets of the repository's read-only instance then receives an empty list
        /// by reflection, so the editors find an empty set of label forms already in place.
        /// </summary>
        [OneTimeSetUp]
        public void OneTimeSetUp()
        {
            // The core is started before anything is loaded into DiContainer.Instance below; its
            // arguments are passed as they stand.
            WawiKernStartup.Run(0, false);
            // The freight settings go through the mediator to 007's repository; its connection is the test's, and so
            // are the messages.
            DiContainer.Instance.LoadModules(new[] { new TestModule(() => _freight, _messages) });
            // The label forms, read once by the output's repository.
            typeof(VorlagensetRepository).GetField("_vorlagensets", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(VorlagensetRepository.ReadOnlyInstance, new List<IVorlagenset>());
        }

        /// <summary>
        /// Loads TestModule once more, now with a lambda that asks DbConnectionManager.Current for
        /// a connection at each call and with a real MessageWindowService. The same two
        /// registrations made for this fixture are thus made again with the program's own parts.
        /// </summary>
        [OneTimeTearDown]
        public void OneTimeTearDown()
        {
            // The program's own connections and message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new TestModule(() => DbConnectionManager.Current.GetDatabaseConnection(), new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// Runs before each test and prepares the three things the tests share: the message
        /// substitute, the freight connection and the default database answers.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // _messages lives as long as the fixture, so calls from earlier tests are cleared
            // here. The EKP test's count of exactly two messages and the Single message read in
            // the Gls and DhlGkvApi4 tests depend on this.
            _messages.ClearReceivedCalls();
            // A fresh substitute, so the Query answer of the freight-settings test and the
            // throwing ExecuteNonQuery of the failure test do not carry over, and ReceivedCalls
            // starts empty.
            _freight = Substitute.For<IDatabaseConnection>();
            // Versandart gives the default answers; a test that needs other rows assigns _fake
            // again before it opens a form.
            _fake = new FakeConnection(Versandart);
            // A lambda, not the instance: _fake is read each time a connection is requested, which
            // is what lets the later reassignments inside the tests take effect. TearDown restores
            // the factory.
            prireTec.DB.Verbindung = () => _fake;
        }

        /// <summary>The stored method 5 and what its editor reads beside it.</summary>
        private static DataTable Versandart(string sql, IDictionary<string, object> parameters)
        {
            {
                // Answers are chosen by StartsWith on the SQL text. The load of method 5 by its
                // key gets one row with a name, active flag Y, price 4.9, interface 1 and a
                // carrier code. No prefix tested here begins another one, so the order of the
                // checks does not change which answer a statement gets.
                if (sql.StartsWith("SELECT * FROM tVersandArt WHERE"))
                    return FakeConnection.Row("kVersandArt", 5, "cName", "DHL Paket", "cAktiv", "Y", "fPrice", 4.9, "nVersandSchnittstelle", 1, "cAmazonCarrierCode", "DHL");
                // A 'SELECT TOP 0' read, which asks only for a table's columns, gets an empty
                // table with these nine columns of tVersandArt.
                if (sql.StartsWith("SELECT TOP 0 * FROM tVersandArt"))
                    return Tabelle("kVersandArt", "cName", "cAktiv", "fPrice", "fEKPreis", "nVersandSchnittstelle", "cAmazonCarrierCode", "kVersanddatenExportVorlage", "cZahlungsInfo");
                // One used language, key 1, marked as the standard with nStandard 1.
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "cISO", "ger", "nStandard", 1);
                // One tax class, key 1.
                if (sql.StartsWith("SELECT * FROM tSteuerklasse"))
                    return FakeConnection.Row("kSteuerklasse", 1, "cName", "Normaler Steuersatz");
                // Every count gets a single row in column n: 0 when the SQL filters on cName =
                // @cName, 1 otherwise. Example: a count whose text contains 'cName = @cName' reads
                // n = 0, while a count over any other condition reads n = 1.
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", sql.Contains("cName = @cName") ? 0 : 1);
                // Null for any statement not listed. ImEinstellungsdialog falls back to this
                // method after the test's own answers, so a statement that neither of them knows
                // also ends here.
                return null;
            }
        }

        /// <summary>
        /// Runs after each test, whether it passed or failed.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            // Puts back the program's ConnectionFactory, so neither the lambda over _fake nor a
            // test's own lambda, as in the payment-method test, answers for the fixtures that run
            // afterwards.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Method 5 loads from Versandart, and a renamed save must update that same row by its key.
        /// With no freight config stored, saving deletes the method's freight settings on the
        /// freight connection.
        /// </summary>
        [Test]
        public void VersandartenEdit_SavesTheStoredMethod_AndDeletesItsFreightSettings()
        {
            // The editor opened for key 5 reads its row through Versandart's first answer.
            using (var form = new VersandartenEdit(5))
            {
                // Show raises the form's load; right after it, the name box holds the stored name.
                form.Show();
                Assert.That(Control<TextBox>(form, "tbName").Text, Is.EqualTo("DHL Paket"));

                // Only the name changes; every other field keeps what was loaded.
                Control<TextBox>(form, "tbName").Text = "DHL Paket Express";
                // PerformClick raises Click on this thread, so the save has run and its statements
                // are in _fake and _freight by the time the next line runs.
                Control<Button>(form, "btSave").PerformClick();

                // OK is the result that tells the editor's caller that the method was saved.
                Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
                // Single fails when the save sent no UPDATE of tVersandArt, or more than one.
                IDictionary<string, object> update = _fake.Sent("UPDATE tVersandArt SET").Single();
                // The parameter values of that UPDATE; the new name has to be among them.
                Assert.That(update.Values, Does.Contain("DHL Paket Express"));
                // @pk0 is the key parameter of the UPDATE. It must be 5, the row the editor was
                // opened with, so the save changed that row rather than adding one.
                Assert.That(Convert.ToInt32(update["@pk0"]), Is.EqualTo(5));
                // Freight shipment is not switched on: its settings of the method are removed.
                Assert.That(_freight.ReceivedCalls().Where(c => c.GetMethodInfo().Name == nameof(IDatabaseConnection.ExecuteNonQuery))
                    .Select(c => (string)c.GetArguments()[0]), Has.Some.StartsWith("DELETE"));
            }
        }

        /// <summary>
        /// A freight config returned by the freight connection makes the editor show freight
        /// shipment as on, and saving sends that config back as a single UPDATE that carries its
        /// note.
        /// </summary>
        [Test]
        public void VersandartenEdit_StoredFreightSettings_AreSavedAgainWithTheMethod()
        {
            // Arg.Any on all three arguments makes every Query for FreightShipmentConfig, whatever
            // its SQL, parameters or third argument, return this one config with the note Avis.
            _freight.Query<CYLATRO.Wawi.Delivery.Core.FreightShipment.Models.FreightShipmentConfig>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new CYLATRO.Wawi.Delivery.Core.FreightShipment.Models.FreightShipmentConfig { Note = "Avis" } });
            using (var form = new VersandartenEdit(5))
            {
                form.Show();
                // The check box reflects the config supplied by the Query answer.
                Assert.That(Control<CheckBox>(form, "cbEnableFreightShipment").Checked, Is.True);

                // The method is saved unchanged, so only the loaded config goes out again.
                Control<Button>(form, "btSave").PerformClick();
                Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
            }
            // Freight shipment is on: its settings go through the core's mediator to 007's repository as an update.
            object[] update = _freight.ReceivedCalls().Single(c => c.GetMethodInfo().Name == nameof(IDatabaseConnection.ExecuteNonQuery)).GetArguments();
            // Single above fails if the freight connection received any second ExecuteNonQuery, so
            // there is no DELETE beside the update here. Argument 0 is the update's SQL.
            Assert.That((string)update[0], Does.StartWith("UPDATE dbo.tVersandArtSpedition"));
            // Argument 1 is the update's parameter object. Its cHinweis property is read by
            // reflection because the test does not name the object's type, and it must carry the
            // note from the Query answer.
            Assert.That(update[1].GetType().GetProperty("cHinweis").GetValue(update[1]), Is.EqualTo("Avis"));
        }

        /// <summary>
        /// When writing the freight settings throws, the exception leaves the save and the editor
        /// does not report OK.
        /// </summary>
        [Test]
        public void VersandartenEdit_FreightSettingsThatFailToSave_KeepTheDialogOpen()
        {
            // When...Do makes every ExecuteNonQuery on the freight connection throw, whatever its
            // arguments. The editor reaches that call on save, as the first test shows with its
            // DELETE.
            _freight.When(connection => connection.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => throw new InvalidOperationException("Verbindung unterbrochen"));
            using (var form = new VersandartenEdit(5))
            {
                form.Show();

                // Assert.Throws takes PerformClick as its Action. The exception passes out of the
                // save handler and through PerformClick to the test.
                Assert.Throws<InvalidOperationException>(Control<Button>(form, "btSave").PerformClick);
                // After the failure the result is anything but OK, so the editor's caller would
                // not take the method as saved.
                Assert.That(form.DialogResult, Is.Not.EqualTo(DialogResult.OK));
            }
        }

        /// <summary>
        /// A method on the carrier-shipping interface is refused while its settings name no carrier
        /// account: the stored Amazon key does not count, and a cancelled settings dialog changes
        /// nothing. Confirming the dialog with an account lets the save write provider 3 and
        /// account 4.
        /// </summary>
        [Test]
        public void VersandartenEdit_CylatroShippingWithoutItsSettings_IsNotSaved_AmazonSettingsDoNotCount_CancelledSettingsNeither_TheCarriersOnesAre()
        {
            // The answers below give tShipperAccount columns of their own, so any cached column
            // list for it is dropped first.
            VergissSpalten("tShipperAccount");
            // Method 5 is on the carrier-shipping interface, and its stored settings hold only
            // Amazon.VersandartName. Every count is 0, and one provider (3) and one account (4)
            // exist; anything else goes on to Versandart. The lambda is evaluated again on every
            // query.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tVersandArt WHERE") ? FakeConnection.Row("kVersandArt", 5, "cName", "DHL Paket", "nVersandSchnittstelle", (int)cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING)
                : sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration") ? FakeConnection.Row("cKey", "Amazon.VersandartName", "cValue", "DHL Paket")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 0)
                : sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? FakeConnection.Row("kShippingServiceProvider", 3, "cName", "Hermes", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Hermes)
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "Hermes Versand", "nAccountType", 0)
                : Versandart(sql, parameters));
            // Opening runs the loads above; no settings dialog is involved yet.
            using (var form = new VersandartenEdit(5))
            {
                form.Show();
                // First save, with no carrier and no account among the stored settings.
                Control<Button>(form, "btSave").PerformClick();

                // Refused: the result is not OK.
                Assert.That(form.DialogResult, Is.Not.EqualTo(DialogResult.OK));
                // No UPDATE of tVersandArt was sent either, so the refusal came before anything
                // was written.
                Assert.That(_fake.Sent("UPDATE tVersandArt"), Is.Empty);
                // The expected text is the resource property itself, so it matches in whatever
                // culture the resources resolve to while the test runs.
                Assert.That(_messages.ReceivedCalls().Select(c => c.GetArguments()[0] as string),
                    Has.Some.EqualTo(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_VersandartenEdit_Save_ShippingConfigurationMissing_TextBox_Text));

                // The carrier's settings dialog: cancelled, the settings are still missing; with OK the method is saved with them.
                Control<ComboBox>(form, "cbVersanddienstleister").SelectedIndex = 0;
                // Steers the Idle handler. With false, the first opening of the settings dialog is
                // closed without OK; with true, the second opening picks the account and confirms.
                bool ok = false;
                // Runs on each Application.Idle while it is attached, and acts only when a
                // settings form is visible; idle moments without one pass without effect.
                EventHandler dialog = (sender, e) =>
                {
                    // Application.OpenForms holds every open form; the first visible settings form
                    // is the one the editor has just opened.
                    var einstellungen = Application.OpenForms.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.CylatroShippingConfigurationForm>().FirstOrDefault(f => f.Visible);
                    if (einstellungen == null)
                        return;
                    if (ok)
                    {
                        // The settings form holds exactly one shared settings control, and the
                        // base account picker of its view model is where the account is chosen.
                        var konto = einstellungen.Controls.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ShippingConfigurationControlBase>().Single().DataSource.BaseShippingAccount;
                        // The only account the picker's filter offers is taken, as a user choosing
                        // it from the list would; this is account 4 of the answers.
                        konto.ShipperAccount = konto.FilteredShipperAccounts.Single();
                        // The settings form's OK, found by name inside that form and not in the
                        // editor, writes the chosen values back.
                        Control<Button>(einstellungen, "btnOK").PerformClick();
                    }
                    else
                        einstellungen.Close();
                };
                // Attached only around the two clicks that open the settings dialog. The finally
                // removes it even when an assertion inside the try fails, so the handler cannot
                // act during later tests.
                Application.Idle += dialog;
                try
                {
                    // The settings dialog keeps this call waiting until the handler closes it;
                    // Application.Idle fires from the message loop that runs meanwhile.
                    Control<Button>(form, "btnConfigCylatroShipping").PerformClick();
                    // Save after the cancelled dialog.
                    Control<Button>(form, "btSave").PerformClick();
                    // Still nothing written: cancelling left the settings as incomplete as before.
                    Assert.That(_fake.Sent("UPDATE tVersandArt"), Is.Empty);

                    // The next opening of the dialog is confirmed with the account.
                    ok = true;
                    // Second opening; this time the handler sets account 4 and clicks OK.
                    Control<Button>(form, "btnConfigCylatroShipping").PerformClick();
                }
                finally
                {
                    // Removed before the final save, which no longer opens the settings dialog.
                    Application.Idle -= dialog;
                }
                // Saved with the settings from the confirmed dialog.
                Control<Button>(form, "btSave").PerformClick();
                // OK now that the settings name a carrier account.
                Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
                // Each UPDATE of tVersandschnittstellenkonfiguration carries one key and one value
                // as @cKey and @cValue. ToDictionary turns the sent ones into a key-to-value map
                // and throws if a key was sent twice.
                var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
                // Values arrive as text: provider 3 and account 4 from the answers above are
                // written as '3' and '4'.
                Assert.That(saved["kShippingServiceProvider"], Is.EqualTo("3"));
                Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
            }
        }

        /// <summary>
        /// The Amazon label settings dialog opens with the stored error-label switch on. Turning it
        /// off there is saved with the method as False.
        /// </summary>
        [Test]
        public void VersandartenEdit_AmazonsPrimeSettings_OpenWithTheStoredOnes_AndAreSavedWithTheMethod()
        {
            // The stored settings; the first row sets the error-label switch to True.
            var gespeichert = FakeConnection.Row("cKey", "SellerFulfilledPrime.PrintErrorLabels", "cValue", "True");
            // Rows.Add fills the columns by position, cKey then cValue, and gives the second
            // stored key.
            gespeichert.Rows.Add("Amazon.VersandartName", "Prime");
            // Method 5 is on the VERSAND_ONLINE_BY_AMAZON interface. The settings read returns
            // gespeichert, which is built once, so every read gets that same table. SQL that is
            // not listed gets null, with no fall-back to Versandart.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tVersandArt WHERE") ? FakeConnection.Row("kVersandArt", 5, "cName", "Prime", "nVersandSchnittstelle", (int)cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON)
                : sql.StartsWith("SELECT TOP 0 * FROM tVersandArt") ? Tabelle("kVersandArt", "cName", "cAktiv", "fPrice", "fEKPreis", "nVersandSchnittstelle", "cAmazonCarrierCode", "kVersanddatenExportVorlage", "cZahlungsInfo")
                : sql.StartsWith("SELECT * FROM tSpracheUsed") ? FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "cISO", "ger", "nStandard", 1)
                : sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration") ? gespeichert
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", sql.Contains("cName = @cName") ? 0 : 1)
                : null);
            // Null until the handler has acted, then the state the check box had when the dialog
            // opened. Once it is set, the handler also stops acting a second time.
            bool? geladen = null;
            // Runs on each idle moment of the message loop while the dialog is open.
            EventHandler einstellungen = (_, _) =>
            {
                // The first visible Amazon label settings form, if one is open.
                var dialog = Application.OpenForms.OfType<Forms.Einstellungen.VersandZahlung.Amazon.View.AmazonShippingLabelsConfigurationForm>().FirstOrDefault(f => f.Visible);
                // Nothing to do before the dialog is up, or once the handler has already acted.
                if (dialog == null || geladen != null)
                    return;
                // Found anywhere in the dialog, nested controls included, and taken as a CheckBox
                // by a cast.
                var fehleretiketten = (CheckBox)dialog.Controls.Find("_printErrorLabels", true)[0];
                // Read before it is changed, so the later assertion sees the stored state and not
                // the test's change.
                geladen = fehleretiketten.Checked;
                // Turned off, so the save must then write False.
                fehleretiketten.Checked = false;
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("cylatroInformationFooter", true)[0]).getButton(privaNix.cylatroFooterType.Apply).PerformClick();
                // A dialog that its button left open is closed, and the test fails on what is missing.
                if (dialog.Visible)
                    dialog.Close();
            };
            // The editor is opened as in the other tests; the handler is attached only after Show.
            using (var form = new VersandartenEdit(5))
            {
                form.Show();
                Application.Idle += einstellungen;
                try
                {
                    // Waits until the settings dialog has been closed, either by its Apply button
                    // or by the handler's Close.
                    Control<Button>(form, "btnAmazonConfig").PerformClick();
                }
                finally
                {
                    Application.Idle -= einstellungen;
                }
                // The method's save, which is when the changed setting has to be written.
                Control<Button>(form, "btSave").PerformClick();
            }

            // Checked after the editor is disposed: the handler ran and saw the stored True.
            Assert.That(geladen, Is.True, "the dialog shows the stored setting");
            // Only the UPDATEs that set cValue for the error-label key are picked; there must be
            // exactly one, and it must carry False.
            Assert.That(_fake.Sent("UPDATE tVersandschnittstellenkonfiguration SET cValue").Where(p => Equals(p["@cKey"], "SellerFulfilledPrime.PrintErrorLabels"))
                .Select(p => p["@cValue"]), Is.EqualTo(new[] { "False" }));
        }

        /// <summary>
        /// The stored export template is shown by its name, and the template chosen instead is the
        /// value the UPDATE writes.
        /// </summary>
        [Test]
        public void VersandartenEdit_ShowsTheStoredExportTemplate_AndSavesTheChosenOne()
        {
            // Method 5 points at template 3, and tExportvorlage offers 2 and 3. The column layout
            // of tVersandArt has just four columns, and everything else is null.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tVersandArt WHERE") ? FakeConnection.Row("kVersandArt", 5, "cName", "DHL Paket", "nVersandSchnittstelle", 1, "kVersanddatenExportVorlage", 3)
                : sql.StartsWith("SELECT TOP 0 * FROM tVersandArt") ? Tabelle("kVersandArt", "cName", "nVersandSchnittstelle", "kVersanddatenExportVorlage")
                : sql.StartsWith("SELECT * FROM tSpracheUsed") ? FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "cISO", "ger", "nStandard", 1)
                : sql.StartsWith("SELECT * FROM tExportvorlage") ? Zeilen(FakeConnection.Row("kExportvorlage", 2, "cName", "CSV"), FakeConnection.Row("kExportvorlage", 3, "cName", "DHL Export"))
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", sql.Contains("cName = @cName") ? 0 : 1)
                : null);
            using (var form = new VersandartenEdit(5))
            {
                form.Show();
                // The export template list, which displays templates by name.
                var vorlagen = Control<ComboBox>(form, "cmbExportVorlage");
                // The list shows the stored template 3 by its name.
                Assert.That(vorlagen.Text, Is.EqualTo("DHL Export"));

                // Index 0 is the first template of the answer, key 2.
                vorlagen.SelectedIndex = 0;
                Control<Button>(form, "btSave").PerformClick();

                // The parameters of the one UPDATE of method 5.
                IDictionary<string, object> update = _fake.Sent("UPDATE tVersandArt SET").Single();
                // The SQL of that same UPDATE; Statements is keyed by the text that was sent.
                string sql = _fake.Statements.Single(s => s.Key.StartsWith("UPDATE tVersandArt SET")).Key;
                // Every parameter in the SQL is written with @, so the number of @ before the
                // column name gives the position of that column's value. Example: 'SET [cName] =
                // @p0, [nVersandSchnittstelle] = @p1, [kVersanddatenExportVorlage] = @p2' has two
                // @ before the column, so its value is @p2.
                int index = sql.Substring(0, sql.IndexOf("[kVersanddatenExportVorlage]", StringComparison.Ordinal)).Count(c => c == '@');
                // The value at that position must be 2, the template picked above.
                Assert.That(Convert.ToInt32(update["@p" + index]), Is.EqualTo(2));
            }
        }

        /// <summary>
        /// Choosing the export interface without its licence shows the licence message, and the
        /// method is still saved, but with no interface.
        /// </summary>
        [Test]
        public void VersandartenEdit_WithoutTheExportLicence_SavesTheMethodWithoutExportInterface()
        {
            // Default answers from SetUp, in which the stored method has interface 1.
            using (var form = new VersandartenEdit(5))
            {
                form.Show();
                // The interface type list, whose DataSource is a sequence of EnumValue.
                var typ = Control<ComboBox>(form, "cbVersandartTyp");
                // Selects the entry whose Value is the export interface, as a user picking it
                // would.
                typ.SelectedItem = ((IEnumerable<EnumValue>)typ.DataSource).Single(wert => wert.Value == (int)cylatroVersandartBase.VersandSchnittstelle.VERSANDDATEN_EXPORT);

                // The save runs the licence check for the chosen interface.
                Control<Button>(form, "btSave").PerformClick();

                // The licence message is among the texts shown.
                Assert.That(_messages.ReceivedCalls().Select(c => c.GetArguments()[0] as string),
                    Has.Some.Contains(Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten.Versandarten_VersandartenEdit_Save_LicenseInvalid_Message));
                // The save still sent one UPDATE of method 5.
                IDictionary<string, object> update = _fake.Sent("UPDATE tVersandArt SET").Single();
                // The SQL of that UPDATE, taken from Statements by its prefix.
                string insert = _fake.Statements.Single(s => s.Key.StartsWith("UPDATE tVersandArt SET")).Key;
                // Position of the interface column's parameter, counted by the @ signs before it
                // as in the export-template test.
                int index = insert.Substring(0, insert.IndexOf("[nVersandSchnittstelle]", StringComparison.Ordinal)).Count(c => c == '@');
                // The value written is KEINE, not the export interface that was selected.
                Assert.That(Convert.ToInt32(update["@p" + index]), Is.EqualTo((int)cylatroVersandartBase.VersandSchnittstelle.KEINE));
            }
        }

        /// <summary>
        /// Cancelling the freight dialog keeps the config the editor held before the dialog opened.
        /// </summary>
        [Test]
        public void VersandartenEdit_CancelledFreightDialog_KeepsTheFreightSettings()
        {
            // The freight dialog of 007 answers "not updated" when cancelled; the settings before it stay.
            var ui = Substitute.For<CYLATRO.Wawi.Delivery.Core.Contracts.ApplicationServices.IFreightShipmentUiService>();
            // ReturnsForAnyArgs makes any call return an already completed task holding (false,
            // null); the default arguments serve only to name the method.
            ui.OpenFreightShipmentConfigDialogAsync(default, default, default).ReturnsForAnyArgs(System.Threading.Tasks.Task.FromResult<(bool, IFreightShipmentConfig)>((false, null)));
            using (var form = new VersandartenEdit(5))
            {
                // The config the editor holds before the dialog; the assertion checks that this
                // exact instance survives.
                var config = new CYLATRO.Wawi.Delivery.Core.FreightShipment.Models.FreightShipmentConfig { Note = "Avis" };
                // Written into the private field before Show.
                Set(form, "_freightShipmentConfig", config);
                // The editor then uses this UI service when the configure button is clicked.
                Set(form, "_freightShipmentUiService", ui);
                form.Show();

                // The test enables the button itself, so the click reaches its handler without
                // first building the state that enables it.
                Control<Button>(form, "btConfigureFreightShipment").Enabled = true;
                // Opens the freight dialog through the substitute, which answers 'not updated'.
                Control<Button>(form, "btConfigureFreightShipment").PerformClick();
                // DoEvents processes whatever the click left queued on the message loop before the
                // field is read.
                Application.DoEvents();

                // SameAs requires the very instance set above, replaced neither by the null from
                // the dialog's answer nor by a copy.
                Assert.That(typeof(VersandartenEdit).GetField("_freightShipmentConfig", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form), Is.SameAs(config));
            }
        }

        /// <summary>
        /// Deleting a shipping class that articles still hold keeps the class in the list and shows
        /// a message with its name and the number of articles.
        /// </summary>
        [Test]
        public void VersandklassenVerwaltung_KeepsAClassThatArticlesHold_AndNamesTheirNumber()
        {
            // One class, key 2, and every count over tArtikel returns 12.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tVersandklasse") ? FakeConnection.Row("kVersandklasse", 2, "cName", "Sperrgut")
                : sql.StartsWith("SELECT COUNT(*) FROM tArtikel") ? FakeConnection.Row("n", 12)
                : null);
            using (var form = new VersandklassenVerwaltung())
            {
                form.Show();
                var liste = Control<ListView>(form, "lvVersandklassen");
                // The only row is selected, because the delete button acts on the selection.
                liste.Items[0].Selected = true;
                // The delete button is taken by its item name from the form's single ToolStrip.
                form.Controls.OfType<ToolStrip>().Single().Items["tsbLoeschen"].PerformClick();

                // The class is still listed after the delete.
                Assert.That(liste.Items.Count, Is.EqualTo(1));
                // Some message names the class and some message names the count 12; this can be
                // one message or two.
                Assert.That(_messages.ReceivedCalls().Select(c => c.GetArguments()[0] as string), Has.Some.Contains("Sperrgut").And.Some.Contains("12"));
            }
        }

        /// <summary>
        /// The payment methods' list refuses to close while the standard method is inactive, and
        /// closes once the method is active.
        /// </summary>
        [Test]
        public void ZahlungsartenVerwaltung_StaysOpenWithoutAnActiveStandardPaymentMethod()
        {
            // Captured by the answer lambda, so changing it later changes what the next read of
            // the standard method returns.
            bool standardAktiv = false;
            // DB.Verbindung is set directly here: each connection request builds a new
            // FakeConnection over the same lambda, and _fake plays no part.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tZahlungsart WHERE nIstStandard") ? FakeConnection.Row("kZahlungsart", 1, "cName", "Vorkasse", "nActive", standardAktiv ? 1 : 0, "nIstStandard", 1)
                : null);
            using (var form = new ZahlungsartenVerwaltung())
            {
                form.Show();
                // First close, with the standard method inactive.
                form.Close();
                // The form stays visible, so the close was cancelled.
                Assert.That(form.Visible, Is.True);
                // A message was shown for the refusal.
                Assert.That(_messages.ReceivedCalls(), Is.Not.Empty);

                // From now on the read answers nActive 1.
                standardAktiv = true;
                // Second close, which is now allowed.
                form.Close();
                Assert.That(form.Visible, Is.False);
            }
        }

        /// <summary>
        /// A new payment method is inserted with the key already set on the object, 8, and
        /// insertInDB returns that key.
        /// </summary>
        [Test]
        public void NewPaymentMethod_IsInsertedWithTheKeyReservedBySpGetAndUpdatePK()
        {
            // Only the column layout of tZahlungsart is answered, with kZahlungsart and cName.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT TOP 0 * FROM tZahlungsart") ? Tabelle("kZahlungsart", "cName") : null);
            // ZahlungsartBearbeiten reserves the key of a new payment method before it inserts the method.
            var zahlungsart = new ixdaZa { kZahlungsart = 8, cName = "Rechnung" };

            // insertInDB returns 8, the key that was set before the insert.
            Assert.That(zahlungsart.insertInDB(), Is.EqualTo(8));
            // The INSERT writes kZahlungsart 8 itself. Convert.ToInt32 accepts the value whether
            // it arrives as a number or as text.
            Assert.That(Convert.ToInt32(_fake.Inserted("tZahlungsart", "kZahlungsart")), Is.EqualTo(8));
        }

        /// <summary>
        /// A further language that has no name of its own is saved with an empty name.
        /// </summary>
        [Test]
        public void ZahlungsartBearbeiten_ALanguageWithoutName_IsSavedWithAnEmptyName_NotWithItsPlaceholder()
        {
            // Language 1 is the standard one and language 2 a further one; tZahlungsartSprache has
            // five columns.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kSprache, cISO, nStandard FROM tSpracheUsed") ? FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1)
                : sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 0") ? FakeConnection.Row("kSprache", 2, "cNameDeu", "Englisch", "cISO", "eng", "nStandard", 0)
                : sql.StartsWith("SELECT TOP 0 * FROM tZahlungsartSprache") ? Tabelle("kZahlungsart", "kSprache", "cName", "cPrtString", "cPrtStringVor")
                : null);
            // Payment method 3, with a name for its main row only.
            using (var form = new ZahlungsartBearbeiten(new ixdaZa { kZahlungsart = 3, cName = "Rechnung" }))
            {
                form.Show();
                // The save writes the language rows; the assertion below reads the cName of the
                // update.
                Control<Button>(form, "btnSave").PerformClick();
            }

            // The English row shows "nicht gesetzt" while it has no name.
            Assert.That(_fake.Updated("tZahlungsartSprache", "cName"), Is.EqualTo(""));
        }

        /// <summary>
        /// A new account without a user name is not saved, and choosing a carrier puts that
        /// carrier's control into the account panel.
        /// </summary>
        [Test]
        public void ShipperAccountManagement_KeepsAnAccountWithoutUserNameUnsaved_AndShowsEachCarriersAccountControl()
        {
            // Providers 1 (HermesHsi) and 2 (ParcelOne). Any statement naming tShipperAccount, the
            // account list included, gets an empty four-column table, so no account exists yet.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? Zeilen(FakeConnection.Row("kShippingServiceProvider", 1, "cName", "Hermes HSI", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesHsi),
                        FakeConnection.Row("kShippingServiceProvider", 2, "cName", "ParcelOne", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.ParcelOne))
                : sql.Contains("tShipperAccount") ? Tabelle("kShipperAccount", "cName", "cUserName", "kShippingServiceProvider")
                : null);
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                // Adds an account entry.
                Control<Button>(form, "btnAddSub").PerformClick();
                // Only the name is given; the user name stays empty.
                Control<TextBox>(form, "tbConfigname").Text = "Hermes Versand";
                // OK, which is refused because the user name is missing.
                Control<Button>(form, "btnOk").PerformClick();

                // The form stays open.
                Assert.That(form.Visible, Is.True);
                // No INSERT reached tShipperAccount.
                Assert.That(_fake.Sent("INSERT INTO tShipperAccount"), Is.Empty);
                // A message was shown for the refusal.
                Assert.That(_messages.ReceivedCalls(), Is.Not.Empty);

                // Choosing Hermes HSI shows the control that signs the account in at the carrier.
                Control<ComboBox>(form, "cbVersanddienstleister").SelectedIndex = 0;
                // DoEvents lets the work that follows the selection run before the panel is read.
                Application.DoEvents();
                // The panel's first child is the control of the chosen carrier, compared by its
                // type name.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("HermesHsiGeneralDataControl"));
                // The name typed earlier survives the change of carrier.
                Assert.That(Control<TextBox>(form, "tbConfigname").Text, Is.EqualTo("Hermes Versand"));

                // A ParcelOne account keeps its consigner in the carrier's own control.
                Control<ComboBox>(form, "cbVersanddienstleister").SelectedIndex = 1;
                // The same wait after the second selection.
                Application.DoEvents();
                // Index 1, ParcelOne, puts its own control in place of the previous one.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("ParcelOneShipperAccountControl"));
            }
        }

        /// <summary>
        /// An account with a stored token shows the token image. A refused sign-in switches the
        /// status icon to the failure image and keeps it visible.
        /// </summary>
        [Test]
        public void ShipperAccountManagement_UpsAccountWithToken_ShowsIt_AndItsRefusedSignInShowsTheFailure()
        {
            // Provider 3 of the Ups kind, and account 4 on it with kOAuthToken 12.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? FakeConnection.Row("kShippingServiceProvider", 3, "cName", "UPS", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Ups)
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? FakeConnection.Row("kShipperAccount", 4, "cName", "UPS Versand", "cUserName", "A1B2C3", "kShippingServiceProvider", 3, "nAccountType", 0, "nTestAccount", 1, "kOAuthToken", 12)
                : null);
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                // The account control shown for the selected account.
                var ups = Control<Panel>(form, "pnlAccount").Controls[0];
                // The status icon, whose Image is compared below.
                var status = Control<PictureBox>(form, "statusIcon");
                // Reads a private field of the account control by name, so the icon's Image can be
                // matched by reference against the exact bitmap that the control holds.
                Func<string, object> bild = name => ups.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ups);

                // The panel holds the Ups control for account 4.
                Assert.That(ups.GetType().Name, Is.EqualTo("UPSGeneralDataControl"));
                // A stored token gives the token-exists bitmap.
                Assert.That(status.Image, Is.SameAs(bild("_tokenExistsbmp")));

                // The login is the account's connection test: the carrier's sign-in (a stand-in here) refuses it.
                Control<Button>(form, "btnLogin").PerformClick();
                // Lets the work that follows the sign-in finish on the message loop before the
                // icon is read.
                Application.DoEvents();
                // The failure bitmap replaces the token bitmap.
                Assert.That(status.Image, Is.SameAs(bild("_failedbmp")));
                // The icon stays visible to show the failure.
                Assert.That(status.Visible, Is.True);
            }
        }

        /// <summary>
        /// A Gls account that uses its own sender address is saved only once its contact id and
        /// city are filled, and its other address values go back as they were stored.
        /// </summary>
        [Test]
        public void ShipperAccountManagement_GlsAccountWithItsOwnSenderAddress_IsSavedOnlyWithItsContactIdAndCity()
        {
            // The answers below give tShipperAccount the test's own columns.
            VergissSpalten("tShipperAccount");
            // Provider 5 of the Gls kind. Account 4 has a customer id, an empty contact id and
            // city, address source 2 and country DE. There are two countries, six columns for
            // tShipperAccount, and every count is 1.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? FakeConnection.Row("kShippingServiceProvider", 5, "cName", "GLS", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Gls)
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? FakeConnection.Row("kShipperAccount", 4, "cName", "GLS Versand", "cUserName", "gls", "kShippingServiceProvider", 5, "cCustomerId", "C-1", "cContactId", "",
                        "nAddressSource", 2, "cAddressStreet", "Hauptstr.", "cAddressZipCode", "12345", "cAddressCity", "", "cAddressCountryISO", "DE")
                : sql.StartsWith("SELECT * FROM tLand")
                    ? Zeilen(FakeConnection.Row("cISO", "AT", "cName", "Österreich"), FakeConnection.Row("cISO", "DE", "cName", "Deutschland"))
                : sql.StartsWith("SELECT TOP 0 * FROM tShipperAccount")
                    ? Tabelle("kShipperAccount", "cName", "cCustomerId", "cContactId", "nAddressSource", "cAddressCity", "cAddressCountryISO")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : null);
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                // The first account's control is the Gls one.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("GlsShipperAccountControl"));
                // It shows the stored customer id.
                Assert.That(Control<TextBox>(form, "tbCustomerId").Text, Is.EqualTo("C-1"));
                // The country box shows the name that tLand gives for the stored ISO code DE.
                Assert.That(Control<ComboBox>(form, "cbCountry").Text, Is.EqualTo("Deutschland"));

                // Without the contact ID and the city of the account's own sender address, nothing is saved.
                Control<Button>(form, "btnOk").PerformClick();
                // Refused: the form stays open.
                Assert.That(form.Visible, Is.True);
                // Nothing was updated.
                Assert.That(_fake.Sent("UPDATE tShipperAccount"), Is.Empty);

                // The two missing values are filled in.
                Control<TextBox>(form, "tbContactId").Text = "K-7";
                Control<TextBox>(form, "tbCity").Text = "Berlin";
                // The second OK goes through.
                Control<Button>(form, "btnOk").PerformClick();
                // Updated reads the value that the UPDATE wrote for a column.
                Assert.That(_fake.Updated("tShipperAccount", "cContactId"), Is.EqualTo("K-7"));
                Assert.That(_fake.Updated("tShipperAccount", "cAddressCity"), Is.EqualTo("Berlin"));
                // Values that were not touched are written as stored: country DE.
                Assert.That(_fake.Updated("tShipperAccount", "cAddressCountryISO"), Is.EqualTo("DE"));
                // Address source 2, as stored.
                Assert.That(Convert.ToInt32(_fake.Updated("tShipperAccount", "nAddressSource")), Is.EqualTo(2));
            }
        }

        /// <summary>
        /// A PostAt account is refused without a usable org unit id, and an Internetmarkev2 account
        /// shows its stored EKP.
        /// </summary>
        [Test]
        public void ShipperAccountManagement_PostAtAccountNeedsItsUnitGuid_InternetmarkeShowsItsEkp()
        {
            VergissSpalten("tShipperAccount");
            // Providers 6 (Internetmarkev2) and 7 (PostAt). Account 8 on provider 6 has a stored
            // EKP and no org unit id; account 9 on provider 7 has no EKP and an org unit value
            // that is not a GUID. tShipperAccount has six columns.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? Zeilen(FakeConnection.Row("kShippingServiceProvider", 6, "cName", "Internetmarke", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarkev2),
                        FakeConnection.Row("kShippingServiceProvider", 7, "cName", "Post AT", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.PostAt))
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? Zeilen(FakeConnection.Row("kShipperAccount", 8, "cName", "Portokasse", "cUserName", "im", "kShippingServiceProvider", 6, "cEkp", "5012345678", "cOrgUnitGuid", ""),
                        FakeConnection.Row("kShipperAccount", 9, "cName", "Post", "cUserName", "post", "kShippingServiceProvider", 7, "cEkp", "", "cOrgUnitGuid", "keine"))
                : sql.StartsWith("SELECT TOP 0 * FROM tShipperAccount")
                    ? Tabelle("kShipperAccount", "cName", "cEkp", "cOrgUnitGuid", "cIban", "nAddressSource")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : null);
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                // Account 8, the first, is selected on Show, so its control is the Internetmarkev2
                // one.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("InternetmarkeV2ShipperAccountControl"));
                // Its stored EKP is shown.
                Assert.That(Control<TextBox>(form, "tbEkp").Text, Is.EqualTo("5012345678"));

                var treeView = Control<TreeView>(form, "treeView");
                // Selecting the second node switches to account 9.
                treeView.SelectedNode = treeView.Nodes[1];
                // Its control is the PostAt one.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("PostAtShipperAccountControl"));
                // OK with account 9's stored values.
                Control<Button>(form, "btnOk").PerformClick();
                // Refused: the form stays open.
                Assert.That(form.Visible, Is.True);
                // Nothing was updated.
                Assert.That(_fake.Sent("UPDATE tShipperAccount"), Is.Empty);

                // A well-formed GUID for the org unit.
                Control<TextBox>(form, "tbOrgUnitGuid").Text = "0b6a4f2e-3c1d-4e5f-8a9b-1c2d3e4f5a6b";
                // A bank account for the account.
                Control<TextBox>(form, "tbIban").Text = "AT611904300234573201";
                // The second OK goes through.
                Control<Button>(form, "btnOk").PerformClick();
                // The org unit id is written as typed.
                Assert.That(_fake.Updated("tShipperAccount", "cOrgUnitGuid"), Is.EqualTo("0b6a4f2e-3c1d-4e5f-8a9b-1c2d3e4f5a6b"));
                Assert.That(_fake.Updated("tShipperAccount", "cIban"), Is.EqualTo("AT611904300234573201"));
                // nAddressSource, which account 9's row did not carry, is written as 0.
                Assert.That(Convert.ToInt32(_fake.Updated("tShipperAccount", "nAddressSource")), Is.EqualTo(0));
            }
        }

        /// <summary>
        /// A DpdMeta return account shows its own control and switches to the label control when
        /// its account type changes. A DhlGkvApi4 account saves its bank account and shipper
        /// reference.
        /// </summary>
        [Test]
        public void ShipperAccountManagement_DhlAccountSavesItsBankAccountAndShipperReference_DpdMetaReturnsAccountHasItsOwnControl()
        {
            VergissSpalten("tShipperAccount");
            // Providers 10 (DhlGkvApi4) and 11 (DPDMeta). Account 12 on provider 11 is of type 2
            // with business unit B1, and account 13 on provider 10 is of type 0. tShipperAccount
            // has four columns.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? Zeilen(FakeConnection.Row("kShippingServiceProvider", 10, "cName", "DHL", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4),
                        FakeConnection.Row("kShippingServiceProvider", 11, "cName", "DPD", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDMeta))
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? Zeilen(FakeConnection.Row("kShipperAccount", 12, "cName", "DPD Retouren", "cUserName", "dpd", "kShippingServiceProvider", 11, "nAccountType", 2, "cIban", "DE02120300000000202051", "cDpdMetaBUnit", "B1"),
                        FakeConnection.Row("kShipperAccount", 13, "cName", "DHL Versand", "cUserName", "dhl", "kShippingServiceProvider", 10, "nAccountType", 0, "cIban", "DE02120300000000202051", "cDpdMetaBUnit", ""))
                : sql.StartsWith("SELECT TOP 0 * FROM tShipperAccount")
                    ? Tabelle("kShipperAccount", "cName", "cIban", "cShipperReference")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : null);
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                // The first account, 12, is of type 2 and shows the DpdMeta return control.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("DpdMetaShipperReturnAccountControl"));
                // It shows its stored business unit.
                Assert.That(Control<TextBox>(form, "tbBunit").Text, Is.EqualTo("B1"));
                // As a label account it needs the bank account of its cash on delivery, in the other control.
                var accountType = Control<ComboBox>(form, "cbAccountType");
                // Index 0 of the account types.
                accountType.SelectedIndex = 0;
                // DoEvents lets the panel swap finish.
                Application.DoEvents();
                // The label control replaces the return control.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("DpdMetaShipperAccountControl"));

                var treeView = Control<TreeView>(form, "treeView");
                // Node 1 is account 13.
                treeView.SelectedNode = treeView.Nodes[1];
                // Its control is the DhlGkvApi4 one.
                Assert.That(Control<Panel>(form, "pnlAccount").Controls[0].GetType().Name, Is.EqualTo("Dhlgkvapi4ShipperAccountControl"));
                // The stored IBAN is shown.
                Assert.That(Control<TextBox>(form, "tbIban").Text, Is.EqualTo("DE02120300000000202051"));
                // A new bank account.
                Control<TextBox>(form, "tbIban").Text = "DE89370400440532013000";
                // And a shipper reference.
                Control<TextBox>(form, "tbShipperReference").Text = "Lager Nord";
                Control<Button>(form, "btnOk").PerformClick();

                // The bank account is written as typed.
                Assert.That(_fake.Updated("tShipperAccount", "cIban"), Is.EqualTo("DE89370400440532013000"));
                // So is the shipper reference.
                Assert.That(_fake.Updated("tShipperAccount", "cShipperReference"), Is.EqualTo("Lager Nord"));
            }
        }

        /// <summary>
        /// An EKP that a shipping method uses survives a delete of all numbers, with a warning. A
        /// five-digit number is refused, and a nine-digit one is inserted for the account.
        /// </summary>
        [Test]
        public void DhlEkpManagement_KeepsANumberThatAShippingMethodUses_AndSavesANewOneOnlyWithItsDigits()
        {
            // The answers give tDHLEKP its own columns.
            VergissSpalten("tDHLEKP");
            // Provider 10, and account 13 without a parent, with numbers 21 and 22. The method
            // query answers a method only when @cEkpId is the text '21', so only number 21 is in
            // use. The insert answers key 23.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? FakeConnection.Row("kShippingServiceProvider", 10, "cName", "DHL", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4)
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? FakeConnection.Row("kShipperAccount", 13, "cName", "DHL Versand", "cUserName", "dhl", "kShippingServiceProvider", 10, "kShipperAccountParent", 0)
                : sql.StartsWith("SELECT * FROM tDHLEKP")
                    ? Zeilen(FakeConnection.Row("kDHLEKP", 21, "kShipperAccount", 13, "kParentDHLEKP", 0, "cEkp", "123456789", "cAnmerkung", "Paket"),
                        FakeConnection.Row("kDHLEKP", 22, "kShipperAccount", 13, "kParentDHLEKP", 0, "cEkp", "987654321", "cAnmerkung", "alt"))
                : sql.StartsWith("SELECT DISTINCT v.* FROM tVersandArt") && Equals(parameters["@cEkpId"], "21")
                    ? FakeConnection.Row("kVersandArt", 5, "cName", "DHL Paket")
                : sql.StartsWith("SELECT TOP 0 * FROM tDHLEKP")
                    ? Tabelle("kDHLEKP", "kShipperAccount", "kParentDHLEKP", "cEkp", "cAnmerkung")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("INSERT INTO tDHLEKP") ? FakeConnection.Row("kDHLEKP", 23)
                : null);
            // Which step the handler runs next: 0, then 1, then 2, at which it stops acting.
            int schritt = 0;
            // Whether the EKP dialog was still open after the first save.
            bool blieb = false;
            // Runs on each idle moment while the EKP dialog is open; each call performs at most
            // one step.
            EventHandler dialog = (sender, e) =>
            {
                // The first visible EKP management form.
                var ekp = Application.OpenForms.OfType<melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL.DhlEkpManagementForm>().FirstOrDefault(f => f.Visible);
                if (ekp == null)
                    return;
                // The number list.
                var liste = (CYLATRO.Common.Forms.ListView.DataListView)ekp.Controls.Find("dlvEKPList", true)[0];
                // The footer's save button.
                var speichern = ((privaNix.cylatroDialogFooter)ekp.Controls.Find("footer", true)[0]).getButton(privaNix.cylatroFooterType.Save);
                // Step 0: remove every number, add a row, type a short number, save.
                if (schritt == 0)
                {
                    // Both numbers are removed: the one that DHL Paket uses stays, with a warning.
                    foreach (ListViewItem zeile in liste.Items)
                        zeile.Selected = true;
                    ((Button)ekp.Controls.Find("btnRemove", true)[0]).PerformClick();
                    ((Button)ekp.Controls.Find("btnAdd", true)[0]).PerformClick();
                    // After the removal row 0 is the kept number 21, so the new row is row 1;
                    // column 0 is its number.
                    liste.EditCell(1, 0);
                    // The in-place editor receives five digits.
                    liste.Controls.Find("cellEditor", true)[0].Text = "12345";
                    // Focus moves to the list, away from the cell editor, before Save is clicked.
                    liste.Focus();
                    // Advanced before the click, so an idle moment during or after the save runs
                    // step 1 instead of repeating step 0.
                    schritt++;
                    // This save is expected to leave the dialog open.
                    speichern.PerformClick();
                }
                else if (schritt == 1)
                {
                    // Recorded on entering step 1: the dialog is still open, so the five-digit
                    // number was refused.
                    blieb = ekp.Visible;
                    // Row 1 again, the new row.
                    liste.EditCell(1, 0);
                    var editor = liste.Controls.Find("cellEditor", true)[0];
                    // Nine digits this time.
                    editor.Text = "555555555";
                    liste.Focus();
                    // Advanced to 2, at which the handler stops acting.
                    schritt++;
                    // Second save, which inserts the number; the dialog then closes and the wait
                    // on the button ends.
                    speichern.PerformClick();
                }
            };
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                Application.Idle += dialog;
                try
                {
                    // Waits while the EKP dialog is open; the handler drives both steps from the
                    // dialog's message loop.
                    Control<Button>(form, "btnOpenEkpManagement").PerformClick();
                }
                finally
                {
                    Application.Idle -= dialog;
                }
            }

            // Both steps ran.
            Assert.That(schritt, Is.EqualTo(2));
            // The dialog stayed open after the first save.
            Assert.That(blieb, Is.True);
            // Two messages: the warning for the kept number and the refusal of the short one.
            Assert.That(_messages.ReceivedCalls().Count(), Is.EqualTo(2));
            // The only delete is of 22; number 21, which a method uses, was kept.
            Assert.That(_fake.Sent("DELETE FROM tDHLEKP").Single()["@pk0"], Is.EqualTo(22));
            // The nine-digit number was inserted.
            Assert.That(_fake.Inserted("tDHLEKP", "cEkp"), Is.EqualTo("555555555"));
            // On account 13.
            Assert.That(_fake.Inserted("tDHLEKP", "kShipperAccount"), Is.EqualTo(13));
        }

        /// <summary>
        /// A linked account lists one row per number of its parent account. A number typed in the
        /// row of the parent's 22 is inserted with 22 as its parent and the linked account as its
        /// owner.
        /// </summary>
        [Test]
        public void DhlEkpManagement_LinkedAccountGetsARowForEachNumberOfItsParent_AndSavesTheNumberItEnters()
        {
            VergissSpalten("tDHLEKP");
            // Provider 10 of the DhlGkvApi3 kind; account 14 is linked to parent 13. The parent's
            // numbers are 21 and 22, and the account's own table holds 31 for 21; the insert
            // answers 32. The query for account 13 is told apart by its parameter, so its check
            // has to come before the general one with the same prefix.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider")
                    ? FakeConnection.Row("kShippingServiceProvider", 10, "cName", "DHL", "nShippingServiceProviderType", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi3)
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? FakeConnection.Row("kShipperAccount", 14, "cName", "DHL Filiale", "cUserName", "dhl", "kShippingServiceProvider", 10, "kShipperAccountParent", 13)
                : sql.StartsWith("SELECT * FROM tDHLEKP WHERE kShipperAccount") && Equals(parameters["@kShipperAccount"], 13)
                    ? Zeilen(FakeConnection.Row("kDHLEKP", 21, "kShipperAccount", 13, "kParentDHLEKP", 0, "cEkp", "123456789", "cAnmerkung", ""),
                        FakeConnection.Row("kDHLEKP", 22, "kShipperAccount", 13, "kParentDHLEKP", 0, "cEkp", "987654321", "cAnmerkung", ""))
                : sql.StartsWith("SELECT * FROM tDHLEKP WHERE kShipperAccount")
                    ? FakeConnection.Row("kDHLEKP", 31, "kShipperAccount", 14, "kParentDHLEKP", 21, "cEkp", "111111111", "cAnmerkung", "")
                : sql.StartsWith("SELECT TOP 0 * FROM tDHLEKP")
                    ? Tabelle("kDHLEKP", "kShipperAccount", "kParentDHLEKP", "cEkp", "cAnmerkung")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("INSERT INTO tDHLEKP") ? FakeConnection.Row("kDHLEKP", 32)
                : null);
            // -1 until the handler has acted, then the row count; once set, it also stops the
            // handler from running again.
            int zeilen = -1;
            EventHandler dialog = (sender, e) =>
            {
                // The first visible form for the linked account's numbers.
                var ekp = Application.OpenForms.OfType<melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL.DhlAlternativeEkpManagementForm>().FirstOrDefault(f => f.Visible);
                if (ekp == null || zeilen >= 0)
                    return;
                var liste = (CYLATRO.Common.Forms.ListView.DataListView)ekp.Controls.Find("dlvEKPList", true)[0];
                // The row count is read before any edit.
                zeilen = liste.Items.Count;
                // The parent's second number has no alternative yet: its row comes after the stored one.
                liste.EditCell(1, 1);
                // The new number goes into the second row's cell at column 1.
                liste.Controls.Find("cellEditor", true)[0].Text = "222222222";
                // Focus leaves the cell editor before Save.
                liste.Focus();
                ((privaNix.cylatroDialogFooter)ekp.Controls.Find("footer", true)[0]).getButton(privaNix.cylatroFooterType.Save).PerformClick();
            };
            using (var form = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm(new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository()))
            {
                form.Show();
                Application.Idle += dialog;
                try
                {
                    Control<Button>(form, "btnOpenEkpManagement").PerformClick();
                }
                finally
                {
                    Application.Idle -= dialog;
                }
            }

            // Two rows, one per parent number, although the account has only one row of its own.
            Assert.That(zeilen, Is.EqualTo(2));
            // The typed number was inserted.
            Assert.That(_fake.Inserted("tDHLEKP", "cEkp"), Is.EqualTo("222222222"));
            // Linked to the parent's number 22.
            Assert.That(_fake.Inserted("tDHLEKP", "kParentDHLEKP"), Is.EqualTo(22));
            // And owned by the linked account 14.
            Assert.That(_fake.Inserted("tDHLEKP", "kShipperAccount"), Is.EqualTo(14));
        }

        /// <summary>The record layer reads a table's columns once; the test's table has columns of its own.</summary>
        private static void VergissSpalten(string table)
        {
            // dSpaltenJeTabelle is a private static field of cylatroObject, read as a non-generic
            // IDictionary so that its key and value types need not be named.
            var columns = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The removal runs under a lock on the dictionary itself; removing a table that is not
            // in it leaves the dictionary unchanged.
            lock (columns)
                columns.Remove(table);
        }

        /// <summary>
        /// The Internetmarkev2 settings show the stored account and registered-mail option and
        /// offer only label accounts. They read the accounts again after the management form
        /// closes, refuse OK without a product, and write the changed values.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_InternetmarkeV2_ShowsTheStoredSettings_ReadsTheAccountsAgainAfterTheirManagement_RefusesNoProduct_AndOkWritesTheChangedOnes()
        {
            VergissSpalten("tShipperAccount");
            // Read by the answer lambda on each account query. The handler sets it before closing
            // the management form, so the read that follows includes account 7.
            bool neuesKonto = false;
            // Stored settings: account 4 and normal registered mail on. Accounts 4 (type 0) and 6
            // (type 2) exist, plus account 7 once neuesKonto is set.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarkev2, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "InternetmarkeV2EinschreibenNormal", "cValue", "True"))
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? Zeilen(new[] { FakeConnection.Row("kShipperAccount", 4, "cName", "Post Versand", "nAccountType", 0), FakeConnection.Row("kShipperAccount", 6, "cName", "Post Retouren", "nAccountType", 2) }
                        .Concat(neuesKonto ? new[] { FakeConnection.Row("kShipperAccount", 7, "cName", "Post Neu", "nAccountType", 0) } : new DataTable[0]).ToArray())
                : null, (form, einstellungen, model) =>
            {
                // The settings' view model, cast to the Internetmarkev2 type so the product can be
                // set on it directly.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.InternetmarkeV2ShippingConfigurationViewModel)einstellungen;
                // Only the account that creates labels is offered; the returns account is not.
                Erwarte(Control<ComboBox>(form, "cbUserAccount").Items.Cast<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>().Select(a => a.DisplayName), Is.EqualTo(new[] { "Post Versand" }));
                // The stored account 4 is the selected one.
                Erwarte(Control<ComboBox>(form, "cbUserAccount").SelectedIndex, Is.EqualTo(0));
                // The stored True is shown.
                Erwarte(Control<CheckBox>(form, "cbEinschreibenNormal").Checked, Is.True);

                // The account button opens the shipper accounts' management; an account added there is offered after it
                // closes, and the chosen one stays chosen.
                EventHandler idle = (sender, e) =>
                {
                    // The first visible management form; without one the handler has nothing to
                    // do.
                    var verwaltung = Application.OpenForms.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm>().FirstOrDefault(f => f.Visible);
                    if (verwaltung == null)
                        return;
                    // Set before Close, so the next account read sees account 7.
                    neuesKonto = true;
                    // Closing the management form hands control back to the settings dialog.
                    verwaltung.Close();
                };
                // Attached only around the click that opens the management form.
                Application.Idle += idle;
                try
                {
                    // Waits while the management form is open.
                    Control<Button>(form, "btnShipperManagement").PerformClick();
                }
                finally
                {
                    Application.Idle -= idle;
                }
                // Both label accounts now; the returns account is still left out.
                Erwarte(Control<ComboBox>(form, "cbUserAccount").Items.Cast<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>().Select(a => a.DisplayName),
                    Is.EqualTo(new[] { "Post Versand", "Post Neu" }));
                // The selection survives the refresh.
                Erwarte(Control<ComboBox>(form, "cbUserAccount").Text, Is.EqualTo("Post Versand"));

                // No product is chosen: the dialog stays open and the settings keep their values.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused: the dialog is still visible.
                Erwarte(form.Visible, Is.True);
                // Werte is the editor's configuration model. The product key is absent from it, so
                // the refused OK wrote nothing there.
                Erwarte(model.Werte.ContainsKey("InternetmarkeV2EFilialeLabelType"), Is.False);

                // Standardbrief is set on the view model rather than through a control.
                viewModel.InternetmarkeV2LabelType = Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums.InternetmarkeV2LabelTypes.Standardbrief;
                // A second registered-mail option turned on.
                Control<CheckBox>(form, "cbEinschreibenEinwurf").Checked = true;
                // The second OK.
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted; ImEinstellungsdialog then saves the method.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            // The key/value pairs sent by that save.
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // Standardbrief is written as 2.
            Assert.That(saved["InternetmarkeV2EFilialeLabelType"], Is.EqualTo("2"));
            // The option turned on above.
            Assert.That(saved["InternetmarkeV2EinschreibenEinwurf"], Is.EqualTo("True"));
            // The stored account goes back unchanged.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The Internetmarke settings show the stored product and write it back together with the
        /// registered mail chosen in the dialog.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_Internetmarke_ShowsTheStoredProduct_AndOkWritesItBackWithTheRegisteredMail()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4 and product 13; one account exists.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarke, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "EFilialeLabelType", "cValue", "13"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "Post Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast to the Internetmarke view model so its product can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.InternetmarkeShippingConfigurationViewModel)einstellungen;
                // The stored product 13 is the screen's StandardbriefInternational, which has that number too.
                Erwarte(viewModel.InternetmarkeLabelType, Is.EqualTo(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums.InternetmarkeLabelTypes.StandardbriefInternational));
                // The product's service type text is filled in.
                Erwarte(Control<TextBox>(form, "tbSelectedServiceType").Text, Is.Not.Empty);

                // Registered mail with return receipt turned on.
                Control<CheckBox>(form, "cbEinschreibenRueckschein").Checked = true;
                // OK with that change.
                Control<Button>(form, "btnOK").PerformClick();
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The product goes back unchanged, 13.
            Assert.That(saved["EFilialeLabelType"], Is.EqualTo("13"));
            // The option turned on above.
            Assert.That(saved["EinschreibenRueckschein"], Is.EqualTo("True"));
        }

        /// <summary>
        /// The DhlExpress settings show the stored product, weight and notice, refuse OK without a
        /// package size, and write the small package's sizes.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlExpress_ShowsTheStoredProduct_RefusesAPackageWithoutSize_AndOkWritesTheSmallPackage()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, product 8, weight 2.5 and the mail notice; no sizes.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlExpress, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "DhlExpressType", "cValue", "8"),
                        FakeConnection.Row("cKey", "Weight", "cValue", "2.5"), FakeConnection.Row("cKey", "UseEMailNotification", "cValue", "True"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Express", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast so the product can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.DhlExpressShippingConfigurationViewModel)einstellungen;
                // The stored product 8 is the timed express, whose delivery time is shown; the fixed weight and the mail
                // notice are the stored ones.
                Erwarte(viewModel.DhlExpressType, Is.EqualTo(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Enums.DhlExpressTypes.OnTime));
                // The delivery time picker is visible for that product.
                Erwarte(Control<DateTimePicker>(form, "dtpExpressTime").Visible, Is.True);
                // Weight 2.5, read from the stored text.
                Erwarte(Control<NumericUpDown>(form, "tbWeight").Value, Is.EqualTo(2.5m));
                // The weight can be edited.
                Erwarte(Control<NumericUpDown>(form, "tbWeight").Enabled, Is.True);
                // The stored mail notice is shown.
                Erwarte(Control<CheckBox>(form, "cbEmailNotification").Checked, Is.True);

                // No package size is stored: the dialog stays open and the settings keep their values.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);
                // No height was written into the model.
                Erwarte(model.Werte.ContainsKey("Height"), Is.False);

                // The small-package button fills the three sizes, which are saved below as height
                // 15, length 30 and width 60.
                Control<Button>(form, "btnSmallPackage").PerformClick();
                // Automatic weight instead of the fixed one.
                Control<RadioButton>(form, "rbWeightAutoCalc").Checked = true;
                Control<Button>(form, "btnOK").PerformClick();
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The sizes in the order height, length, width.
            Assert.That(new[] { saved["Height"], saved["Length"], saved["Width"] }, Is.EqualTo(new[] { "15", "30", "60" }));
            // Automatic weight as chosen.
            Assert.That(saved["AutoCalcWeight"], Is.EqualTo("True"));
            // The product goes back unchanged.
            Assert.That(saved["DhlExpressType"], Is.EqualTo("8"));
            // So does the account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The HermesHsi settings show the stored returns account among returns accounts only,
        /// class a package by its sizes, and write the other settings.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_HermesHsi_ShowsTheStoredReturnsAccount_ClassesThePackageBySize_AndOkWritesTheOtherSettings()
        {
            VergissSpalten("tShipperAccount");
            // Built once and returned for every matching read.
            DataTable hermes = FakeConnection.Row("kShipperAccount", 4, "cName", "Hermes Versand", "nAccountType", 0);
            // Likewise built once.
            DataTable retouren = FakeConnection.Row("kShipperAccount", 6, "cName", "Hermes Retouren", "nAccountType", 2);
            // The account read depends on its parameters: one whose value reads '6' gets the
            // returns account, one reading '4' gets the sending account, and any other, such as
            // the list read, gets both. Convert.ToString lets a number and text match alike.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesHsi, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "IsEnabledForReturn", "cValue", "True"),
                        FakeConnection.Row("cKey", "ReturnServiceShipperAccount", "cValue", "6"), FakeConnection.Row("cKey", "HermesHsiSizeType", "cValue", "2"),
                        FakeConnection.Row("cKey", "UseSmsNotification", "cValue", "True"))
                : sql.StartsWith("SELECT * FROM tShipperAccount")
                    ? (parameters.Values.Any(v => Equals(Convert.ToString(v), "6")) ? retouren : parameters.Values.Any(v => Equals(Convert.ToString(v), "4")) ? hermes : Zeilen(hermes, retouren))
                : null, (form, einstellungen, model) =>
            {
                // Cast so the size class can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.HermesHsiShippingConfigurationViewModel)einstellungen;
                // The returns account is offered among the returns accounts only, the sending one among the others.
                ComboBox retourenkonto = form.Controls.Find("selectCylatroShippingReturnUserAccountControl", true).Single().Controls.Find("cbUserAccount", true).OfType<ComboBox>().Single();
                // The returns picker sits in its own control and is searched for inside it,
                // because a search of the whole form for cbUserAccount would find the sending
                // picker too. Only the returns account is offered there.
                Erwarte(retourenkonto.Items.Cast<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>().Select(a => a.DisplayName), Is.EqualTo(new[] { "Hermes Retouren" }));
                // It shows the stored returns account 6.
                Erwarte(retourenkonto.Text, Is.EqualTo("Hermes Retouren"));
                // The stored SMS notice is on.
                Erwarte(Control<CheckBox>(form, "cbSmsNotification").Checked, Is.True);

                // 40 x 30 x 10 cm: the longest and the shortest side make 50 cm, class S.
                Control<TextBox>(form, "tbLength").Text = "40";
                Control<TextBox>(form, "tbWidth").Text = "30";
                // The third size completes the set 40, 30, 10 from which the class is taken.
                Control<TextBox>(form, "tbHeight").Text = "10";
                Erwarte(viewModel.HermesHsiSizeType, Is.EqualTo(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums.HermesHsiSizeTypes.S));

                // Enclosed return turned on.
                Control<CheckBox>(form, "cbUseEnclosedReturn").Checked = true;
                // A placeholder text for customer reference 1.
                Control<TextBox>(form, "tbCustomerReference1").Text = "{{ Auftrag.Nummer }}";
                // OK with those changes.
                Control<Button>(form, "btnOK").PerformClick();
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // S is written as 1, replacing the stored 2.
            Assert.That(saved["HermesHsiSizeType"], Is.EqualTo("1"));
            // The returns account goes back as stored.
            Assert.That(saved["ReturnServiceShipperAccount"], Is.EqualTo("6"));
            // Enclosed return is written under the key EnclosedReturnEnabled.
            Assert.That(saved["EnclosedReturnEnabled"], Is.EqualTo("True"));
            // Reference 1 is written under BeilegeReturnReference1, as typed.
            Assert.That(saved["BeilegeReturnReference1"], Is.EqualTo("{{ Auftrag.Nummer }}"));
            // The sending account goes back as stored.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The Gls settings refused without an account name only the general tab in their warning.
        /// With an account chosen, OK writes the new terms of trade and return kind.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_Gls_NamesTheTabWhoseSettingsAreRefused_AndOkWritesTheReturnServiceAndIncoterms()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: terms of trade 20, returns on and pick-and-return on; no account is
            // among them.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Gls, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "GlsIncoterms", "cValue", "20"), FakeConnection.Row("cKey", "IsEnabledForReturn", "cValue", "True"),
                        FakeConnection.Row("cKey", "PickAndReturn", "cValue", "True"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "GLS Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast so the account picker can be reached.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.GlsShippingConfigurationViewModel)einstellungen;
                // The stored incoterms 20 are DAP, chosen in the other settings' list.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbIncoterms").SelectedItem).Value, Is.EqualTo(20));
                // The stored return kind is selected.
                Erwarte(Control<RadioButton>(form, "rbPickAndReturn").Checked, Is.True);

                // No account is stored: the dialog stays open, and the warning names the general tab only.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);
                // Single: exactly one message, since SetUp cleared the substitute.
                string warnung = _messages.ReceivedCalls().Select(c => c.GetArguments()[0] as string).Single();
                // It contains the general tab's display-name key.
                Erwarte(warnung, Does.Contain("ShippingConfiguration_GlsBasicSettingsControl_DisplayName"));
                // And not the key of the other settings' tab.
                Erwarte(warnung, Does.Not.Contain("ShippingConfiguration_GlsOtherSettingsControl_DisplayName"));

                // The user picks the account (the picker writes only a choice made in it).
                viewModel.BaseShippingAccount.ShipperAccount = viewModel.BaseShippingAccount.FilteredShipperAccounts.Single();
                ComboBox incoterms = Control<ComboBox>(form, "cbIncoterms");
                // The entry with Value 10 replaces the stored 20.
                incoterms.SelectedItem = incoterms.Items.Cast<EnumValue>().Single(e => e.Value == 10);
                // Shop return instead of pick-and-return.
                Control<RadioButton>(form, "rbShopReturn").Checked = true;
                // OK with the account and the changes.
                Control<Button>(form, "btnOK").PerformClick();
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The new terms of trade.
            Assert.That(saved["GlsIncoterms"], Is.EqualTo("10"));
            // Pick-and-return was turned off by choosing the other radio button.
            Assert.That(saved["PickAndReturn"], Is.EqualTo("False"));
            // Shop return on.
            Assert.That(saved["ShopReturn"], Is.EqualTo("True"));
            // Returns stay on, as stored.
            Assert.That(saved["IsEnabledForReturn"], Is.EqualTo("True"));
            // The chosen account 4.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The DhlIntraship settings refuse export documents without their grouped position text
        /// and refuse a minimum age of 1; once both are set, OK writes them.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlIntraship_RefusesExportDocumentsWithoutTheirGroupedPositionText_AndAMinimumAgeOfOne_ThenWritesThem()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, export documents on, export type 0, minimum age 18 on,
            // and sizes.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlIntraship, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "CreateExportDocuments", "cValue", "True"),
                        FakeConnection.Row("cKey", "ExportType", "cValue", "0"), FakeConnection.Row("cKey", "UseMinimumAge", "cValue", "True"),
                        FakeConnection.Row("cKey", "MinimumAge", "cValue", "18"), FakeConnection.Row("cKey", "Height", "cValue", "10"),
                        FakeConnection.Row("cKey", "Length", "cValue", "20"), FakeConnection.Row("cKey", "Width", "cValue", "30"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast so the export documents' text can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship.DhlIntrashipShippingConfigurationViewModel)einstellungen;
                // Export documents shown as on.
                Erwarte(Control<CheckBox>(form, "cbExportDocuments").Checked, Is.True);
                // Minimum age 18 shown.
                Erwarte(Control<NumericUpDown>(form, "tbMinimumAge").Value, Is.EqualTo(18));

                // Export documents are made, and no text names their grouped positions: the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);
                // The text key is not in the model.
                Erwarte(model.Werte.ContainsKey("GroupedPositionText"), Is.False);

                // The export documents' dialog opens from its button and, with OK, gives the text; an age of 1 is still refused.
                EventHandler exportDokumente = (sender, e) =>
                {
                    // The export documents' form, once it is visible.
                    var dokumente = Application.OpenForms.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship.DhlExportDocumentsSettingsForm>().FirstOrDefault(f => f.Visible);
                    // Once its result is OK the form is closing, so the handler stops acting.
                    if (dokumente == null || dokumente.DialogResult == DialogResult.OK)
                        return;
                    // The grouped position text.
                    Control<TextBox>(dokumente, "tbGroupedPositionText").Text = "Waren";
                    // Setting DialogResult on a form shown as a dialog closes it with that result.
                    dokumente.DialogResult = DialogResult.OK;
                };
                // Attached only around the button that opens that form.
                Application.Idle += exportDokumente;
                try
                {
                    // Waits while the export documents' form is open.
                    Control<Button>(form, "btnConfigureExportDocuments").PerformClick();
                }
                finally
                {
                    Application.Idle -= exportDokumente;
                }
                // The text reached the export documents' view model.
                Erwarte(viewModel.IntrashipExportDocumentsSettingsViewModel.GroupedPositionText, Is.EqualTo("Waren"));
                // A minimum age of 1.
                Control<NumericUpDown>(form, "tbMinimumAge").Value = 1;
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // 21 is accepted.
                Control<NumericUpDown>(form, "tbMinimumAge").Value = 21;
                Control<Button>(form, "btnOK").PerformClick();
                // OK now that both values are valid.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The text from the sub-dialog.
            Assert.That(saved["GroupedPositionText"], Is.EqualTo("Waren"));
            // The accepted age.
            Assert.That(saved["MinimumAge"], Is.EqualTo("21"));
            // The export type goes back as stored.
            Assert.That(saved["ExportType"], Is.EqualTo("0"));
            // So does the account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The DhlVersenden settings show six tabs with the stored values and refuse a minimum age
        /// of 1. OK then writes the general, cash on delivery and export values.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlVersenden_ShowsItsSixTabs_RefusesAMinimumAgeOfOne_AndOkWritesTheSettingsWithCashOnDeliveryAndExportDocuments()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, insurance 1, minimum age 18, named person only, sizes,
            // cash on delivery split 1 and reference, and the grouped position text.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlVersenden, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "InsuranceType", "cValue", "1"),
                        FakeConnection.Row("cKey", "UseMinimumAge", "cValue", "True"), FakeConnection.Row("cKey", "MinimumAge", "cValue", "18"),
                        FakeConnection.Row("cKey", "UsePersonally", "cValue", "True"), FakeConnection.Row("cKey", "Height", "cValue", "10"),
                        FakeConnection.Row("cKey", "Length", "cValue", "20"), FakeConnection.Row("cKey", "Width", "cValue", "30"),
                        FakeConnection.Row("cKey", "CodAmountDistributionType", "cValue", "1"), FakeConnection.Row("cKey", "CodReference", "cValue", "Rechnung"),
                        FakeConnection.Row("cKey", "GroupedPositionText", "cValue", "Waren"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast so the insurance can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlVersendenShippingConfigurationViewModel)einstellungen;
                // Six tab pages.
                Erwarte(Control<TabControl>(form, "tcVersenden20").TabPages.Count, Is.EqualTo(6));
                // The view model reads the stored insurance 1 as UpTo2500.
                Erwarte(viewModel.InsuranceType, Is.EqualTo(CYLATRO.Shipping.CylatroShippingWebApi.Enums.DhlInsuranceType.UpTo2500));
                // The general tab shows the stored insurance.
                Erwarte(Control<ComboBox>(form, "cbInsurance").Text, Is.EqualTo("UpTo2500"));
                // Named person only is on.
                Erwarte(Control<CheckBox>(form, "cbNamedPersonOnly").Checked, Is.True);
                // The minimum age of 18 is shown.
                Erwarte(Control<NumericUpDown>(form, "tbMinimumAge").Value, Is.EqualTo(18));
                // The stored length is shown.
                Erwarte(Control<NumericUpDown>(form, "tbLength").Value, Is.EqualTo(20));
                // The cash on delivery tab shows the stored split (equally distributed) and reference.
                Erwarte(Control<ComboBox>(form, "cbCodAmountDistributionType").SelectedIndex, Is.EqualTo(1));
                // The stored cash on delivery reference is in the first note.
                Erwarte(Control<TextBox>(form, "tbNote1").Text, Is.EqualTo("Rechnung"));
                // The international tab shows the stored export documents' settings.
                Erwarte(Control<TextBox>(form, "tbGroupedPositionText").Text, Is.EqualTo("Waren"));

                // A minimum age of 1.
                Control<NumericUpDown>(form, "tbMinimumAge").Value = 1;
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // 21 is accepted.
                Control<NumericUpDown>(form, "tbMinimumAge").Value = 21;
                // Split index 0, which is saved as 0.
                Control<ComboBox>(form, "cbCodAmountDistributionType").SelectedIndex = 0;
                // The second note, saved as CodReference2.
                Control<TextBox>(form, "tbNote2").Text = "Kunde";
                // Saved as ExportTypeDescription.
                Control<TextBox>(form, "tbExportTypeDescription").Text = "Ersatzteile";
                // Insurance index 2, saved as 2.
                Control<ComboBox>(form, "cbInsurance").SelectedIndex = 2;
                // Saved under AdressValidation.
                Control<CheckBox>(form, "cbValidateAdress").Checked = true;
                // Saved as UsePersonally False.
                Control<CheckBox>(form, "cbNamedPersonOnly").Checked = false;
                Control<Button>(form, "btnOK").PerformClick();
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            Assert.That(saved["MinimumAge"], Is.EqualTo("21"));
            Assert.That(saved["InsuranceType"], Is.EqualTo("2"));
            Assert.That(saved["AdressValidation"], Is.EqualTo("True"));
            Assert.That(saved["UsePersonally"], Is.EqualTo("False"));
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
            Assert.That(saved["CodAmountDistributionType"], Is.EqualTo("0"));
            // The first reference was not touched and goes back as stored.
            Assert.That(saved["CodReference"], Is.EqualTo("Rechnung"));
            Assert.That(saved["CodReference2"], Is.EqualTo("Kunde"));
            Assert.That(saved["ExportTypeDescription"], Is.EqualTo("Ersatzteile"));
            // The grouped position text was not touched either.
            Assert.That(saved["GroupedPositionText"], Is.EqualTo("Waren"));
        }

        /// <summary>
        /// A DhlVersenden courier account refuses OK without the handling and the days, and an
        /// emptied endorsement list reads back as a value the check accepts. Once the settings are
        /// filled, OK writes them.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlVersenden_CourierAccount_RefusesNoHandlingAndNoDays_AndOkWritesTheCourierSettings()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, endorsement 2, time frame 3, sizes and the grouped text.
            // Account 4 carries the EKP that marks it as a courier account.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlVersenden, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "DHLVersendenEndorsmentType", "cValue", "2"),
                        FakeConnection.Row("cKey", "DHLVersendenDeliveryTimeFrameType", "cValue", "3"), FakeConnection.Row("cKey", "Height", "cValue", "10"),
                        FakeConnection.Row("cKey", "Length", "cValue", "20"), FakeConnection.Row("cKey", "Width", "cValue", "30"),
                        FakeConnection.Row("cKey", "GroupedPositionText", "cValue", "Waren"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Kurier", "nAccountType", 0, "cEkp", "22222222220111")
                : null, (form, einstellungen, model) =>
            {
                // The couriers' panel on the general tab shows the stored endorsement and time frame.
                Erwarte(Control<ComboBox>(form, "cbEndorsment").SelectedIndex, Is.EqualTo(2));
                // The stored time frame 3 is selected.
                Erwarte(Control<ComboBox>(form, "cbTimeFrame").SelectedIndex, Is.EqualTo(3));

                // The account's EKP ends in 0111, a courier account: without the handling and the days the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // An emptied endorsement list reads back as OnlyValidIdentCheck, which the check takes; the reset value is Incomplete, which it refuses.
                var kurier = ((Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlVersendenShippingConfigurationViewModel)einstellungen).KurierdiensteViewModel;
                // (A bound list takes -1 only the second time.)
                Control<ComboBox>(form, "cbEndorsment").SelectedIndex = -1;
                Control<ComboBox>(form, "cbEndorsment").SelectedIndex = -1;
                Erwarte(kurier.DHLVersendenEndorsmentType, Is.EqualTo(prireTec.classes.Models.Shipping.Enum.DHLVersenden.DHLVersendenEndorsmentType.OnlyValidIdentCheck));
                Erwarte(kurier.ValidateEndorsement(), Is.Empty);
                // Resets the courier settings on the view model; the box then shows the reset
                // value.
                kurier.ResetKurierDiensteSettings();
                Erwarte(Control<ComboBox>(form, "cbEndorsment").SelectedItem.ToString(), Is.EqualTo("Incomplete"));
                Erwarte(kurier.ValidateEndorsement(), Is.Not.Empty);
                // After the reset the time frame fails its check as well.
                Erwarte(kurier.ValidateDeliveryTimeFrame(), Is.Not.Empty);

                // Endorsement 2 again.
                Control<ComboBox>(form, "cbEndorsment").SelectedIndex = 2;
                // Time frame 3.
                Control<ComboBox>(form, "cbTimeFrame").SelectedIndex = 3;
                // Handling type 2.
                Control<ComboBox>(form, "cbShipmentHandlingType").SelectedIndex = 2;
                // 3 days ahead.
                Control<TextBox>(form, "tbDaysFromNow").Text = "3";
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted now.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // Handling type as chosen.
            Assert.That(saved["DHLVersendenShipmentHandlingType"], Is.EqualTo("2"));
            // Days as typed.
            Assert.That(saved["DaysFromNow"], Is.EqualTo("3"));
            // Endorsement as selected.
            Assert.That(saved["DHLVersendenEndorsmentType"], Is.EqualTo("2"));
            // Time frame as selected.
            Assert.That(saved["DHLVersendenDeliveryTimeFrameType"], Is.EqualTo("3"));
        }

        /// <summary>
        /// A DhlVersenden return service shows the stored portal and returns account, refuses OK
        /// without the receiver's name, and writes the return settings.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlVersenden_ReturnService_RefusesNoReceiverName_AndOkWritesTheReturnSettings()
        {
            VergissSpalten("tShipperAccount");
            // Account 5 is the returns account of type 2, and any other key gives the sending
            // account 4.
            DataTable Konto(object kShipperAccount) => Equals(kShipperAccount, 5)
                ? FakeConnection.Row("kShipperAccount", 5, "cName", "DHL Retoure", "nAccountType", 2)
                : FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Versand", "nAccountType", 0);
            // Reads by key contain WHERE and are checked before the plain prefix, which also
            // begins their text. A keyed read gets the account for @pk0, and the list read gets
            // both accounts.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlVersenden, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "GroupedPositionText", "cValue", "Waren"),
                        FakeConnection.Row("cKey", "Height", "cValue", "10"), FakeConnection.Row("cKey", "Length", "cValue", "20"), FakeConnection.Row("cKey", "Width", "cValue", "30"),
                        FakeConnection.Row("cKey", "IsEnabledForReturn", "cValue", "True"), FakeConnection.Row("cKey", "ReturnPortalId", "cValue", "P1"),
                        FakeConnection.Row("cKey", "ReturnServiceShipperAccount", "cValue", "5"))
                : sql.StartsWith("SELECT * FROM tShipperAccount WHERE") ? Konto(parameters["@pk0"])
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? Zeilen(Konto(4), Konto(5))
                : null, (form, einstellungen, model) =>
            {
                // The returns tab shows the stored portal id and returns account.
                Control retouren = Control<Control>(form, "dhlVersendenRetourenControl");
                // The returns tab's control holds the stored portal id.
                Erwarte(retouren.Controls.Find("tbPortalId", true).Single().Text, Is.EqualTo("P1"));
                // Its own picker shows the returns account 5.
                Erwarte(retouren.Controls.Find("cbUserAccount", true).OfType<ComboBox>().Single().Text, Is.EqualTo("DHL Retoure"));

                // The return service is on: without the receiver's name the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // The name typed here is saved under ReturnReceiverId.
                Control<TextBox>(form, "tbReturnReceiverName").Text = "Lager";
                // Enclosed return, saved as EnclosedReturnEnabled.
                Control<CheckBox>(form, "cbBeilegeretoure").Checked = true;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            Assert.That(saved["ReturnReceiverId"], Is.EqualTo("Lager"));
            // The portal id goes back as stored.
            Assert.That(saved["ReturnPortalId"], Is.EqualTo("P1"));
            // So does the returns account.
            Assert.That(saved["ReturnServiceShipperAccount"], Is.EqualTo("5"));
            Assert.That(saved["EnclosedReturnEnabled"], Is.EqualTo("True"));
        }

        /// <summary>
        /// The DhlExpressGws settings show the stored worldwide product with its services and
        /// refuse OK without a commodity description. OK then writes the domestic product with its
        /// product code.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlExpressGws_ShowsTheStoredWorldwideProduct_RefusesNoCommodityDescription_AndOkWritesTheDomesticProductWithItsCode()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, product 1, delivery time 3, terms of trade 5, duties
            // paid, 8 am delivery, and sizes.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlExpressGws, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "ExpressProduct", "cValue", "1"),
                        FakeConnection.Row("cKey", "DeliveryTime", "cValue", "3"), FakeConnection.Row("cKey", "PaymentInfo", "cValue", "5"),
                        FakeConnection.Row("cKey", "DutiesAndTaxesPaid", "cValue", "True"), FakeConnection.Row("cKey", "EarlyDelivery8Am", "cValue", "True"),
                        FakeConnection.Row("cKey", "Height", "cValue", "10"), FakeConnection.Row("cKey", "Length", "cValue", "20"), FakeConnection.Row("cKey", "Width", "cValue", "30"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Express", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast to the DhlExpressGws view model.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.DhlExpressGwsShippingConfigurationViewModel)einstellungen;
                // The worldwide and the domestic panel; the assertions expect only one of them to
                // be visible at a time.
                Control weltweit = Control<Control>(form, "dhlExpressWorldwideControl"), inland = Control<Control>(form, "dhlExpressDomesticControl");
                // The stored worldwide product shows its own panel with its delivery time 10:30, and the export documents;
                // the terms of trade are the stored DDP.
                Erwarte(weltweit.Visible && !inland.Visible, Is.True);
                // The stored delivery time 3 appears as index 2 in the worldwide panel's list.
                Erwarte(weltweit.Controls.Find("cbDeliveryTime", true).OfType<ComboBox>().Single().SelectedIndex, Is.EqualTo(2));
                // Duties paid, as stored, in the worldwide panel.
                Erwarte(weltweit.Controls.Find("cbDutiesAndTaxesPaid", true).OfType<CheckBox>().Single().Checked, Is.True);
                // Export documents are shown for the worldwide product.
                Erwarte(Control<Control>(form, "exportDocumentsSettingsControl").Visible, Is.True);
                // The terms-of-trade box shows the stored value by its text.
                Erwarte(Control<ComboBox>(form, "cbPaymentInfo").Text, Is.EqualTo("DDP"));
                // The stored length.
                Erwarte(Control<NumericUpDown>(form, "tbLength").Value, Is.EqualTo(20));

                // No commodity description: the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // The commodity description is filled in.
                Control<TextBox>(form, "tbCommodityDescription").Text = "Ersatzteile";
                // Express Domestic has no 10:30: its panel starts without a delivery time; 9:00 is chosen.
                Control<ComboBox>(form, "cbExpressType").SelectedIndex = 0;
                // The domestic panel's own cbDeliveryTime, searched for inside it because the
                // worldwide panel has a box of the same name.
                ComboBox zustellzeit = inland.Controls.Find("cbDeliveryTime", true).OfType<ComboBox>().Single();
                // Now only the domestic panel is visible, and the export documents are hidden.
                Erwarte(inland.Visible && !weltweit.Visible && !Control<Control>(form, "exportDocumentsSettingsControl").Visible, Is.True);
                // Index 0, no delivery time.
                Erwarte(zustellzeit.SelectedIndex, Is.EqualTo(0));
                // Index 1, saved as DeliveryTime 1.
                zustellzeit.SelectedIndex = 1;
                // Sunday and holiday delivery turned on.
                inland.Controls.Find("cbSundayHolidayDelivery", true).OfType<CheckBox>().Single().Checked = true;
                // Terms-of-trade index 7, saved as 7.
                Control<ComboBox>(form, "cbPaymentInfo").SelectedIndex = 7;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // Express Domestic at 9:00 is DOK; it keeps its own services and drops the worldwide ones.
            Assert.That(new[] { saved["ExpressProduct"], saved["DeliveryTime"], saved["ProductCode"] }, Is.EqualTo(new[] { "0", "1", "DOK" }));
            Assert.That(new[] { saved["SundayHolidayDelivery"], saved["EarlyDelivery8Am"], saved["DutiesAndTaxesPaid"] }, Is.EqualTo(new[] { "True", "True", "False" }));
            // The terms of trade as selected.
            Assert.That(saved["PaymentInfo"], Is.EqualTo("7"));
            // The description as typed.
            Assert.That(saved["CommodityDescription"], Is.EqualTo("Ersatzteile"));
            // The stored account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// EconomySelect, when written back, drops the stored delivery time and the express-only
        /// services and sets its product code.
        /// </summary>
        [Test]
        public void DhlExpressGws_EconomySelect_IsStoredWithoutDeliveryTimeAndWithoutTheExpressOnlyServices()
        {
            // A configuration model for method 5, built directly with no form or connection; Werte
            // is its key/value store.
            var model = new prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel(5);
            // A delivery time that a previous product left behind.
            model.Werte["DeliveryTime"] = "4";
            // An express-only service left on.
            model.Werte["SundayHolidayDelivery"] = "True";
            // The view model over the model, an empty account list and a method name.
            var viewModel = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.DhlExpressGwsShippingConfigurationViewModel(
                model, new System.ComponentModel.BindingList<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>(), "Versand");
            // EconomySelect is chosen.
            viewModel.ExpressProduct = Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums.DhlExpressGwsProducts.EconomySelect;

            // WriteBackValues copies the view model's state into Werte.
            viewModel.WriteBackValues();

            // Product 2, delivery time 0 instead of 4, and the product code 'ESU/ESI'.
            Assert.That(new[] { model.Werte["ExpressProduct"], model.Werte["DeliveryTime"], model.Werte["ProductCode"] }, Is.EqualTo(new[] { "2", "0", "ESU/ESI" }));
            // The express-only service is turned off.
            Assert.That(model.Werte["SundayHolidayDelivery"], Is.EqualTo("False"));
        }

        /// <summary>
        /// Sizes beyond the largest class are written back as XL.
        /// </summary>
        [Test]
        public void HermesHsi_APackageAboveTheLargestClass_IsStoredAsXL()
        {
            var model = new prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel(5);
            // A view model over a fresh model, with no accounts.
            var viewModel = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.HermesHsiShippingConfigurationViewModel(
                model, new System.ComponentModel.BindingList<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>(), "Versand");

            // 120 x 50 x 40 cm: the longest and the shortest side make 160 cm, above XL's 150.
            viewModel.Length = 120;
            viewModel.Width = 50;
            // Height 40 completes the sizes.
            viewModel.Height = 40;
            // Takes the class from the three sizes and writes it into the model.
            viewModel.WriteBackValues();

            // The class on the view model.
            Assert.That(viewModel.HermesHsiSizeType, Is.EqualTo(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums.HermesHsiSizeTypes.XL));
            // XL is written as 4.
            Assert.That(model.Werte["HermesHsiSizeType"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The DPDMeta size control refuses a package without a height.
        /// </summary>
        [Test]
        public void DpdMetaWeightAndSize_RefusesAPackageWithoutHeight()
        {
            // Length 30 and width 20 are set, and the height is left at its default.
            var model = new prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel(5) { Length = 30, Width = 20 };
            // The control is disposed by the using.
            using (var control = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.DpdMetaWeightAndSizeControl())
            {
                // DataSource binds the view model over that model.
                control.DataSource = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.DPDMetaWeightAndSizeViewModel(model);
                // ValidateVm reports false.
                Assert.That(control.ValidateVm(), Is.False);
            }
        }

        /// <summary>
        /// Both DhlGkv size controls refuse the same package without a height.
        /// </summary>
        [Test]
        public void DhlGkvWeightAndSize_RefusesAPackageWithoutHeight()
        {
            // One model shared by both view models.
            var model = new prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel(5) { Length = 30, Width = 20 };
            using (var api4 = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.WeightAndSizeControl())
            using (var api3 = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.WeightAndSizeControl())
            {
                api4.DataSource = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.WeightAndSizeViewModel(model);
                api3.DataSource = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.WeightAndSizeViewModel(model);
                // Both results in one array, compared element by element.
                Assert.That(new[] { api4.ValidateVm(), api3.ValidateVm() }, Is.EqualTo(new[] { false, false }));
            }
        }

        /// <summary>
        /// The return account chosen in the PostAt settings is written by its id.
        /// </summary>
        [Test]
        public void PostAt_TheChosenReturnAccount_IsStored()
        {
            var model = new prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel(5);
            // Stored product 41.
            model.Werte["PostAtProductType"] = "41";
            // An account substitute with id 8 and the Return type.
            var retoure = Substitute.For<prireTec.classes.Models.Shipping.Account.ICylatroShipperAccountModel>();
            retoure.Id.Returns(8);
            retoure.ShipperAccountType.Returns(cylatroShipperaccountBase.AccountType.Return);
            // A list that holds that one account.
            var konten = new System.ComponentModel.BindingList<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>
                { new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel(retoure) };
            // The view model over the model, the list and a method name.
            var viewModel = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.PostAtShippingConfigurationViewModel(model, konten, "Versand");
            // The returns picker's filter has to let the Return account through, since Single
            // fails otherwise; that account becomes the chosen one.
            viewModel.ReturnServiceShipperAccount.ShipperAccount = viewModel.ReturnServiceShipperAccount.FilteredShipperAccounts.Single();

            // Writes the view model's state into Werte.
            viewModel.WriteBackValues();

            // Written as its id, 8.
            Assert.That(model.Werte["ReturnServiceShipperAccount"], Is.EqualTo("8"));
        }

        /// <summary>
        /// Stored with both return kinds off, the Gls settings write both back as off.
        /// </summary>
        [Test]
        public void Gls_ASettingWithNeitherReturnKind_IsStoredAgainAsItWas()
        {
            var model = new prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel(5);
            // Pick-and-return stored as off.
            model.Werte["PickAndReturn"] = "False";
            // Shop return stored as off.
            model.Werte["ShopReturn"] = "False";
            var viewModel = new Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.GlsShippingConfigurationViewModel(
                model, new System.ComponentModel.BindingList<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.SlimShipperAccountViewModel>(), "Versand");

            // Writes the view model's state into Werte.
            viewModel.WriteBackValues();

            // Neither kind is turned on on the way back.
            Assert.That(new[] { model.Werte["PickAndReturn"], model.Werte["ShopReturn"] }, Is.EqualTo(new[] { "False", "False" }));
        }

        /// <summary>
        /// The terms-of-trade mapper maps every stored value to a screen value of the same name and
        /// back again; the delivery-time mapper throws for a value it does not map.
        /// </summary>
        [Test]
        public void DhlExpressGwsMappers_TakeEveryStoredTermOfTradeByName_AndRefuseAStoredDeliveryTimeTheyDoNotKnow()
        {
            // Each member of the stored enum.
            foreach (prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo eGespeichert in Enum.GetValues(typeof(prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo)))
            {
                // From the stored enum to the screen's enum.
                var eAuswahl = Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper.DhlExpressGwsPaymentInfoMapper.FromDb(eGespeichert);
                // With the same name.
                Assert.That(eAuswahl.ToString(), Is.EqualTo(eGespeichert.ToString()));
                // And back to the same stored value.
                Assert.That(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper.DhlExpressGwsPaymentInfoMapper.ToDb(eAuswahl), Is.EqualTo(eGespeichert));
            }
            // The value 7, cast into the stored enum, is not mapped: FromDb throws
            // ArgumentOutOfRangeException for it.
            Assert.Throws<ArgumentOutOfRangeException>(() => Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper.DhlExpressGwsTimesMapper.FromDb((prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes)7));
        }

        /// <summary>
        /// The Hermes settings show the stored size class and refuse OK while returns are on
        /// without a returns account. The changes are then written with the method.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_Hermes_OpensFromTheMethodsEditor_ShowsTheStoredSizeClass_NeedsAReturnsAccountWhileTheReturnsServiceIsOn_AndIsSavedWithTheMethod()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, size class 3 and returns on; one sending account exists.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Hermes, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "HermesSizeType", "cValue", "3"),
                        FakeConnection.Row("cKey", "IsEnabledForReturn", "cValue", "True"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "Hermes Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // The carrier's panel from the evaluator.
                Erwarte(form.Controls.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Hermes.HermesShippingControl>().Count(), Is.EqualTo(1));
                // Size class 3 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbHermesSizeType").SelectedItem).Value, Is.EqualTo(3));
                // Returns are on.
                Erwarte(Control<CheckBox>(form, "cbReturnServiceEnabled").Checked, Is.True);

                // The returns service is on and no returns account is chosen: the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // Returns off, so no returns account is needed.
                Control<CheckBox>(form, "cbReturnServiceEnabled").Checked = false;
                // Bulk freight on.
                Control<CheckBox>(form, "cbBulkfreight").Checked = true;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // Returns off, as changed.
            Assert.That(saved["IsEnabledForReturn"], Is.EqualTo("False"));
            // Bulk freight on.
            Assert.That(saved["Bulkfreight"], Is.EqualTo("True"));
            // The size class goes back as stored.
            Assert.That(saved["HermesSizeType"], Is.EqualTo("3"));
            // So does the account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
            // Provider 3 is the row that Gespeichert added to the stored settings, written back
            // with them.
            Assert.That(saved["kShippingServiceProvider"], Is.EqualTo("3"));
        }

        /// <summary>
        /// The Dpd settings allow customer data to be withheld only with Predict off and refuse OK
        /// without a reference; once a reference is given, OK writes the settings.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_Dpd_WithholdsCustomerDataOnlyWithoutPredict_RefusesNoReference_AndOkWritesTheSettings()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, express type 3, Predict on and weight 2.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Dpd, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "DpdExpressType", "cValue", "3"),
                        FakeConnection.Row("cKey", "Predict", "cValue", "True"), FakeConnection.Row("cKey", "Weight", "cValue", "2"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DPD Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Express type 3 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbExpress").SelectedItem).Value, Is.EqualTo(3));
                // Predict needs the customer data: they cannot be withheld while it is on.
                Erwarte(Control<CheckBox>(form, "cbDoNotSendCustomerData").Enabled, Is.False);
                // Predict turned off.
                Control<CheckBox>(form, "cbPredict").Checked = false;
                // The box becomes available.
                Erwarte(Control<CheckBox>(form, "cbDoNotSendCustomerData").Enabled, Is.True);

                // No reference is stored: the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // The reference, saved under Reference.
                Control<TextBox>(form, "tbReference1").Text = "{{ Auftrag.Nummer }}";
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The reference as typed.
            Assert.That(saved["Reference"], Is.EqualTo("{{ Auftrag.Nummer }}"));
            // Predict off, as changed.
            Assert.That(saved["Predict"], Is.EqualTo("False"));
            // The express type goes back as stored.
            Assert.That(saved["DpdExpressType"], Is.EqualTo("3"));
            // So does the account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The PostAt settings show the export documents of an international product, and OK writes
        /// their counts.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_PostAt_ShowsTheExportDocumentsOfAnInternationalProduct_AndOkWritesTheirCounts()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, product 41, export documents on, two invoices and
            // customs option 1.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.PostAt, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "PostAtProductType", "cValue", "41"),
                        FakeConnection.Row("cKey", "CreateExportDocuments", "cValue", "True"), FakeConnection.Row("cKey", "AmountOfInvoices", "cValue", "2"),
                        FakeConnection.Row("cKey", "CustomsOptions", "cValue", "1"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "Post AT Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast so the product can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.PostAtShippingConfigurationViewModel)einstellungen;
                // The stored product 41 is the international parcel: the export documents' tab is shown with their settings.
                Erwarte(viewModel.PostAtProductTypes, Is.EqualTo(Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums.PostAtProductTypes.PaketInternational));
                // ContainsKey looks the tab page up by its Name.
                Erwarte(Control<TabControl>(form, "tabControlConfigurationGroup").TabPages.ContainsKey("tpExportdocuments"), Is.True);
                // Two invoices shown.
                Erwarte(Control<NumericUpDown>(form, "nudInvoiceCount").Value, Is.EqualTo(2));
                // Customs option 1 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbCustomOptions").SelectedItem).Value, Is.EqualTo(1));

                // Three invoices.
                Control<NumericUpDown>(form, "nudInvoiceCount").Value = 3;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The new invoice count.
            Assert.That(saved["AmountOfInvoices"], Is.EqualTo("3"));
            // The product goes back as stored.
            Assert.That(saved["PostAtProductType"], Is.EqualTo("41"));
            // So does the customs option.
            Assert.That(saved["CustomsOptions"], Is.EqualTo("1"));
            // And the account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The Ups settings show the stored service and offer the carbon-neutral skip only while
        /// carbon neutral is on. OK is refused without an account, and once one is chosen it writes
        /// the settings.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_Ups_ShowsTheStoredService_OffersTheCarbonNeutralSkipOnlyWithIt_RefusesNoAccount_AndOkWritesTheSettings()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: service type 2, carbon neutral on and two COD copies; no account.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Ups, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "UpsShipmentType", "cValue", "2"), FakeConnection.Row("cKey", "CarbonNeutral", "cValue", "True"),
                        FakeConnection.Row("cKey", "CodDocumentCopies", "cValue", "2"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "UPS Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Cast so the account picker can be reached.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.UPS.UpsShippingConfigurationViewModel)einstellungen;
                // Service type 2 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbDeliveryType").SelectedItem).Value, Is.EqualTo(2));
                // The skip is available while carbon neutral is on.
                Erwarte(Control<CheckBox>(form, "cbSkipCarbonNeutral").Enabled, Is.True);
                // Carbon neutral turned off.
                Control<CheckBox>(form, "cbCarbonNeutral").Checked = false;
                // The skip is no longer available.
                Erwarte(Control<CheckBox>(form, "cbSkipCarbonNeutral").Enabled, Is.False);

                // No account is stored: the dialog stays open.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // The only offered account is picked on the view model.
                viewModel.BaseShippingAccount.ShipperAccount = viewModel.BaseShippingAccount.FilteredShipperAccounts.Single();
                // Three copies.
                Control<NumericUpDown>(form, "nudCodDocumentCopies").Value = 3;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The service goes back as stored.
            Assert.That(saved["UpsShipmentType"], Is.EqualTo("2"));
            // Carbon neutral off, as changed.
            Assert.That(saved["CarbonNeutral"], Is.EqualTo("False"));
            // The new copy count.
            Assert.That(saved["CodDocumentCopies"], Is.EqualTo("3"));
            // The chosen account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The DpdMeta settings show the stored product, label and hazardous goods, and OK writes
        /// the services.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DpdMeta_ShowsTheStoredProductLabelAndHazardousGoods_AndOkWritesTheServices()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, product 5, label size 2, COD type 2, and hazardous goods
            // on with a UN number.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDMeta, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "DpdMetaProductType", "cValue", "5"),
                        FakeConnection.Row("cKey", "DpdMetaLabelSize", "cValue", "2"), FakeConnection.Row("cKey", "DpdMetaCodAmountType", "cValue", "2"),
                        FakeConnection.Row("cKey", "DpdMetaDpdMetaHazardousEnabled", "cValue", "True"), FakeConnection.Row("cKey", "DpdMetaHazardousIdentificationUnNo", "cValue", "1845"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DPD Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Stored product 5 is Express 12:00, label size 2 is A6, payment type 2 is the cheque.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbProduct").SelectedItem).Value, Is.EqualTo(5));
                // Label size 2 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbLabelSize").SelectedItem).Value, Is.EqualTo(2));
                // COD type 2 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbCodAmountDistributionType").SelectedItem).Value, Is.EqualTo(2));
                // The stored UN number is shown.
                Erwarte(Control<TextBox>(form, "tbHazardousIdentificationUnNo").Text, Is.EqualTo("1845"));

                // Hazardous weight typed as 12.5.
                Control<TextBox>(form, "tbHazardousWeight").Text = "12.5";
                // Saturday service turned on.
                Control<CheckBox>(form, "cbAdditionalSaturday").Checked = true;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The product goes back as stored.
            Assert.That(saved["DpdMetaProductType"], Is.EqualTo("5"));
            // So does the label size.
            Assert.That(saved["DpdMetaLabelSize"], Is.EqualTo("2"));
            // And the COD type.
            Assert.That(saved["DpdMetaCodAmountType"], Is.EqualTo("2"));
            // Hazardous goods stay on.
            Assert.That(saved["DpdMetaDpdMetaHazardousEnabled"], Is.EqualTo("True"));
            // The weight is written as the text typed.
            Assert.That(saved["DpdMetaHazardousWeight"], Is.EqualTo("12.5"));
            // The Saturday box is saved as DpdMetaSaturdayService.
            Assert.That(saved["DpdMetaSaturdayService"], Is.EqualTo("True"));
            // The stored account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The ParcelOne settings show the stored letter product with its registered mail; OK with
        /// another product clears the letter options.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_ParcelOne_ShowsTheStoredLetterWithItsRegisteredMail_AndOkWithAnotherProductClearsTheLetterOptions()
        {
            VergissSpalten("tShipperAccount");
            // Stored settings: account 4, product 5, registered mail, letter insurance 2, hub
            // confirmation and weight 2.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.ParcelOne, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "ParcelOneProductType", "cValue", "5"),
                        FakeConnection.Row("cKey", "Certified", "cValue", "True"), FakeConnection.Row("cKey", "ParcelOneLetterInsuranceType", "cValue", "2"),
                        FakeConnection.Row("cKey", "HubConfirmation", "cValue", "True"), FakeConnection.Row("cKey", "Weight", "cValue", "2"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "ParcelOne Versand", "nAccountType", 0)
                : null, (form, einstellungen, model) =>
            {
                // Stored product 5 is the Plus letter: its panel shows the registered mail with the stored insurance 2 (I55).
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbProductType").SelectedItem).Value, Is.EqualTo(5));
                // Registered mail is on.
                Erwarte(Control<CheckBox>(form, "cbxCertified").Checked, Is.True);
                // Insurance 2 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cmbInsuranceType").SelectedItem).Value, Is.EqualTo(2));

                // The parcel Basic shows its own options instead.
                var productType = Control<ComboBox>(form, "cbProductType");
                // Selects the entry whose Value is 0.
                productType.SelectedItem = productType.Items.Cast<EnumValue>().Single(item => item.Value == 0);
                // The letter panel is gone: there is no cbxCertified anywhere in the form.
                Erwarte(form.Controls.Find("cbxCertified", true), Is.Empty);
                // Transport insurance in the parcel product's panel.
                Control<CheckBox>(form, "cbxTransportInsurance").Checked = true;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The new product, 0.
            Assert.That(saved["ParcelOneProductType"], Is.EqualTo("0"));
            // Transport insurance on.
            Assert.That(saved["TransportInsurance"], Is.EqualTo("True"));
            // The letter options are written as off.
            Assert.That(saved["Certified"], Is.EqualTo("False"));
            // Hub confirmation off.
            Assert.That(saved["HubConfirmation"], Is.EqualTo("False"));
            // Letter insurance 0.
            Assert.That(saved["ParcelOneLetterInsuranceType"], Is.EqualTo("0"));
            // The stored account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The DhlGkvApi4 settings show the stored product and billing number and refuse the age
        /// check without a minimum age; once it is given, OK writes it.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlGkvApi4_ShowsTheStoredProductAndBillingNumber_RefusesTheAgeCheckWithoutMinimumAge_AndOkWritesIt()
        {
            // tShipperAccount gets the test's columns.
            VergissSpalten("tShipperAccount");
            // So does tDHLEKP.
            VergissSpalten("tDHLEKP");
            // Stored settings: account 4, product 0, EKP 21, personal delivery rules on with type
            // 1, and insurance 2500; no minimum age and no reference. Account 4 has numbers 21 and
            // 22.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "DhlGkvApi4ProductType", "cValue", "0"),
                        FakeConnection.Row("cKey", "DhlGkvApi4ProductEkpId", "cValue", "21"), FakeConnection.Row("cKey", "DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled", "cValue", "True"),
                        FakeConnection.Row("cKey", "DhlGkvApi4PersonenbezogeneZustellvorgabenType", "cValue", "1"), FakeConnection.Row("cKey", "DhlGkvApi4InsuranceAmount", "cValue", "2500"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Versand", "nAccountType", 0)
                : sql.StartsWith("SELECT * FROM tDHLEKP")
                    ? Zeilen(FakeConnection.Row("kDHLEKP", 21, "kShipperAccount", 4, "kParentDHLEKP", 0, "cEkp", "123456789", "cAnmerkung", "Paket"),
                        FakeConnection.Row("kDHLEKP", 22, "kShipperAccount", 4, "kParentDHLEKP", 0, "cEkp", "987654321", "cAnmerkung", "Retoure"))
                : null, (form, einstellungen, model) =>
            {
                // Cast so the product's EKP can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Gkv4ShippingConfigurationViewModel)einstellungen;
                // Product 0 is selected.
                Erwarte(((EnumValue)Control<ComboBox>(form, "cbProduct").SelectedItem).Value, Is.EqualTo(0));
                // The product's EKP is the stored id 21, found among the tDHLEKP rows.
                Erwarte(viewModel.ProductViewModel.Ekp.Id, Is.EqualTo(21));

                // The visual age check needs a minimum age, and a reference is needed: the dialog stays open and the warning
                // names the product and the general tab.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);
                // Exactly one message.
                string warnung = _messages.ReceivedCalls().Select(c => c.GetArguments()[0] as string).Single();
                // It contains the product tab's display-name key.
                Erwarte(warnung, Does.Contain("ShippingConfiguration_DhlGkvApi4_ProductControl_DisplayName"));
                // And the general tab's key.
                Erwarte(warnung, Does.Contain("ShippingConfiguration_DhlGkvApi4_GeneralControl_DisplayName"));

                // The minimum-age list.
                ComboBox minAge = Control<ComboBox>(form, "cbMinAge");
                // The entry whose Value is 2.
                minAge.SelectedItem = minAge.Items.Cast<EnumValue>().Single(e => e.Value == 2);
                // The reference, searched for within generalDataControl.
                form.Controls.Find("generalDataControl", true).Single().Controls.Find("tbReference", true).OfType<TextBox>().Single().Text = "{{ Auftrag.Nummer }}";
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The product goes back as stored.
            Assert.That(saved["DhlGkvApi4ProductType"], Is.EqualTo("0"));
            // So does the EKP.
            Assert.That(saved["DhlGkvApi4ProductEkpId"], Is.EqualTo("21"));
            // And the rules type.
            Assert.That(saved["DhlGkvApi4PersonenbezogeneZustellvorgabenType"], Is.EqualTo("1"));
            // The chosen minimum age.
            Assert.That(saved["DhlGkvApi4MinAge"], Is.EqualTo("2"));
            // The reference as typed.
            Assert.That(saved["Reference"], Is.EqualTo("{{ Auftrag.Nummer }}"));
            // The stored account.
            Assert.That(saved["kShipperAccount"], Is.EqualTo("4"));
        }

        /// <summary>
        /// The DhlGkvApi4 return panel shows the stored receiver and document type and refuses OK
        /// without a receiver; once one is given, OK writes them.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlGkvApi4_RosyReturns_ShowTheStoredDocumentType_RefuseNoReceiver_AndOkWritesThem()
        {
            // tShipperAccount gets the test's columns.
            VergissSpalten("tShipperAccount");
            // So does tDHLEKP.
            VergissSpalten("tDHLEKP");
            // Account 5 is the returns account of type 2, and any other key gives the sending
            // account 4.
            DataTable Konto(object kShipperAccount) => Equals(kShipperAccount, 5)
                ? FakeConnection.Row("kShipperAccount", 5, "cName", "DHL Retoure", "nAccountType", 2)
                : FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Versand", "nAccountType", 0);
            // Keyed reads, whose SQL contains WHERE, are checked before the list read, whose
            // prefix also begins their text. A single number, 21, exists for account 4.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "DhlGkvApi4ProductType", "cValue", "0"),
                        FakeConnection.Row("cKey", "DhlGkvApi4ProductEkpId", "cValue", "21"), FakeConnection.Row("cKey", "Reference", "cValue", "R"),
                        FakeConnection.Row("cKey", "DhlGkvApi4InsuranceAmount", "cValue", "2500"),
                        FakeConnection.Row("cKey", "IsEnabledForReturn", "cValue", "True"), FakeConnection.Row("cKey", "ReturnServiceShipperAccount", "cValue", "5"),
                        FakeConnection.Row("cKey", "ReturnReceiverId", "cValue", "deu"), FakeConnection.Row("cKey", "ReturnDocumentType", "cValue", "1"))
                : sql.StartsWith("SELECT * FROM tShipperAccount WHERE") ? Konto(parameters["@pk0"])
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? Zeilen(Konto(4), Konto(5))
                : sql.StartsWith("SELECT * FROM tDHLEKP") ? FakeConnection.Row("kDHLEKP", 21, "kShipperAccount", 4, "kParentDHLEKP", 0, "cEkp", "123456789", "cAnmerkung", "Paket")
                : null, (form, einstellungen, model) =>
            {
                // The returns tab's DHL returns panel shows the stored receiver and document type (QR).
                Control rosy = form.Controls.Find("gbReturnService", true).Single().Controls.Find("RosyRetourenControl", true).Single();
                // The receiver text box inside the return panel.
                TextBox empfaenger = rosy.Controls.Find("tbReturnReceiverId", true).OfType<TextBox>().Single();
                // The document type list inside the same panel.
                ComboBox dokument = rosy.Controls.Find("cbDocumentType", true).OfType<ComboBox>().Single();
                // The stored receiver is shown.
                Erwarte(empfaenger.Text, Is.EqualTo("deu"));
                // Document type 1 is selected.
                Erwarte(dokument.SelectedIndex, Is.EqualTo(1));

                // Without a receiver the dialog stays open.
                empfaenger.Text = "";
                // OK with the receiver emptied.
                Control<Button>(form, "btnOK").PerformClick();
                // Refused.
                Erwarte(form.Visible, Is.True);

                // A receiver again.
                empfaenger.Text = "DE-R";
                // Document type 2.
                dokument.SelectedIndex = 2;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The receiver as typed.
            Assert.That(saved["ReturnReceiverId"], Is.EqualTo("DE-R"));
            // The new document type.
            Assert.That(saved["ReturnDocumentType"], Is.EqualTo("2"));
            // The returns account goes back as stored.
            Assert.That(saved["ReturnServiceShipperAccount"], Is.EqualTo("5"));
        }

        /// <summary>
        /// The DhlGkvApi3 settings show the stored Paket product, another product swaps its panel,
        /// and OK resets the services that only the Paket panel offers.
        /// </summary>
        [Test]
        public void CylatroShippingConfiguration_DhlGkvApi3_ShowsTheStoredPaket_AnotherProductSwapsItsPanel_AndOkResetsThePaketOnlyServices()
        {
            // tShipperAccount gets the test's columns.
            VergissSpalten("tShipperAccount");
            // So does tDHLEKP.
            VergissSpalten("tDHLEKP");
            // Stored settings: product 0, EKP 21, no-neighbour delivery, shipment notice, a
            // reference and insurance.
            ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi3, (sql, parameters) =>
                sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration")
                    ? Zeilen(FakeConnection.Row("cKey", "kShipperAccount", "cValue", "4"), FakeConnection.Row("cKey", "ProductType", "cValue", "0"),
                        FakeConnection.Row("cKey", "ProductEkpId", "cValue", "21"), FakeConnection.Row("cKey", "NoNeighbourDelivery", "cValue", "True"),
                        FakeConnection.Row("cKey", "ShipmentNotification", "cValue", "True"), FakeConnection.Row("cKey", "Reference", "cValue", "{{ Auftrag.Nummer }}"),
                        FakeConnection.Row("cKey", "InsuranceAmount", "cValue", "2500"))
                : sql.StartsWith("SELECT * FROM tShipperAccount") ? FakeConnection.Row("kShipperAccount", 4, "cName", "DHL Versand", "nAccountType", 0)
                : sql.StartsWith("SELECT * FROM tDHLEKP") ? FakeConnection.Row("kDHLEKP", 21, "kShipperAccount", 4, "kParentDHLEKP", 0, "cEkp", "123456789", "cAnmerkung", "Paket")
                : null, (form, einstellungen, model) =>
            {
                // Cast so the product's EKP can be read.
                var viewModel = (Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.ShippingConfigurationViewModel)einstellungen;
                // The product's EKP is the stored 21.
                Erwarte(viewModel.ProductViewModel.Ekp.Id, Is.EqualTo(21));
                // No-neighbour delivery is on in the Paket panel.
                Erwarte(form.Controls.Find("cbNoNeighbourDelivery", true).OfType<CheckBox>().Single().Checked, Is.True);

                // Paket Connect: its panel from ProductControlFactory takes the Paket's place.
                ComboBox produkt = Control<ComboBox>(form, "cbProduct");
                // Product 3.
                produkt.SelectedItem = produkt.Items.Cast<EnumValue>().Single(e => e.Value == 3);
                // The Paket panel's no-neighbour box is gone.
                Erwarte(form.Controls.Find("cbNoNeighbourDelivery", true), Is.Empty);
                // The shipment notice is carried over into the new panel.
                Erwarte(form.Controls.Find("cbShipmentNotification", true).OfType<CheckBox>().Single().Checked, Is.True);
                // Bulky goods, saved as Bulkfreight.
                form.Controls.Find("cbBulkyGoods", true).OfType<CheckBox>().Single().Checked = true;
                Control<Button>(form, "btnOK").PerformClick();
                // Accepted.
                Erwarte(form.DialogResult, Is.EqualTo(DialogResult.OK));
            });
            var saved = _fake.Sent("UPDATE tVersandschnittstellenkonfiguration").ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
            // The new product.
            Assert.That(saved["ProductType"], Is.EqualTo("3"));
            // Bulky goods on.
            Assert.That(saved["Bulkfreight"], Is.EqualTo("True"));
            // The shipment notice kept.
            Assert.That(saved["ShipmentNotification"], Is.EqualTo("True"));
            // No-neighbour delivery, which the new product's panel does not offer, is written as
            // False.
            Assert.That(saved["NoNeighbourDelivery"], Is.EqualTo("False"));
            // The EKP id 21 stays.
            Assert.That(saved["ProductEkpId"], Is.EqualTo("21"));
        }

        /// <summary>
        /// Opens the stored CYLATRO-Shipping method in its editor, as the shipping methods' list does, and its settings with
        /// the button of the stored carrier (kShippingServiceProvider 3 of the given kind); the steps run in the settings'
        /// dialog, then the method is saved. The test's answers come before the method's. What the steps read is checked
        /// (<see cref="Erwarte"/>) after the dialog has closed.
        /// </summary>
        private void ImEinstellungsdialog(prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType eTyp,
            Func<string, IDictionary<string, object>, DataTable> antworten,
            Action<Form, Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.ShippingConfigurationViewModelBase, prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel> schritte)
        {
            // Method 5 on the carrier-shipping interface and provider 3 of the given kind are
            // fixed answers. Every other statement goes to the test's answers first, through
            // Gespeichert, and falls back to Versandart when they return null. The lambda calls
            // antworten on every query, so answers that depend on a test's local flag follow that
            // flag.
            _fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tVersandArt WHERE") ? FakeConnection.Row("kVersandArt", 5, "cName", "Versand", "cAktiv", "Y", "nVersandSchnittstelle", (int)cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING)
                : sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider") ? FakeConnection.Row("kShippingServiceProvider", 3, "cName", eTyp.ToString(), "nShippingServiceProviderType", (int)eTyp)
                : Gespeichert(sql, antworten(sql, parameters)) ?? Versandart(sql, parameters));
            // Clears checks recorded by an earlier call, so they do not run again.
            _pruefungen.Clear();
            // The editor for method 5, as in the other editor tests.
            using (var form = new VersandartenEdit(5))
            {
                // Loaded before the settings button is clicked.
                form.Show();
                // An exception from the steps, kept so it can be thrown after the dialog has
                // closed.
                Exception fehler = null;
                // Set once the steps start; it also keeps the handler from running them twice.
                bool geoeffnet = false;
                // Runs on each idle moment while attached; the settings dialog's message loop
                // produces these while PerformClick waits.
                EventHandler dialog = (sender, e) =>
                {
                    // The first visible settings form.
                    var einstellungen = Application.OpenForms.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.CylatroShippingConfigurationForm>().FirstOrDefault(f => f.Visible);
                    // No dialog yet, or the steps have already run.
                    if (einstellungen == null || geoeffnet)
                        return;
                    // Set before the steps, so the idle moments they cause do not start them
                    // again.
                    geoeffnet = true;
                    try
                    {
                        // The steps receive the dialog, the view model of its single shared
                        // settings control, and the editor's private configuration model, read by
                        // reflection.
                        schritte(einstellungen, einstellungen.Controls.OfType<Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ShippingConfigurationControlBase>().Single().DataSource,
                            (prireTec.classes.Models.Shipping.Configuration.CylatroShippingConfigurationModel)typeof(VersandartenEdit).GetField("_cylatroShippingConfigurationModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    }
                    catch (Exception ex)
                    {
                        // Kept rather than let out of the handler, so the Close below still runs
                        // and PerformClick returns.
                        fehler = ex;
                    }
                    finally
                    {
                        // Closing ends the dialog, whatever the steps did.
                        einstellungen.Close();
                    }
                };
                // Attached only around the click that opens the settings dialog.
                Application.Idle += dialog;
                try
                {
                    // Waits while the settings dialog is open.
                    Control<Button>(form, "btnConfigCylatroShipping").PerformClick();
                }
                finally
                {
                    // Removed even when the click throws.
                    Application.Idle -= dialog;
                }
                // The deferred checks run now, outside the dialog, in the order the steps recorded
                // them.
                _pruefungen.ForEach(pruefung => pruefung());
                // A failure inside the steps is reported after those checks.
                if (fehler != null)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fehler).Throw();
                // Fails when the settings dialog never became visible and the steps never ran.
                Assert.That(geoeffnet, Is.True);
                // Saves the method; its settings UPDATEs are what the tests read afterwards.
                Control<Button>(form, "btSave").PerformClick();
                // The save has to succeed with the settings the steps left behind.
                Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
            }
        }

        /// <summary>
        /// Checks recorded by Erwarte during a dialog's steps. ImEinstellungsdialog clears the list
        /// when it starts and runs the checks once the dialog has closed.
        /// </summary>
        private readonly List<Action> _pruefungen = new List<Action>();

        /// <summary>A value read in the settings' dialog (a list as it was then), checked once the dialog has closed.</summary>
        private void Erwarte(object wert, NUnit.Framework.Constraints.IResolveConstraint bedingung, string meldung = null)
        {
            // A string is an IEnumerable of chars and is kept whole. Any other sequence, such as a
            // LINQ query over a combo box's items, is copied now, because enumerating it later
            // would read the control as it is after the dialog closed.
            if (wert is System.Collections.IEnumerable liste && !(wert is string))
                wert = liste.Cast<object>().ToList();
            // Example: Erwarte(box.SelectedIndex, Is.EqualTo(0)) stores the int read now, and the
            // assertion runs later against that stored value.
            _pruefungen.Add(() => Assert.That(wert, bedingung, meldung));
        }

        /// <summary>The stored settings of the method name its carrier, kShippingServiceProvider 3.</summary>
        private static DataTable Gespeichert(string sql, DataTable antwort)
        {
            // Only a non-null answer to the settings read gets the row. A test whose answer is
            // null for that read leaves it to Versandart, which has no answer for it.
            if (antwort != null && sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration"))
                antwort.Rows.Add("kShippingServiceProvider", "3");
            // Any other answer, null included, is passed on unchanged.
            return antwort;
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single fails when no control, or more than one, of
            // type T has that name.
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        private static void Set(object target, string field, object value)
        {
            // Sets a private instance field by name; GetField returns null for an unknown name,
            // and SetValue on that null then throws.
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private static DataTable Zeilen(params DataTable[] zeilen)
        {
            // Clone copies the first table's columns without its rows. An empty call throws here,
            // since there is no first table.
            DataTable table = zeilen[0].Clone();
            // Merge appends each table's rows, including the first table's; columns that a later
            // table has and the first lacks are added by Merge's default.
            foreach (DataTable zeile in zeilen)
                table.Merge(zeile);
            return table;
        }

        private static DataTable Tabelle(params string[] spalten)
        {
            // An empty table without rows.
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }

        /// <summary>
        /// Hands 007's freight repository the test's connection, and the program the test's messages.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            /// <summary>
            /// Invoked by the repository whenever it needs a connection; the lambdas passed in read
            /// a field or the connection manager at that moment.
            /// </summary>
            private readonly Func<IDatabaseConnection> _connection;
            /// <summary>
            /// The service registered as the program's message windows.
            /// </summary>
            private readonly IMessageWindowService _messages;

            /// <summary>
            /// Keeps the two parts given; Configure registers them.
            /// </summary>
            public TestModule(Func<IDatabaseConnection> connection, IMessageWindowService messages)
            {
                _connection = connection;
                _messages = messages;
            }

            /// <summary>
            /// Registers the freight repository, built over the connection lambda, and the message
            /// service as singletons; the casts require the registrar to be the concrete
            /// TypeRegistrar.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                ((TypeRegistrar)typeRegistrar).Add(ServiceDescriptor.Singleton<IFreightShipmentRepository>(new FreightShipmentRepository(_connection)));
                ((TypeRegistrar)typeRegistrar).Add(ServiceDescriptor.Singleton(_messages));
            }
        }
    }
}
