/*
 * Reads and updates Amazon.tFbaInbound rows through the current database connection. The lookup by
 * transfer key returns that transfer's newest row as FbaInboundData, or null, and FbaInboundExists
 * only tests that lookup for null. The status import writes each reported plan's status to every
 * row that carries that plan id. The same object also serves as its own sync service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// The FBA inbounds of the stock transfers (Amazon.tFbaInbound: a row per transfer with its seller account, shipment
    /// plan and the plan's last status), and the import of the states that Amazon reports into them.
    /// </summary>
    public class FbaInboundService : IFbaInboundService, IFbaInboundSyncService
    {
        /// <summary>
        /// Returns this instance, so the status import and the lookups share one object and no
        /// separate sync service is created.
        /// </summary>
        public IFbaInboundSyncService FbaInboundSyncService => this;

        public bool FbaInboundExists(UmlagerungKey umlagerungKey)
        {
            return FindInboundDataByUmlagerungKey(umlagerungKey) != null;
        }

        public FbaInboundData FindInboundDataByUmlagerungKey(UmlagerungKey umlagerungKey)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            // A transfer can have several rows; TOP(1) with kFbaInbound descending picks the
            // newest, and no row at all yields null.
            var row = connection.Query<FbaInboundRow>(
                    "SELECT TOP(1) kUmlagerung, kUser, cPlanId, cStatus FROM Amazon.tFbaInbound WHERE kUmlagerung = @kUmlagerung ORDER BY kFbaInbound DESC",
                    new { kUmlagerung = umlagerungKey.kUmlagerung })
                .FirstOrDefault();
            return row == null
                ? null
                : new FbaInboundData
                {
                    UmlagerungKey = new UmlagerungKey(row.kUmlagerung),
                    AmazonUserKey = new AmazonUserKey(row.kUser),
                    PlanId = row.cPlanId,
                    Status = row.cStatus
                };
        }

        /// <summary>Each reported plan's status is written to the inbounds of that plan.</summary>
        public Task ImportStatusAsync(IEnumerable<AmazonShipmentPlanEntry> shipmentPlans)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            // Null plans and plans without an id are skipped; an id that matches no row updates
            // nothing and raises no error.
            foreach (AmazonShipmentPlanEntry plan in shipmentPlans.Where(plan => plan != null && !string.IsNullOrEmpty(plan.PlanId)))
            {
                connection.ExecuteNonQuery("UPDATE Amazon.tFbaInbound SET cStatus = @cStatus WHERE cPlanId = @cPlanId",
                    new { cStatus = plan.Status, cPlanId = plan.PlanId });
            }

            // All updates have already run synchronously when this completed task is returned.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Its property names match the selected columns, so the query can fill them.
        /// </summary>
        private class FbaInboundRow
        {
            public int kUmlagerung { get; set; }

            public int kUser { get; set; }

            public string cPlanId { get; set; }

            public string cStatus { get; set; }
        }
    }
}
