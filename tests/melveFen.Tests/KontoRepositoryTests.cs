/*
 * Builds a KontoRepository that reads from two sources. Module rows come through prireTec.DB from
 * a DataTable handed out for any SQL naming tZahlungsabgleichModul. Accounts come through a
 * substituted IDatabaseConnection whose Query returns two account entities. After Refresh, the
 * test checks the modules and accounts that the getters return, and that HasValidLicense holds for
 * no active module once the core has started.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Obfuscation;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The account repository (Forms/Zahlungsabgleich/KontoRepository), the only creator of the payment modules: it reads
    /// the modules of tZahlungsabgleichModul with their accounts of tZahlungsabgleichKonto.
    /// </summary>
    [TestFixture]
    public class KontoRepositoryTests
    {
        [Test]
        public void Refresh_CreatesEachStoredModuleWithItsAccounts_LeavesOutUnknownAndUnsetOnes_AndTheLicenceStaysInForce()
        {
            // Four module rows; their settings JSON is encoded the way the repository decodes it.
            var module = new DataTable();
            module.Columns.Add("kZahlungsabgleichModul", typeof(int));
            module.Columns.Add("cModulID", typeof(string));
            module.Columns.Add("cEinstellungen", typeof(string));
            module.Rows.Add(3, "9634B03C-46FD-470D-BF85-5F640BB26F52", DefaultObfuscator.Instance.Obfuscate("{\"Username\":\"api1.shop.example.com\",\"Signature\":\"AFcW\"}"));
            module.Rows.Add(4, "3613144a-795d-47c7-8a26-755feaf7012e", DefaultObfuscator.Instance.Obfuscate("{\"UseSandbox\":false,\"IgnorePayPalTransactions\":true}"));
            // Rows 5 and 6 yield no module in the expectations below; the settings of row 6 are
            // only a space.
            module.Rows.Add(5, "00000000-0000-0000-0000-000000000001", DefaultObfuscator.Instance.Obfuscate("{}"));
            module.Rows.Add(6, "10508E76-4E5F-4615-A16C-2D251F74209E", " ");
            var verbindung = new FakeConnection((sql, parameters) => sql.Contains("tZahlungsabgleichModul") ? module : null);

            var datenbank = Substitute.For<IDatabaseConnection>();
            // BeginSession and BeginBatch return the same substitute, so every call chained on
            // them lands on it.
            datenbank.BeginSession().Returns(datenbank);
            datenbank.BeginBatch().Returns(datenbank);
            // Each call to Select gets a new SelectQuery over the substitute; the account rows
            // themselves come from the Query answer below.
            datenbank.Select<ZahlungsabgleichKontoEntity>().Returns(_ => new SelectQuery<ZahlungsabgleichKontoEntity>(datenbank));
            // Any SQL, parameters and timeout get the same two accounts: 30 for module 3, visible,
            // and 40 for module 4, hidden.
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>
            {
                new() { Id = 30, ZahlungsabgleichModulId = 3, KontoIdentifikation = "api1.shop.example.com", Name = "PayPal Shop", Sichtbar = true },
                new() { Id = 40, ZahlungsabgleichModulId = 4, KontoIdentifikation = "Mollie", Name = "Mollie Shop", Sichtbar = false },
            });

            DB.Verbindung = () => verbindung;
            try
            {
                var repository = new KontoRepository();
                repository.Refresh(datenbank);

                // Only modules 3 and 4 are active, in row order; rows 5 and 6 are left out.
                Assert.That(repository.GetAktiveModule().Select(modul => modul.GetType()), Is.EqualTo(new[] { typeof(PayPalModul), typeof(MollieModul) }));
                Assert.That(repository.GetAlleKonten().Select(konto => (konto.Id, konto.Bezeichnung)), Is.EqualTo(new[] { (30, "PayPal Shop"), (40, "Mollie Shop") }));
                // The hidden Mollie account is no choice of the lists, but its transactions still find it.
                Assert.That(repository.GetKonten().Select(konto => konto.Id), Is.EqualTo(new[] { 30 }));
                // Account 40 belongs to module 4 and is created as a MollieKonto.
                Assert.That(repository.GetKonto(40), Is.InstanceOf<MollieKonto>());
                Assert.That(repository.GetVerfuegbareModule().Count(), Is.EqualTo(8));

                // The licence server's stand-in refuses: no module counts as licensed.
                WawiKernStartup.Run(0, false);
                Assert.That(repository.GetAktiveModule().Any(KontoRepository.HasValidLicense), Is.False);
            }
            finally
            {
                // Restores the program's own connection factory even when an assertion fails.
                DB.Verbindung = DB.ConnectionFactory;
            }
        }
    }
}
