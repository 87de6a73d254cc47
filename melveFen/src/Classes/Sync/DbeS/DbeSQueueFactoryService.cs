/*
 * Runs dbeS sync queues for a shop and reports the outcome as a bool. Each public method creates a
 * shop-specific logger and builds a queue on a new SqlConnection from the current connection
 * string. It then hands the queue and its context to RunInternalAsync, which runs the
 * reconciliation service on the thread pool and returns its status. True means SyncStatus.Success.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Wawi.CoreConnector.Contracts.DbeS;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.dbeS;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.dbeS;
using Microsoft.Data.SqlClient;

namespace melveFen.Classes.Sync.DbeS;

public sealed class DbeSQueueFactoryService : IDbeSQueueFactoryService
{
    public DbeSQueueFactoryService() { }

    public async Task<bool> RunGlobalsQueueAsync(int kShop)
    {
        using var logger = LoggerFactory.CreateDbeS(kShop);
        DbeSGlobalsQueue queue;
        // Only queue creation is guarded here; an exception from the sync run itself is not caught
        // and reaches the caller.
        try
        {
            queue = DbeSQueueFactory.CreateGlobalsQueue(
                new SqlConnection(DbConnectionManager.Current.ConnectionString), logger, kShop
            );
        }
        catch (Exception e)
        {
            logger.Error(e);
            return false;
        }

        var abgleich = queue.Context;
        var result = await RunInternalAsync(queue, abgleich).ConfigureAwait(false);
        return result == SyncStatus.Success;
    }

    public async Task<bool> RunGetAndSaveFilesByAuftragAsync(int shopId, int auftragId)
    {
        using var logger = LoggerFactory.CreateDbeS(shopId);
        // Here creation and the sync run share one try, so any failure is logged and reported as
        // false.
        try
        {
            var queue = DbeSQueueFactory.CreateUploadMetadataQueue(
                new SqlConnection(DbConnectionManager.Current.ConnectionString), logger, shopId, auftragId
            );
            
            var abgleich = queue.Context;
            var result = await RunInternalAsync(queue, abgleich).ConfigureAwait(false);
            return result == SyncStatus.Success;
        }
        catch (Exception e)
        {
            logger.Error(e);
            return false;
        }
    }

    private Task<SyncStatus> RunInternalAsync(ISyncQueue queue, DbeSContext context) =>
        Task.Run(async () =>
            (await new DbeSAbgleichService(queue, context).Run(CancellationToken.None)
                .ConfigureAwait(false)).Status
        );
}
