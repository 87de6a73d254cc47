/*
 * Holds the worker's bookkeeping in the database. It stores one string task id per worker task,
 * turns log items into their XML row form, and reads articles by network id and log messages by
 * session. Each public method runs one short query through the base class's Run, which opens and
 * disposes a connection for every call, so the connection factory is the only state shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// The worker's data in the Wawi database: the last task id per worker task (FulfillmentNetwork.tWorker),
    /// the network's log (dbo.tFulfillmentLog) and the articles by their network id (dbo.tArtikel.cJfpid).
    /// </summary>
    public class DraderioDataGateway : DraderioDataGatewayBase, IDraderioDataGateway
    {
        /// <summary>
        /// Passing null makes the base class fall back to the current connection manager's
        /// connection.
        /// </summary>
        public DraderioDataGateway()
            : this(null)
        {
        }

        public DraderioDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public void UpdateTaskId(string taskId, FulfillmentWorkerTask task)
        {
            // The row is updated first, and a new row is inserted only when @@ROWCOUNT is 0,
            // meaning the task had no row yet; later calls overwrite the stored id.
            Run(db => db.ExecuteNonQuery(@"UPDATE FulfillmentNetwork.tWorker SET StringId = @StringId, dGeaendert = GETDATE() WHERE nTask = @nTask;
IF @@ROWCOUNT = 0 INSERT INTO FulfillmentNetwork.tWorker (nTask, StringId, dGeaendert) VALUES (@nTask, @StringId, GETDATE());",
                new { nTask = (int)task, StringId = taskId }));
        }

        public string GetLastStringTaskId(FulfillmentWorkerTask task)
        {
            // Returns null when the task has no row yet.
            return Run(db => db.Query<string>("SELECT StringId FROM FulfillmentNetwork.tWorker WHERE nTask = @nTask",
                new { nTask = (int)task }).FirstOrDefault());
        }

        public string GetConnectionString()
        {
            // Opens a connection only to read its connection string, then disposes it.
            return Run(db => db.ConnectionString);
        }

        public cylatroFulfillmentLogForXml ConvertLogToString(DbLogItem dbLogItem)
        {
            // Each missing key object becomes 0 rather than null. The enums are stored as their
            // int values and the session id as its string form.
            return new cylatroFulfillmentLogForXml
            {
                kFulfillmentLog = dbLogItem.FulfillmentLogKey?.kFulfillmentLog ?? 0,
                dTimestamp = dbLogItem.Timestamp,
                cSessionId = dbLogItem.SessionId.ToString(),
                nLogLevel = (int)dbLogItem.LogLevel,
                nTaskType = (int)dbLogItem.TaskType,
                nNachrichtVon = (int)dbLogItem.MessageFrom,
                kLieferant = dbLogItem.LieferantKey?.kLieferant ?? 0,
                kLieferschein = dbLogItem.LieferscheinKey?.kLieferschein ?? 0,
                kArtikelHistory = dbLogItem.ArtikelHistoryKey?.kArtikelHistory ?? 0,
                kWarenlager = dbLogItem.WarenlagerKey?.kWarenlager ?? 0,
                kBestellung = dbLogItem.AuftragKey?.kAuftrag ?? 0,
                kLieferantenBestellung = dbLogItem.LieferantenBestellungKey?.klieferantenBestellung ?? 0,
                kFulfillmentAuftrag = dbLogItem.FulfillmentAuftragKey?.kFulfillmentAuftrag ?? 0,
                kArtikel = dbLogItem.ArtikelKey?.kArtikel ?? 0,
                cTaskId = dbLogItem.TaskId,
                cNotiz = dbLogItem.LogMessage,
                cRequest = dbLogItem.Request,
                cResponse = dbLogItem.Response
            };
        }

        public ProductDto GetFulfillmentProduct(string jfpid)
        {
            // Returns null when no article carries the id; otherwise it returns the article with
            // its bill of materials, read on the same connection.
            return Run(db => db.Query<DraderioArtikel>(DraderioArtikel.Select + "WHERE a.cJfpid = @cJfpid", new { cJfpid = jfpid })
                .FirstOrDefault()?.ToProductDto(db));
        }

        public List<string> GetAdjustmentLogs(string sessionId)
        {
            // Returns the session's messages in timestamp order, or an empty list.
            return Run(db => db.Query<string>("SELECT cNotiz FROM dbo.tFulfillmentLog WHERE cSessionId = @cSessionId ORDER BY dTimestamp",
                new { cSessionId = sessionId }).ToList());
        }

        public bool ExistJallaZa(string jfpid)
        {
            // True when at least one article carries the network id.
            return Run(db => db.ExecuteScalar<int>("SELECT COUNT(*) FROM dbo.tArtikel WHERE cJfpid = @cJfpid", new { cJfpid = jfpid }) > 0);
        }
    }
}
