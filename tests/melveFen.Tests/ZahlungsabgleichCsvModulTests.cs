/*
 * Tests the CSV module end to end. A JSON profile passed to Initialisieren maps column numbers to
 * column types, and the module's single account reads the file path that the context returns from
 * SendToUiThread. Transactions are collected through a substitute list whose AddNew records each
 * new substitute in added. The two import tests write a temporary UTF-8 file and delete it in
 * finally; the second also switches the thread culture to en-US and restores it. The third test
 * works the profile form through its view model and checks that changes reach the account entity
 * and settings only on SyncToDatabase.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv.UI;
using CYLATRO.Entities.dbo.Table;
using NSubstitute;
using NUnit.Framework;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The CSV file module (Forms/Zahlungsabgleich/Modules/Sepa/Csv): its profile maps the columns of a bank's CSV
    /// export, and its one account imports a file that the user chose into the account's transactions.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichCsvModulTests
    {
        // Semicolon, d.M.yyyy, English numbers, one header line; columns: date, amount, purpose, name, IBAN.
        private const string Profil = @"{""Startzeile"":2,""Trennzeichen"":1,""Datumsformat"":1,""Textkodierung"":1,""Zahlenformat"":1,
""Definitionen"":[{""Spaltennummer"":1,""Spaltentyp"":1},{""Spaltennummer"":2,""Spaltentyp"":2},{""Spaltennummer"":3,""Spaltentyp"":3},
{""Spaltennummer"":4,""Spaltentyp"":9},{""Spaltennummer"":5,""Spaltentyp"":11}]}";

        /// <summary>
        /// Four data rows: a payment; a fee marked #GEBUEHR# with the same purpose; a row whose
        /// date "gestern" cannot be read; and a row with an empty IBAN. Only the first two are
        /// expected to become transactions.
        /// </summary>
        private const string Datei = "Datum;Betrag;Zweck;Name;IBAN\r\n"
            + "01.03.2024;119.00;Rechnung RE-4711;Anna Schmidt;DE02120300000000202051\r\n"
            + "01.03.2024;-2.50;#GEBUEHR#Rechnung RE-4711;Zahlungsdienst;DE02120300000000202051\r\n"
            + "gestern;10.00;Rechnung RE-4712;Bernd Maier;DE02120300000000202051\r\n"
            + "02.03.2024;5.00;Rechnung RE-4713;Clara Berg;\r\n";

        [Test]
        public void ChosenCsvFile_BecomesTheAccountsTransactions_AndAFeeIsLinkedToItsBooking()
        {
            // Collects every transaction AddNew hands out, in order, so the asserts can index
            // them.
            var added = new List<IZahlungsabgleichTransaktion>();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            // The lambda makes a new substitute on each call, instead of one shared by all rows.
            transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                added.Add(transaktion);
                return transaktion;
            });
            // Answers from the same list, with a fresh copy on each call.
            transaktionen.GetAddedTransactions().Returns(_ => added.ToList());

            // A GUID in the file name keeps repeated or parallel runs from sharing a file.
            var file = Path.Combine(Path.GetTempPath(), "umsaetze_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, Datei, Encoding.UTF8);
            try
            {
                var modul = new CsvModul();
                // Id 7 with no stored account entities still gives the module its one account.
                Assert.That(modul.Initialisieren(7, Profil, new List<ZahlungsabgleichKontoEntity>()), Is.True);
                var konto = (IZahlungsabgleichZahlungseingangKonto)modul.GetZahlungsabgleichKonten().Single();

                // The context stands for the user, who picks the file in the module's open dialog on the UI thread.
                var context = Substitute.For<IZahlungsabgleichContext>();
                context.CanUseUi.Returns(true);
                // Stands in for the user's file choice: any function sent to the UI thread returns
                // this path.
                context.SendToUiThread(Arg.Any<Func<string>>()).Returns(file);
                var logger = Substitute.For<IZahlungsabgleichLogger>();

                // No credential manager is passed; a local file needs none.
                konto.Empfangen(null, context, logger, transaktionen);

                // The row without a date and the row without an account are skipped; the fee loses its marker
                // and points at the booking with the same purpose.
                Assert.That(added.Count, Is.EqualTo(2));
                Assert.That(added[0].Name, Is.EqualTo("Anna Schmidt"));
                Assert.That(added[0].Betrag, Is.EqualTo(119.00m));
                // "01.03.2024" is read day first, as 1 March 2024.
                Assert.That(added[0].Buchungsdatum, Is.EqualTo(new DateTime(2024, 3, 1)));
                Assert.That(added[0].Konto, Is.EqualTo("DE02120300000000202051"));
                // The file has no currency column, and the transaction still gets EUR.
                Assert.That(added[0].Waehrung, Is.EqualTo("EUR"));
                Assert.That(added[0].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang));
                Assert.That(added[1].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Gebuehr));
                // The "#GEBUEHR#" prefix is stripped, leaving the purpose that matches the first
                // row's.
                Assert.That(added[1].Verwendungszweck, Is.EqualTo("Rechnung RE-4711"));
                // Not.Empty rules out both ids being NSubstitute's default empty string, which
                // would compare equal without any real link.
                Assert.That(added[1].ReferenzTransaktionId, Is.EqualTo(added[0].TransaktionId).And.Not.Empty);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Test]
        public void GermanNumbers_AreReadAsGermanOnAnEnglishMachine_AndAFeeMarkerInItsOwnPurposeColumnStillLinksTheFee()
        {
            // German numbers; columns: date, amount, purpose 1, purpose 2, name, IBAN.
            const string profil = @"{""Startzeile"":2,""Trennzeichen"":1,""Datumsformat"":1,""Textkodierung"":1,""Zahlenformat"":0,
""Definitionen"":[{""Spaltennummer"":1,""Spaltentyp"":1},{""Spaltennummer"":2,""Spaltentyp"":2},{""Spaltennummer"":3,""Spaltentyp"":3},
{""Spaltennummer"":4,""Spaltentyp"":4},{""Spaltennummer"":5,""Spaltentyp"":9},{""Spaltennummer"":6,""Spaltentyp"":11}]}";
            // "1.119,50" uses a dot for thousands and a comma for decimals and must give 1119.50.
            // Under the en-US culture set below, that only holds if the profile's number format is
            // applied.
            const string datei = "Datum;Betrag;Zweck;Zweck 2;Name;IBAN\r\n"
                + "01.03.2024;1.119,50;Rechnung RE-4711;;Anna Schmidt;DE02120300000000202051\r\n"
                + "01.03.2024;-2,50;#GEBUEHR#;Rechnung RE-4711;Zahlungsdienst;DE02120300000000202051\r\n";
            var added = new List<IZahlungsabgleichTransaktion>();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                added.Add(transaktion);
                return transaktion;
            });
            transaktionen.GetAddedTransactions().Returns(_ => added.ToList());
            var file = Path.Combine(Path.GetTempPath(), "umsaetze_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, datei, Encoding.UTF8);
            // The culture is saved so finally can restore it for other tests on this thread.
            var kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var modul = new CsvModul();
                Assert.That(modul.Initialisieren(7, profil, new List<ZahlungsabgleichKontoEntity>()), Is.True);
                var context = Substitute.For<IZahlungsabgleichContext>();
                context.CanUseUi.Returns(true);
                context.SendToUiThread(Arg.Any<Func<string>>()).Returns(file);

                ((IZahlungsabgleichZahlungseingangKonto)modul.GetZahlungsabgleichKonten().Single())
                    .Empfangen(null, context, Substitute.For<IZahlungsabgleichLogger>(), transaktionen);

                // Both amounts are read the German way: 1119.50 and -2.50.
                Assert.That(added.Select(umsatz => umsatz.Betrag), Is.EqualTo(new[] { 1119.50m, -2.50m }));
                // The fee's purpose comes out as "Rechnung RE-4711", with the marker dropped, so
                // it matches the first row's.
                Assert.That(added[1].Verwendungszweck, Is.EqualTo("Rechnung RE-4711"));
                Assert.That(added[1].ReferenzTransaktionId, Is.EqualTo(added[0].TransaktionId).And.Not.Empty);
            }
            finally
            {
                // Restored before the file is deleted, so a failing delete cannot leave en-US set.
                Thread.CurrentThread.CurrentCulture = kultur;
                File.Delete(file);
            }
        }

        [Test]
        public void ProfileDialog_ShowsTheProfile_AndSavesItOnlyWhenConfirmed()
        {
            // A profile that maps only the booking-date column, so required columns are missing.
            var settings = new CsvAccountSettings { Startzeile = 2, Trennzeichen = (int)CsvTrennzeichen.Semikolon };
            settings.Definitionen.Add(new CsvKontoEinstellungenSpalte(1, CsvSpalten.CsvSpaltentyp.Buchungsdatum));
            var konto = new ZahlungsabgleichKontoEntity { Name = "Hausbank CSV" };
            var viewModel = new CsvViewModel(settings, konto);
            // DataSource binds the form to the view model, which wraps both the settings and the
            // account entity.
            using (var form = new CsvForm { DataSource = viewModel })
            {
                form.Show();
                var name = (TextBox)form.Controls.Find("txtProfilname", true)[0];
                var trennzeichen = (ComboBox)form.Controls.Find("cbTrennzeichen", true)[0];
                // The profile name shown is the account entity's name.
                Assert.That(name.Text, Is.EqualTo("Hausbank CSV"));
                Assert.That(trennzeichen.SelectedIndex, Is.EqualTo((int)CsvTrennzeichen.Semikolon));

                // Amount, name and purpose are required columns that the profile does not map yet.
                Assert.That(viewModel.FehlendeSpalten, Is.EqualTo(new[]
                {
                    CsvSpalten.CsvSpaltentyp.Umsatz, CsvSpalten.CsvSpaltentyp.UmsatzNameName, CsvSpalten.CsvSpaltentyp.Verwendungszweck1
                }));

                // These edits only change the view model; the entity still has the old name until
                // the sync.
                name.Text = "Sparkasse CSV";
                trennzeichen.SelectedIndex = (int)CsvTrennzeichen.Tabulator;
                Assert.That(konto.Name, Is.EqualTo("Hausbank CSV"));
                // SyncToDatabase writes the name into the entity and the separator into the
                // settings.
                viewModel.SyncToDatabase();
                Assert.That(konto.Name, Is.EqualTo("Sparkasse CSV"));
                Assert.That(settings.Trennzeichen, Is.EqualTo((int)CsvTrennzeichen.Tabulator));
            }
        }
    }
}
