/*
 * Runs DGSVO.KundenAuskunft, which opens modal dialogs, and drives them from an Application.Idle
 * handler. In the customer browser, the handler waits for hits, selects the second one and
 * confirms with OK. In the output settings dialog, it keeps the DataSource and cancels. The
 * connection answers and records only the customer search, so its parameters and the chosen output
 * settings can be checked once the call returns. A one-minute timer closes any modal form left
 * open, so a missing step ends the test instead of blocking it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.KundenObfuskieren;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The customers' privacy information print (Classes/KundenObfuskieren/DGSVO): the customer picker lists the inactive
    /// customers too, and the chosen customers' details go to the output's settings, to be printed.
    /// </summary>
    [TestFixture]
    public class KundenAuskunftTests
    {
        [Test]
        public void KundenAuskunft_ThePickerListsInactiveCustomersToo_AndTheChosenOnesDetailsGoToThePrint()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Only the customer search gets rows; every other query gets none.
                if (!sql.StartsWith("SELECT TOP (@nMax) tKunde.*", StringComparison.Ordinal))
                    return null;
                // Row builds a one-row table with these columns, and a second customer with key 7
                // is added, so the hits are keys 2 and 7.
                var table = drariLin.Tests.FakeConnection.Row("kKunde", 2, "cKundenNr", "K-2", "cName", "Miller", "cVorname", "Anna", "cOrt", "Bonn");
                table.Rows.Add(7, "K-7", "Muster", "Max", "Köln");
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen ausgabe = null;
            // Idle fires again and again while the modal dialogs run their message loops. Each
            // call performs one step if its dialog is visible, and otherwise returns.
            EventHandler idle = (sender, e) =>
            {
                var browser = Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().FirstOrDefault(f => f.Visible);
                if (browser != null)
                {
                    var treffer = (ListView)browser.Controls.Find("lvErgebnis", true).Single();
                    // The hit list fills only after the browser is shown; until then nothing is
                    // selected.
                    if (treffer.Items.Count == 0)
                        return;
                    // Index 1 is customer 7, whose key the print element must then hold.
                    treffer.Items[1].Selected = true;
                    ((privaNix.cylatroDialogFooter)browser.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
                    return;
                }
                var form = Application.OpenForms.OfType<melveFen.Forms.Ausgabe.Einstellungen.AusgabeEinstellungenAuswahlForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // The settings are kept before Cancel closes the dialog.
                ausgabe = form.DataSource;
                ((privaNix.cylatroDialogFooter)form.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.CancelButton).PerformClick();
            };
            // The output's template sets are read on the logged-in database's connection: none there.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            // The current login parameters are saved through reflection, replaced with a
            // connection string to a server named fake, and set back in finally.
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            // Every database connection that the program requests through this factory is a new
            // substitute.
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // Closing a modal form ends its ShowDialog, so KundenAuskunft can return.
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                new DGSVO().KundenAuskunft();
            }
            finally
            {
                // Timer, handler, both factories and the login are restored in every case, so
                // later tests see the program's own state.
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            var suche = fake.Statements.First(s => s.Key.StartsWith("SELECT TOP (@nMax) tKunde.*", StringComparison.Ordinal));
            Assert.That(suche.Value["@nInaktiveKunden"], Is.EqualTo(1), "inactive customers are listed too");
            Assert.That(ausgabe, Is.Not.Null, "the output's settings open");
            Assert.That(ausgabe.Modus, Is.EqualTo(prireTec.Attributes.AusgabeModus.Drucken));
            var element = (KundendetailsAusgabeElement)ausgabe.AusgabeElement;
            // Only customer 7, the selected second hit, goes to the print element.
            Assert.That(element.Keys, Is.EqualTo(new[] { 7 }));
            Assert.That(element.Vorlagensettyp, Is.EqualTo(CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp.Kundendetails));
        }
    }
}
