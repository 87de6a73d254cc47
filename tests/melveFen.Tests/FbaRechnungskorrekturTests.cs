/*
 * Runs the FBA invoice correction on two connections. The record layer's statements go to a
 * FakeConnection that answers by statement text, and the correction's own IDatabaseConnection is a
 * proxy whose Verbindung interceptor records commands and returns empty lists and default values.
 * The credit note counter in the answers gives each inserted credit note a new key, so the
 * assertions can tell the rewritten credit note from its reversal. The connection factory and
 * DB.Verbindung are restored in finally before anything is checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Castle.DynamicProxy;
using CYLATRO.Database;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The global settings' FBA invoice correction (<see cref="FbaRetoureInvoiceCorrectionService" />, built as the
    /// settings' controller builds it): each credit note mapped to an Amazon return is written anew through the returns'
    /// repository, and the old one is reversed by a "#001" credit note.
    /// </summary>
    [TestFixture]
    public class FbaRechnungskorrekturTests
    {
        /// <summary>
        /// The correction's own connection: its queries (options, credit notes of the invoices) find no rows, its
        /// statements are kept.
        /// </summary>
        private sealed class Verbindung : IInterceptor
        {
            public readonly List<string> Befehle = new List<string>();

            /// <summary>
            /// Every call on the proxy comes here, because the proxy has no target.
            /// </summary>
            public void Intercept(IInvocation aufruf)
            {
                Type typ = aufruf.Method.ReturnType;
                // Only ExecuteNonQuery's statement text, its first argument, is kept; queries are
                // just answered.
                if (aufruf.Method.Name == nameof(IDatabaseConnection.ExecuteNonQuery))
                    Befehle.Add((string)aufruf.Arguments[0]);
                // An IList<T> result becomes a new empty List<T>, so every query the correction
                // runs finds no rows.
                if (typ.IsGenericType && typ.GetGenericTypeDefinition() == typeof(IList<>))
                    aufruf.ReturnValue = Activator.CreateInstance(typeof(List<>).MakeGenericType(typ.GetGenericArguments()));
                else if (typ.IsValueType && typ != typeof(void))
                    aufruf.ReturnValue = Activator.CreateInstance(typ);
            }
        }

        [Test]
        public void Run_WritesTheReturnsCreditNoteAnew_AndReversesTheOldOne()
        {
            WawiKernStartup.Run(0, false);
            // Starts at the old credit note's key; each INSERT into tgutschrift answers
            // ++kGutschrift, so the first new credit note gets 92 and the second 93.
            int kGutschrift = 91;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM Amazon.tRetourPosGutschriftMapping")
                    return FakeConnection.Row("kAmazonRetourPos", 31, "kGutschrift", 91);
                if (sql.StartsWith("SELECT * FROM tgutschrift WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kGutschrift", 91, "kRechnung", 71, "cGutschriftNr", "GS-5", "fPreis", 23.8m, "kKunde", 81, "kFirma", 1, "kBenutzer", 5, "cText", "");
                // Positions exist only for credit note 91: 2 × 11.9 = 23.8, which matches its
                // fPreis.
                if (sql.StartsWith("SELECT * FROM tGutschriftPos WHERE tGutschrift_kGutschrift", StringComparison.Ordinal) && Equals(parameters["@kGutschrift"], 91))
                    return FakeConnection.Row("kGutschriftPos", 201, "tGutschrift_kGutschrift", 91, "tArtikel_kArtikel", 61, "kBestellpos", 51, "nAnzahl", 2m, "fVKPreis", 11.9m);
                if (sql.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal))
                    return FakeConnection.Row("kAmazonRetourPos", 31, "kBestellung", 11, "cOrderId", "302-7654321-7654321", "cSellerSKU", "SKU-1",
                                              "nMenge", 2, "nGutschriftStatus", 0, "kBenutzer", 5, "kZahlungsart", 4, "nFulfillmentStatus", 0);
                if (sql.StartsWith("SELECT * FROM tBenutzer", StringComparison.Ordinal))
                    return FakeConnection.Row("kBenutzer", 5);
                if (sql.StartsWith("SELECT COUNT(*) FROM Amazon.tRetourPosGutschriftMapping", StringComparison.Ordinal))
                    return FakeConnection.Row("n", sql.Contains("[kGutschrift]") ? 0 : 1);
                if (sql.StartsWith("SELECT * FROM tbestellpos WHERE tBestellung_kBestellung", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellPos", 51, "tArtikel_kArtikel", 61, "cArtNr", "SKU-1", "cString", "Shirt", "nAnzahl", 2m, "fVKPreis", 11.9m, "fVKNetto", 10m, "fMwSt", 19m);
                if (sql.StartsWith("SELECT tRechnung.* FROM tRechnung", StringComparison.Ordinal))
                    return FakeConnection.Row("kRechnung", 71, "tKunde_kKunde", 81, "kFirma", 1);
                // The TOP 0 answers give the record layer each table's columns and their types
                // through one row of typed values.
                if (sql == "SELECT TOP 0 * FROM tgutschrift")
                    return FakeConnection.Row("kGutschrift", 0, "kRechnung", 0, "kKunde", 0, "kFirma", 0, "kBenutzer", 0, "kZahlungsart", 0, "dErstellt", DateTime.Now,
                                              "fPreis", 0m, "cGutschriftNr", "", "cText", "");
                if (sql == "SELECT TOP 0 * FROM tGutschriftPos")
                    return FakeConnection.Row("kGutschriftPos", 0, "tGutschrift_kGutschrift", 0, "tArtikel_kArtikel", 0, "kBestellpos", 0, "nAnzahl", 0m, "fVKPreis", 0m);
                if (sql == "SELECT TOP 0 * FROM Amazon.tRetourPosGutschriftMapping")
                    return FakeConnection.Row("kAmazonRetourPos", 0, "kGutschrift", 0);
                if (sql.StartsWith("INSERT INTO tgutschrift", StringComparison.Ordinal))
                    return FakeConnection.Row("k", ++kGutschrift);
                if (sql.StartsWith("INSERT INTO tGutschriftPos", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 301);
                if (sql.StartsWith("UPDATE tLaufendeNummern", StringComparison.Ordinal))
                    return FakeConnection.Row("n", "GS-6");
                return null;
            });
            var verbindung = new Verbindung();
            var meldungen = Substitute.For<IMeldungsFramework>();
            // The lambda makes a new MemoryStream on each call, so no two callers share a stream.
            meldungen.GetStorageStream(Arg.Any<string>(), Arg.Any<string>()).Returns(_ => new MemoryStream());
            // The factory in use now, put back in finally so later tests do not get the proxy.
            var factory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            var stand = new Verbindungsstand();
            try
            {
                // The record layer gets its connection settings here; the next line then points
                // DB.Verbindung at the fake.
                DB.SetupConnection("srv", "eazybusiness", "sa", "x", 1);
                DB.Verbindung = () => fake;
                var proxy = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IDatabaseConnection>(verbindung);
                // Any request for a database connection now gets the recording proxy.
                DbConnectionExtensionsType.DatabaseConnectionFactory = _ => proxy;

                new FbaRetoureInvoiceCorrectionService(DbConnectionManager.Current.GetDbConnection(), Substitute.For<IUpdateProgress>(), meldungen)
                {
                    RemoveMagicTOptionsEntry = true
                }.Run();
            }
            finally
            {
                DbConnectionExtensionsType.DatabaseConnectionFactory = factory;
                DB.Verbindung = DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }

            // Both credit notes inserted during the run, in insertion order: the rewritten one
            // first, then the reversal.
            var gutschriften = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tgutschrift (", StringComparison.Ordinal)).ToList();
            Assert.That(gutschriften, Has.Count.EqualTo(2));
            // The first insert carries the old amount 23.8 and invoice 71.
            Assert.That(gutschriften[0].Value.Values, Has.Member(23.8m).And.Member(71));
            Assert.That(fake.Sent("UPDATE tgutschrift SET").Any(werte => werte.Values.Contains("GS-6")), Is.True);
            // The last credit note inserted has the old number with #001 appended and the negated
            // amount, 23.8 becoming -23.8.
            Assert.That(fake.Inserted("tgutschrift", "cGutschriftNr"), Is.EqualTo("GS-5#001"));
            Assert.That(fake.Inserted("tgutschrift", "fPreis"), Is.EqualTo(-23.8m));
            // Its position belongs to key 93, the second key handed out, and negates the quantity
            // from 2 to -2.
            Assert.That(fake.Inserted("tGutschriftPos", "tGutschrift_kGutschrift"), Is.EqualTo(93));
            Assert.That(fake.Inserted("tGutschriftPos", "nAnzahl"), Is.EqualTo(-2m));
            Assert.That(fake.Inserted("Amazon.tRetourPosGutschriftMapping", "kGutschrift"), Is.EqualTo(93));
            Assert.That(fake.Sent("UPDATE tgutschrift SET").Any(werte => werte.Values.Contains(
                "Diese Rechnungskorrektur wurde aus technischen Gründen fehlerhaft erstellt und mit der Rechnungskorrektur GS-6 korrigiert.")), Is.True);
            // Exactly one DELETE on the mapping goes through the correction's own connection.
            Assert.That(verbindung.Befehle.Count(sql => sql.StartsWith("DELETE tRetourPosGutschriftMapping", StringComparison.Ordinal)), Is.EqualTo(1));
        }
    }
}
