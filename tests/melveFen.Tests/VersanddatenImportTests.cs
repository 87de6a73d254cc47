/*
 * Runs the shipping data import end to end inside a live WinForms message loop. Each test swaps
 * DB.Verbindung for a FakeConnection that answers only the SQL the import sends, then starts the
 * core with WawiKernStartup.Run. It then calls the shipping area's non-public import action by
 * reflection; that call returns only after the import window has been handled, so all work on the
 * window happens in an Application.Idle handler. The handler finds the visible window, enters the
 * temp CSV path and presses the read button, then the save button. In the first two tests, a
 * one-minute Timer closes leftover windows so a stuck window cannot hang the run. Each finally
 * block restores the connection factory, calls Zuruecksetzen on the Verbindungsstand created
 * beforehand, and deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Versandverwaltung;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping window's "Versanddaten importieren" (Versandverwaltung's delivery note list action) opens the first commit's
    /// import window Forms/WawiSettings/VersanddatenImport, which reads a carrier's CSV file with the standard template and
    /// books each delivery note's parcel as sent with its tracking number (dbo.tVersand), on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class VersanddatenImportTests
    {
        [Test]
        public void VersanddatenImportieren_ReadsTheCarriersFile_WithTheStandardTemplate_AndBooksTheNotesParcelAsSentWithItsTrackingNumber()
        {
            // A Guid in "N" format (32 hex digits, no hyphens) gives each run its own temp file,
            // so parallel or leftover runs never read each other's data.
            string datei = Path.Combine(Path.GetTempPath(), "versanddaten-" + Guid.NewGuid().ToString("N") + ".csv");
            // One header row and one data row, separated by semicolons like the standard row in
            // Vorlagen. The four fields line up with that row's column numbers 1 to 4, and the
            // date is written day first to match its "dd.MM.yyyy" format.
            File.WriteAllText(datei, "LieferscheinNr;IdentCode;Versendet;Info\r\nLS-100;00340434161;02.03.2026;Nachbar\r\n", Encoding.GetEncoding("iso-8859-1"));
            // The callback gets the SQL text and parameters and returns a result table, or null
            // for any statement it does not expect. The note lookup matches only the exact text
            // with the number inlined, so any change to that query returns null. "TOP 0" hands
            // back the tVersand column set, and the INSERT answers with the new key 31.
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT * FROM tVersandvorlage", StringComparison.Ordinal) ? Vorlagen()
                : sql == "SELECT kLieferschein FROM tlieferschein WHERE cLieferscheinNr = 'LS-100'" ? FakeConnection.Row("kLieferschein", 100)
                : sql == "SELECT TOP 0 * FROM tVersand" ? FakeConnection.Row("kVersand", 0, "kLieferschein", 0, "kLogistik", 0, "cIdentCode", "", "dVersendet", DateTime.MinValue)
                : sql.StartsWith("INSERT INTO tVersand", StringComparison.Ordinal) ? FakeConnection.Row("kVersand", 31)
                : null);
            // Saved so the finally block can put the real connection factory back for later tests.
            var verbindung = DB.Verbindung;
            var stand = new Verbindungsstand();
            // Application.Idle fires every time the message queue empties, so this flag makes the
            // handler fill and save the window only on its first pass.
            bool gelesen = false;
            EventHandler idle = (sender, e) =>
            {
                // Idle can fire before the import window exists or is shown; until then the
                // handler just returns.
                var fenster = Application.OpenForms.OfType<melveFen.Forms.WawiSettings.VersanddatenImport>().FirstOrDefault(f => f.Visible);
                if (fenster == null)
                    return;
                // Controls.Find searches nested containers, and Single throws if the name is
                // missing or appears twice, which fails the test inside the loop.
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)fenster.Controls.Find("LVCSV", true).Single();
                if (!gelesen)
                {
                    gelesen = true;
                    // Typing the path into the text box skips the file dialog.
                    fenster.Controls.Find("TBCSVFilename", true).Single().Text = datei;
                    ((Button)fenster.Controls.Find("btnVersandartFilterSelect", true).Single()).PerformClick();
                    // Exactly one row means the header was skipped and the single data row was
                    // read.
                    Assert.That(liste.DataObjectList.Count, Is.EqualTo(1));
                    ((Button)fenster.Controls.Find("btnSave", true).Single()).PerformClick();
                }
            };
            // 60000 ms is only a safety net; a normal run never reaches a tick.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.WawiSettings.VersanddatenImport>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            // A WinForms Timer ticks on the UI thread through the same message loop that shows the
            // window.
            zeit.Start();
            try
            {
                // Installed before WawiKernStartup.Run, so the core's first database access
                // already goes to the fake.
                DB.Verbindung = () => fake;
                WawiKernStartup.Run(0, false);
                var bereich = CppConnector.Instance.Versandverwaltung;

                // GetMethod returns null if the method is renamed, which turns into a
                // NullReferenceException here. An exception thrown inside the action arrives
                // wrapped in a TargetInvocationException.
                typeof(Versandverwaltung).GetMethod("ActionLieferscheinVersanddatenImportierenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(bereich, new object[] { this, EventArgs.Empty });

                // Shows that the Idle handler really drove the window while Invoke was running.
                Assert.That(gelesen, Is.True);
                // The template's delivery note number found the note; its parcel is booked as sent on the file's date.
                Assert.That(fake.Inserted("tVersand", "kLieferschein"), Is.EqualTo(100));
                Assert.That(fake.Inserted("tVersand", "cIdentCode"), Is.EqualTo("00340434161"));
                // The file's day-first text gives this value only because the template's format
                // puts the day before the month; a month-first format would swap the two.
                Assert.That(fake.Inserted("tVersand", "dVersendet"), Is.EqualTo(new DateTime(2026, 3, 2)));
            }
            finally
            {
                zeit.Dispose();
                // Unhooked so later tests do not have their own windows filled by this handler.
                Application.Idle -= idle;
                DB.Verbindung = verbindung;
                stand.Zuruecksetzen();
                File.Delete(datei);
            }
        }

        [Test]
        public void VersanddatenImportieren_AFileWhoseDateIsNotInTheTemplatesFormat_StopsTheImportWithAMessage_AndNothingIsBooked()
        {
            string datei = Path.Combine(Path.GetTempPath(), "versanddaten-" + Guid.NewGuid().ToString("N") + ".csv");
            // The date here is written year first, which does not match the standard template's
            // "dd.MM.yyyy" format.
            File.WriteAllText(datei, "LieferscheinNr;IdentCode;Versendet;Info\r\nLS-100;00340434161;2026-03-02;Nachbar\r\n", Encoding.GetEncoding("iso-8859-1"));
            // Neither the "TOP 0" nor the INSERT statement is answered, since no booking is
            // expected.
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT * FROM tVersandvorlage", StringComparison.Ordinal) ? Vorlagen()
                : sql == "SELECT kLieferschein FROM tlieferschein WHERE cLieferscheinNr = 'LS-100'" ? FakeConnection.Row("kLieferschein", 100)
                : null);
            var verbindung = DB.Verbindung;
            var stand = new Verbindungsstand();
            // -1 tells "the list was never read" apart from a read that gave zero rows.
            int zeilen = -1;
            bool meldung = false;
            // Remembers the import window once it has been handled. This excludes it from the
            // message search and keeps it from being filled twice.
            melveFen.Forms.WawiSettings.VersanddatenImport geoeffnet = null;
            EventHandler idle = (sender, e) =>
            {
                // The message about the date: closed as the user would.
                var box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f != geoeffnet && f.Modal && !(f is melveFen.Forms.WawiSettings.VersanddatenImport));
                // A modal form counts as the date message only after the import window was
                // handled, so any dialog shown earlier is ignored.
                if (box != null && geoeffnet != null)
                {
                    meldung = true;
                    // Closing the message lets the code that showed it go on; the return ends this
                    // Idle pass.
                    box.Close();
                    return;
                }
                var fenster = Application.OpenForms.OfType<melveFen.Forms.WawiSettings.VersanddatenImport>().FirstOrDefault(f => f.Visible);
                // After the first pass, later passes only look for the message.
                if (fenster == null || geoeffnet != null)
                    return;
                geoeffnet = fenster;
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)fenster.Controls.Find("LVCSV", true).Single();
                fenster.Controls.Find("TBCSVFilename", true).Single().Text = datei;
                ((Button)fenster.Controls.Find("btnVersandartFilterSelect", true).Single()).PerformClick();
                // Expected to be 0: the row with the unreadable date is dropped while the file is
                // read.
                zeilen = liste.DataObjectList.Count;
                ((Button)fenster.Controls.Find("btnSave", true).Single()).PerformClick();
            };
            var zeit = new Timer { Interval = 60000 };
            // Unlike the first test, this closes every modal form on a tick, message boxes
            // included.
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                DB.Verbindung = () => fake;
                WawiKernStartup.Run(0, false);
                var bereich = CppConnector.Instance.Versandverwaltung;

                typeof(Versandverwaltung).GetMethod("ActionLieferscheinVersanddatenImportierenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(bereich, new object[] { this, EventArgs.Empty });

                Assert.That(meldung, Is.True);
                Assert.That(zeilen, Is.EqualTo(0));
                // Sent lists the recorded statements that start with this text; none may have been
                // sent.
                Assert.That(fake.Sent("INSERT INTO tVersand"), Is.Empty);
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                DB.Verbindung = verbindung;
                stand.Zuruecksetzen();
                File.Delete(datei);
            }
        }

        [Test]
        public void VersanddatenImportieren_ATemplatesKeyColumnBeyondTheRowsColumns_FindsTheNoteByItsNumber()
        {
            string datei = Path.Combine(Path.GetTempPath(), "versanddaten-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(datei, "LieferscheinNr;IdentCode;Versendet;Info\r\nLS-100;00340434161;02.03.2026;Nachbar\r\n", Encoding.GetEncoding("iso-8859-1"));
            // Vorlagen(5) puts the standard row's key column at 5, past the file's four fields.
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT * FROM tVersandvorlage", StringComparison.Ordinal) ? Vorlagen(5)
                : sql == "SELECT kLieferschein FROM tlieferschein WHERE cLieferscheinNr = 'LS-100'" ? FakeConnection.Row("kLieferschein", 100)
                : null);
            var verbindung = DB.Verbindung;
            var stand = new Verbindungsstand();
            int zeilen = -1;
            // An exception thrown in an Idle handler would surface in the message loop instead of
            // in the test method, so it is caught and asserted afterwards.
            Exception fehler = null;
            EventHandler idle = (sender, e) =>
            {
                var fenster = Application.OpenForms.OfType<melveFen.Forms.WawiSettings.VersanddatenImport>().FirstOrDefault(f => f.Visible);
                // Acts once: later passes stop as soon as a row count or an exception has been
                // recorded.
                if (fenster == null || zeilen != -1 || fehler != null)
                    return;
                fenster.Controls.Find("TBCSVFilename", true).Single().Text = datei;
                try
                {
                    ((Button)fenster.Controls.Find("btnVersandartFilterSelect", true).Single()).PerformClick();
                    zeilen = ((talteNor.cylatroListViewEx.cylatroListViewEx)fenster.Controls.Find("LVCSV", true).Single()).DataObjectList.Count;
                }
                catch (Exception ex)
                {
                    fehler = ex;
                }
                // This test has no timer, so closing the window here is what lets the invoked
                // action return. Save is never pressed.
                fenster.Close();
            };
            Application.Idle += idle;
            try
            {
                DB.Verbindung = () => fake;
                WawiKernStartup.Run(0, false);

                typeof(Versandverwaltung).GetMethod("ActionLieferscheinVersanddatenImportierenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(CppConnector.Instance.Versandverwaltung, new object[] { this, EventArgs.Empty });

                Assert.That(fehler, Is.Null);
                // The row is still read, and the note is found by its number even though the key
                // column is out of range.
                Assert.That(zeilen, Is.EqualTo(1));
            }
            finally
            {
                Application.Idle -= idle;
                DB.Verbindung = verbindung;
                stand.Zuruecksetzen();
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Two import templates of tVersandvorlage; the second is the standard one (DHL's file: number, code, date, note; its
        /// internal key in column <paramref name="nIntKey"/>, 0: none).
        /// </summary>
        private static System.Data.DataTable Vorlagen(int nIntKey = 0)
        {
            // FakeConnection.Row builds a one-row table from name/value pairs. This first row has
            // nStandard 0, a comma separator and column numbers that do not match the test file.
            var vorlagen = FakeConnection.Row("kVersandvorlage", 2, "cName", "Hermes", "nStandard", 0, "cTrennzeichen", ",", "nAbZeile", 1,
                "nLieferscheinNr", 2, "nIdentcode", 1, "nVersandt", 0, "nVersandInfo", 0, "nIntKey", 0, "cDateFormat", "", "kLogistik", 4);
            vorlagen.Rows.Add(3, "DHL", 1, ";", 2, 1, 2, 3, 4, nIntKey, "dd.MM.yyyy", 9);
            return vorlagen;
        }
    }
}
