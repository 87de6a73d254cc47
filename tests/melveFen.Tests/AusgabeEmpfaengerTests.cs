/*
 * Checks which mail address AusgabeController.Empfaenger picks for a document. Every query goes to
 * a FakeConnection that answers by the table name found in the SQL text. The helper swaps that
 * fake into the connection factory, loads the element's business transaction through it, and asks
 * the controller using email-mode settings that carry no templates. TearDown restores the real
 * factory so later tests reach the database again.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using NUnit.Framework;
using prireTec;
using prireTec.Attributes;

namespace melveFen.Tests
{
    /// <summary>
    /// The recipient of a document that AusgabeController mails without one in its settings: as the screens that mail
    /// them choose it (the record layer is faked).
    /// </summary>
    [TestFixture]
    public class AusgabeEmpfaengerTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private static string Empfaenger(IAusgabeElement element, string ansprechpartner)
        {
            // Branch order matters: tLieferantenBestellungLieferant contains
            // tLieferantenBestellung, which contains tLieferant, so the most specific name is
            // tested first. A null contact makes the contact query return no row, which leaves the
            // supplier's own address as the expected fallback.
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("tLieferantenBestellungLieferant") ? (ansprechpartner == null ? null : FakeConnection.Row("cMail", ansprechpartner))
                : sql.Contains("tLieferantenBestellung") ? FakeConnection.Row("kLieferantenBestellung", 8, "kLieferant", 6, "kLieferantenBestellungLieferant", 2)
                : sql.Contains("tlieferant") || sql.Contains("tLieferant") ? FakeConnection.Row("kLieferant", 6, "cEMail", "info@lieferant.de")
                : sql.Contains("tgutschrift") ? FakeConnection.Row("kGutschrift", 8, "kKunde", 4)
                : sql.Contains("tKunde") ? FakeConnection.Row("kKunde", 4, "cEMail", "kunde@beispiel.de")
                : null);
            prireTec.DB.Verbindung = () => fake;
            // Single throws unless the element yields exactly one transaction, which is why each
            // element here is built from the single key 8.
            cylatroObject beleg = element.GetBusinessTransactions<cylatroObject>(false).Single();
            return AusgabeController.Empfaenger(new AusgabeEinstellungen(element, AusgabeModus.Email, null, new List<IVorlagenset>()), beleg);
        }

        [Test]
        public void Empfaenger_OfACreditNote_IsItsCustomer()
        {
            Assert.That(Empfaenger(new GutschriftAusgabeElement(8), null), Is.EqualTo("kunde@beispiel.de"));
        }

        [Test]
        public void Empfaenger_OfASupplierDocument_IsItsContact_ElseTheSupplier()
        {
            Assert.That(Empfaenger(new LieferantenbestellungAusgabeElement(8), "einkauf@lieferant.de"), Is.EqualTo("einkauf@lieferant.de"));
            // With no contact row, the price request must fall back to the address on the supplier
            // row.
            Assert.That(Empfaenger(new LieferantenPreisanfrageAusgabeElement(8), null), Is.EqualTo("info@lieferant.de"));
        }
    }
}
