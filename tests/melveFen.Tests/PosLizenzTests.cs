/*
 * Tests the POS licence check: the substitute licence service grants one POS licence, and the
 * sub-shop query returns two unblocked sub-shops. The check lets shop 5 through, refuses shop 3
 * with a LicenceValidationException and logs the refusal as a warning in shop 3's POS session. The
 * container's licence module and the changed factories are restored in finally, so the replaced
 * registration does not outlast the test.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Sync.Core.Logging;
using melveFen.Classes.Sync;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The POS sync's licence check of the sync facade (SyncCoreService.CheckLicenseAndThrow through the first commit's
    /// Classes/Sync/LicenseService): the licence server's count of POS shops against the unblocked sub-shops.
    /// </summary>
    [TestFixture]
    public class PosLizenzTests
    {
        [Test]
        public void CheckLicenseAndThrow_RefusesAShopBeyondTheLicencesCount_AndLogsWhyInThePosSession()
        {
            // One licence; the unblocked sub-shops 1 (shop 3) and 2 (shop 5): the licence goes to the higher sub-shop key.
            var server = Substitute.For<ILicenseService>();
            // A valid answer that counts one POS licence.
            server.Request<PosKassensystemResponse>(Arg.Any<LicenseRequest>()).Returns(new PosKassensystemResponse { IsValid = true, LicenseCount = 1 });
            // Rows are (kShopSubshop, kShop): sub-shop 1 belongs to shop 3 and sub-shop 2 to shop
            // 5.
            var fake = new FakeConnection((sql, parameter) => sql.Contains("FROM dbo.tShopSubshop")
                ? Tabelle(new object[] { 1, 3 }, new object[] { 2, 5 })
                : null);
            var log = Substitute.For<IDatabaseConnection>();
            var eintraege = new List<object>();
            // Captures each parameter object of the log entry inserts.
            log.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")), Arg.Do<object>(eintraege.Add), Arg.Any<int?>()).Returns(1);
            var stand = new Verbindungsstand();
            Func<string, DbConnection> verbindungen = DbConnectionManager.ConnectionFactory;
            Func<string, IDatabaseConnection> logFactory = prireTec.DB.DatabaseConnectionFactory;
            WawiKernStartup.Run(0, false);
            // Loaded after the startup, so the container resolves ILicenseService to the
            // substitute.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new LizenzModule(server) });
            try
            {
                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
                DbConnectionManager.ConnectionFactory = _ => fake;
                prireTec.DB.DatabaseConnectionFactory = _ => log;

                // Shop 5 owns sub-shop 2, the higher key, so it holds the single licence and the
                // check passes.
                using (var logger = new PosLogger(5))
                    Assert.DoesNotThrow(() => new SyncCoreService().CheckLicenseAndThrow(5, fake, logger));
                LicenceValidationException refused;
                using (var logger = new PosLogger(3))
                    refused = Assert.Throws<LicenceValidationException>(() => new SyncCoreService().CheckLicenseAndThrow(3, fake, logger));

                // The refusal message carries the licensed count, 1.
                Assert.That(refused.Message, Is.EqualTo("Ihre Lizenzanzahl (1) reicht nicht aus für den Abgleich mit dieser Kasse."));
                // Exactly one warning is written, under shop 3, with the same text as the
                // exception.
                Assert.That(eintraege.Where(e => Wert(e, "nSchweregrad").Equals((int)LogeintragSchweregrad.Warning)).Select(e => (Wert(e, "kShop"), Wert(e, "cMeldung"))),
                    Is.EqualTo(new[] { ((object)3, (object)refused.Message) }));
            }
            finally
            {
                // Registers a real LicenseService again, so the shared container no longer returns
                // the substitute.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new LizenzModule(new CYLATRO.Wawi.License.Core.ApplicationServices.LicenseService()) });
                DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.DatabaseConnectionFactory = logFactory;
                stand.Zuruecksetzen();
            }
        }

        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);

        /// <summary>
        /// Builds the sub-shop result with int columns in the row order (kShopSubshop, kShop).
        /// </summary>
        private static System.Data.DataTable Tabelle(params object[][] zeilen)
        {
            var tabelle = new System.Data.DataTable();
            tabelle.Columns.Add("kShopSubshop", typeof(int));
            tabelle.Columns.Add("kShop", typeof(int));
            foreach (object[] zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        private sealed class LizenzModule : ModuleBase
        {
            private readonly ILicenseService _lizenz;

            public LizenzModule(ILicenseService lizenz) => _lizenz = lizenz;

            /// <summary>
            /// Registers the given licence service as the container's singleton.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_lizenz);
        }
    }
}
