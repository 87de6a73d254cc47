using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;

/// <summary>
/// Writes the further values of SCX orders and their lines into SCX.tOrderAdditionalData (kAuftrag, kAuftragPosition for a
/// line's, cKey, cValue: chosen, as no file names where they are kept; prireTec/sql/Scx.Marktplatzverwaltung.sql), in one
/// batch on a connection of the database manager.
/// </summary>
public class ScxAdditionalDataService : IScxAdditionalDataService
{
    private const string InsertSql = "INSERT INTO SCX.tOrderAdditionalData (kAuftrag, kAuftragPosition, cKey, cValue) VALUES (@Auftrag, @Position, @Key, @Value)";

    public void SyncOrderAdditionalDataToDatabase(List<ScxOrderAdditionalDataModel> orders, List<ScxOrderItemAdditionalDataModel> orderItems)
    {
        using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
        using (var batch = connection.BeginBatch())
        {
            foreach (var order in orders)
            {
                foreach (var data in order.AdditionalData)
                {
                    batch.ExecuteNonQuery(InsertSql, new { Auftrag = order.AuftragId, Position = (int?)null, data.Key, data.Value });
                }
            }

            foreach (var item in orderItems)
            {
                foreach (var data in item.AdditionalData)
                {
                    batch.ExecuteNonQuery(InsertSql, new { Auftrag = (int?)null, Position = (int?)item.AuftragPositionId, data.Key, data.Value });
                }
            }
        }
    }
}
