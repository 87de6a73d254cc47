/*
 * Drives the CSV import of eBay variation translations through its real WinForms dialogs. The
 * database is replaced by a FakeConnection and the message service by an NSubstitute mock
 * registered in the DI container. Timers poll Application.OpenForms for a visible form with a
 * given title and operate it, while the test thread runs the import and pumps messages. Another
 * timer closes all open forms after 30 seconds, so a stuck dialog fails the test instead of
 * hanging it. The fake answers only tCsvSettings queries and records what is sent, so the stored
 * characters can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.CsvImport;
using melveFen.WawiKern;
using CYLATRO.Infrastructure.Modularity;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using melveFen.ControllerClasses.CsvImport;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Tests
{
    /// <summary>
    /// The CSV import (Classes/CsvImport, its settings dialog and controller): the eBay listings' variation translations
    /// are read with the characters stored for that import in dbo.tCsvSettings, which the import keeps there.
    /// </summary>
    [TestFixture]
    public class CsvImportTests
    {
        /// <summary>
        /// Recreated in SetUp for each test; Sent on it returns the recorded statements the
        /// assertions inspect.
        /// </summary>
        private FakeConnection _fake;
        private string _ordner;
        /// <summary>
        /// TestModule reads this field when Configure runs, so it must be assigned before
        /// LoadModules is called.
        /// </summary>
        private IMessageWindowService _meldungen;

        private sealed class TestModule : ModuleBase
        {
            private readonly CsvImportTests _test;

            /// <summary>
            /// Holds the fixture rather than the service, so Configure picks up whatever _meldungen
            /// holds at load time, in SetUp and TearDown alike.
            /// </summary>
            public TestModule(CsvImportTests test) => _test = test;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_test._meldungen);
            }
        }

        [SetUp]
        public void SetUp()
        {
            // A fresh, uniquely named folder per test keeps the written CSV files apart; TearDown
            // deletes it.
            _ordner = Path.Combine(Path.GetTempPath(), "csvimport-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_ordner);
            // The stored row for the eBay key has | as delimiter, ' as quote and escape, and % as
            // comment. TOP 0 returns just the columns, and COUNT reports 1 only for the eBay key.
            // Any other statement gets null.
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tCsvSettings") && Equals(parameters["@cKey"], nameof(CsvType.EbayLeecherVariationTranslation)))
                    return FakeConnection.Row("cKey", nameof(CsvType.EbayLeecherVariationTranslation), "cDelmiter", "|", "cQuote", "'", "cEscape", "'", "cComment", "%");
                if (sql.StartsWith("SELECT TOP 0 * FROM tCsvSettings"))
                {
                    // An empty table with the settings row's column names, answering the schema
                    // query.
                    var spalten = new System.Data.DataTable();
                    foreach (string spalte in new[] { "cKey", "cDelmiter", "cQuote", "cEscape", "cComment" })
                        spalten.Columns.Add(spalte);
                    return spalten;
                }
                if (sql.StartsWith("SELECT COUNT(*) FROM tCsvSettings"))
                    return FakeConnection.Row("n", Equals(parameters["@pk0"], nameof(CsvType.EbayLeecherVariationTranslation)) ? 1 : 0);
                return null;
            });
            // Every DB.Verbindung call now yields this one fake, so all statements of the test end
            // up in one record.
            DB.Verbindung = () => _fake;
            _meldungen = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            // Registers the substitute as the IMessageWindowService whose calls the tests
            // configure and verify.
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            Directory.Delete(_ordner, true);
            // A real service is registered again so later fixtures do not resolve this test's
            // substitute.
            _meldungen = new CYLATRO.Wawi.Windows.MessageWindowService();
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        /// <summary>Runs <paramref name="aktion"/> on the first shown form titled <paramref name="titel"/>.</summary>
        private static void Bei(string titel, Action<Form> aktion, List<Timer> timer)
        {
            // A WinForms timer ticks on the UI thread, so it also fires while a modal dialog runs
            // its own loop or while the test pumps DoEvents. It stops on the first match, so
            // aktion runs once. The list lets the caller dispose it.
            var t = new Timer { Interval = 50 };
            t.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == titel);
                if (form == null)
                    return;
                t.Stop();
                aktion(form);
            };
            timer.Add(t);
            t.Start();
        }

        /// <summary>
        /// Recurses depth first, yielding each child before its descendants; the control itself is
        /// not included.
        /// </summary>
        private static IEnumerable<Control> Alle(Control control) =>
            control.Controls.Cast<Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind)));

        [Test]
        public void EbayVariationTranslations_AreReadWithTheStoredCharacters_PreviewedInTheSettingsDialog_AndTheCharactersKept()
        {
            string datei = Path.Combine(_ordner, "uebersetzungen.csv");
            // The first data row quotes a value containing the delimiter. It only stays one field
            // if the stored ' quote is honoured, so the result shows which characters were used.
            File.WriteAllText(datei, "Sprache1|Wert1|Sprache2|Wert2\nde|'Rot|Blau'|en|Red\nde|Gelb|en|Yellow\n");
            // No to the keep-settings question leads into the settings dialog; the second test
            // answers Yes and expects no dialog.
            _meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNoCancel, MessageBoxIcon.Question, false).Returns(DialogResult.No);
            // The mock takes the place of the progress handling: it runs the import task itself
            // and reports whether it ended within 30 seconds.
            _meldungen.HandleTask(Arg.Any<Task>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<System.Threading.CancellationTokenSource>(),
                Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>()).Returns(aufruf =>
            {
                // On the pool, and the wait bounded: the wait holds the test's (the UI) thread, so the task must not be queued there.
                var task = (Task)aufruf[0];
                task.Start(TaskScheduler.Default);
                return task.Wait(TimeSpan.FromSeconds(30));
            });

            var timer = new List<Timer>();
            // -1 means the settings dialog was never reached.
            int vorschau = -1;
            var gelesen = new List<EbayLeecherCsvRow>();
            ObjectCsvImportFinallyEventArgs ende = null;
            try
            {
                Bei("CSV-Datei auswählen", dialog =>
                {
                    // The editable combo box of the file dialog is its file-name field; & is
                    // stripped from button texts because it marks a mnemonic.
                    Alle(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                    Alle(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == "Open").PerformClick();
                }, timer);
                Bei("CSV-Import Einstellungen", dialog =>
                {
                    // The preview grid is bound to an array; two entries mean both data rows were
                    // parsed and the header was not counted as a row.
                    vorschau = ((Array)Alle(dialog).OfType<DataGridView>().Single().DataSource).Length;
                    // Submitting the footer accepts the shown settings and lets the import go on.
                    Alle(dialog).OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.Submit).PerformClick();
                }, timer);
                // Closes every open form after 30 seconds, so a dialog the handlers never find
                // ends the test.
                var notaus = new Timer { Interval = 30000 };
                notaus.Tick += (sender, e) =>
                {
                    notaus.Stop();
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Close();
                };
                timer.Add(notaus);
                notaus.Start();

                using (var import = new CsvImportHelper<EbayLeecherCsvRow>(CsvType.EbayLeecherVariationTranslation))
                {
                    import.CsvImport.Readed += (sender, e) => gelesen.Add(e.Data);
                    import.CsvImport.Finally += (sender, e) => ende = e;
                    import.Start();
                    // Pumps messages until Finally fires or 30 seconds pass; on timeout ende stays
                    // null and the assertion below reports it.
                    var frist = DateTime.Now.AddSeconds(30);
                    while (ende == null && DateTime.Now < frist)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            finally
            {
                // Disposing stops every timer still pending, including the 30-second one, so none
                // fires into a later test.
                timer.ForEach(t => t.Dispose());
            }

            Assert.That(vorschau, Is.EqualTo(2));
            Assert.That(ende, Is.Not.Null, "the import did not end");
            Assert.That(ende.Successful, Is.True);
            // "Rot|Blau" shows the quoted field kept its delimiter and lost its quotes; "/" only
            // joins the two values for comparison.
            Assert.That(gelesen.Select(zeile => zeile.Wert1 + "/" + zeile.Wert2), Is.EqualTo(new[] { "Rot|Blau/Red", "Gelb/Yellow" }));
            // Exactly one UPDATE must have been sent, which the fake's COUNT answer of 1 for this
            // key points to.
            var gespeichert = _fake.Sent("UPDATE tCsvSettings SET").Single();
            // The superset check allows further parameter values beside the key and the delimiter,
            // quote, escape and comment characters.
            Assert.That(gespeichert.Values, Is.SupersetOf(new object[] { "|", "'", "%", nameof(CsvType.EbayLeecherVariationTranslation) }));
        }

        [Test]
        public void KeepingTheCurrentSettings_StartsTheImportAtOnce_WithoutTheSettingsDialog()
        {
            string datei = Path.Combine(_ordner, "uebersetzungen.csv");
            File.WriteAllText(datei, "Sprache1|Wert1|Sprache2|Wert2\nde|'Rot|Blau'|en|Red\n");
            // Yes keeps the current settings, so the import must go on without the settings
            // dialog.
            _meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNoCancel, MessageBoxIcon.Question, false).Returns(DialogResult.Yes);
            _meldungen.HandleTask(Arg.Any<Task>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<System.Threading.CancellationTokenSource>(),
                Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>()).Returns(aufruf =>
            {
                var task = (Task)aufruf[0];
                task.Start(TaskScheduler.Default);
                return task.Wait(TimeSpan.FromSeconds(30));
            });

            var timer = new List<Timer>();
            bool einstellungenGezeigt = false;
            var gelesen = new List<EbayLeecherCsvRow>();
            ObjectCsvImportFinallyEventArgs ende = null;
            try
            {
                Bei("CSV-Datei auswählen", dialog =>
                {
                    Alle(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                    Alle(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == "Open").PerformClick();
                }, timer);
                // A settings dialog left open is closed, so the test fails instead of hanging.
                Bei("CSV-Import Einstellungen", dialog =>
                {
                    einstellungenGezeigt = true;
                    // Closing the dialog instead of submitting it lets the import end, so the test
                    // fails on the flag instead of hanging.
                    dialog.Close();
                }, timer);

                using (var import = new CsvImportHelper<EbayLeecherCsvRow>(CsvType.EbayLeecherVariationTranslation))
                {
                    import.CsvImport.Readed += (sender, e) => gelesen.Add(e.Data);
                    import.CsvImport.Finally += (sender, e) => ende = e;
                    import.Start();
                    var frist = DateTime.Now.AddSeconds(30);
                    while (ende == null && DateTime.Now < frist)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            finally
            {
                timer.ForEach(t => t.Dispose());
            }

            // Only the close handler sets this flag, so false means the settings dialog never
            // appeared.
            Assert.That(einstellungenGezeigt, Is.False);
            Assert.That(ende, Is.Not.Null, "the import did not end");
            Assert.That(ende.Successful, Is.True);
            // The file has just one data row, read with the stored quote.
            Assert.That(gelesen.Select(zeile => zeile.Wert1 + "/" + zeile.Wert2), Is.EqualTo(new[] { "Rot|Blau/Red" }));
        }

        [Test]
        public void AFileWithoutTheExpectedColumns_IsRefusedWithTheMissingColumn_AndTheImportAsksForAnotherFile()
        {
            string datei = Path.Combine(_ordner, "falsch.csv");
            // The header lacks Wert2, the column the error message must name.
            File.WriteAllText(datei, "Sprache1|Wert1|Sprache2\nde|Rot|en\n");
            var timer = new List<Timer>();
            // Forms already handled are kept, so each file dialog is acted on once. The first gets
            // the faulty file, and the second is cancelled, which ends the import.
            var gesehen = new List<Form>();
            var t = new Timer { Interval = 50 };
            t.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "CSV-Datei auswählen" && !gesehen.Contains(f));
                if (dialog == null)
                    return;
                gesehen.Add(dialog);
                // A second file dialog only opens if the import asks again after refusing the
                // file.
                if (gesehen.Count == 1)
                {
                    Alle(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                    Alle(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == "Open").PerformClick();
                }
                else
                {
                    t.Stop();
                    Alle(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == "Cancel").PerformClick();
                }
            };
            timer.Add(t);
            var notaus = new Timer { Interval = 30000 };
            notaus.Tick += (sender, e) =>
            {
                notaus.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
            };
            timer.Add(notaus);
            try
            {
                t.Start();
                notaus.Start();
                // No wait loop is needed: Start is expected to return once the second file dialog
                // is cancelled, and notaus bounds it otherwise.
                using (var import = new CsvImportHelper<EbayLeecherCsvRow>(CsvType.EbayLeecherVariationTranslation))
                {
                    import.Start();
                }
            }
            finally
            {
                timer.ForEach(x => x.Dispose());
            }

            // Two dialogs prove the import asked for another file after the refusal.
            Assert.That(gesehen.Count, Is.EqualTo(2));
            _meldungen.Received(1).ShowError(Arg.Is<Exception>(fehler => fehler.Message.Contains("Der CSV-Datei fehlt die Spalte Wert2")));
            // The file is refused before the keep-settings question, so that question is never
            // shown.
            _meldungen.DidNotReceiveWithAnyArgs().ShowMessage(default, default(string), default(MessageBoxButton), default(MessageBoxIcon), default(bool));
            // A refused file leaves the stored settings untouched.
            Assert.That(_fake.Sent("UPDATE tCsvSettings"), Is.Empty);
        }
    }
}
