/*
 * Guards single-holder sessions with one row per context in dbo.tUniqueSession. TryEnter claims a
 * context with a single MERGE that either inserts a row or takes over a row whose dLastCallback is
 * older than the due time, and returns a token carrying the refresh interval. GetSessionInfo and
 * IsSessionValid read that row back and apply the same due time, twice the refresh interval, to
 * judge whether its holder is still alive.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared;
using log4net;
using Microsoft.Data.SqlClient;

namespace melveFen.Classes.UniqueSessionManager
{
 
    public sealed class UniqueAbgleichSessionManager
    {
        public static readonly UniqueAbgleichSessionManager Instance = new UniqueAbgleichSessionManager();
        public static readonly ILog Logger = LogManager.GetLogger(typeof(UniqueSessionManager));

        /// <summary>
        /// Stored in cInfo for worker sessions started as a service; IsWorkerDienst compares
        /// against it.
        /// </summary>
        private const string InfoWorkerDienst = "Dienst";
        /// <summary>
        /// Must equal the Description of SessionTypes.Worker20, since IsWorkerDienst checks
        /// cContext against this text.
        /// </summary>
        private const string ContextWorker = "Worker 2.0";

        private UniqueAbgleichSessionManager()
        {
        }

        /// <summary>
        /// Versucht, die Session zu starten.
        /// </summary>
        /// <returns>Token für die Abgleich-Session, wenn erfolgreich. Wenn der Start nicht möglich ist, wird Null zurückgegeben.</returns>
        public UniqueSessionToken TryEnter(SessionTypes sessionType, bool workerDienst = false)
        {
            var context = sessionType.GetDisplayName();
		 
            using (var connection = DB.ConnectionFactory())
            {
                Logger.Debug($"Versuche Sitzungsstart für Kontext {context}");
                string info = null;
                var remoteMachineName = EnvironmentHelper.LocalOrRemoteMachineName;
                // Worker sessions record the local machine name and set cInfo only when started as
                // a service; all other types store the current process id.
                if(sessionType == SessionTypes.Worker20)
                {
                    if(workerDienst)
                    {
                        info = InfoWorkerDienst;
                    }
                    remoteMachineName = Environment.MachineName;
                }
                else
                {
                    var processId = Process.GetCurrentProcess().Id;
                    info = processId.ToString(CultureInfo.InvariantCulture);
                }
              
                
                
                // Atomic claim: if no row exists for the context, one is inserted; a row older
                // than the due time only gets a new dLastCallback and keeps its old cInfo and
                // cRechnername; a fresher row is left alone and outputs no kSession. The due time
                // is inlined in whole seconds, 60 for Worker20 and 600 otherwise.
                var result = connection.ExecuteScalar<int>($@"MERGE dbo.tUniqueSession AS T
USING (VALUES (@cContext)) AS S(cContext)
ON T.cContext = S.cContext
WHEN MATCHED AND DATEDIFF(SECOND, dLastCallBack, GETUTCDATE()) > {(int)GetDueTime(sessionType).TotalSeconds} THEN
	UPDATE
		SET dLastCallback = GETUTCDATE()
WHEN NOT MATCHED BY TARGET THEN
	INSERT(cContext, dLastCallback, cInfo, cRechnername) VALUES (S.cContext, GETUTCDATE(), @cInfo, @cRechnername)
OUTPUT INSERTED.kSession;",
                    new SqlParameter("@cContext", context),
                    new SqlParameter("@cInfo", (object)info ?? DBNull.Value),
                    new SqlParameter("@cRechnername", remoteMachineName));

                // Only a positive kSession counts as a claimed session; otherwise another holder
                // is still within its due time.
                if (result > 0)
                {
                    Logger.Debug($"Sitzungsstart für Kontext {context} erfolgreich mit Id {result}");
                    return new UniqueSessionToken(result, context, GetRefreshInterval(sessionType));
                }

                Logger.Debug($"Sitzungsstart für Kontext {context} nicht erfolgreich.");
                return null;
            }
        }

        public bool GetShopAbgleichWorkerAktiv()
        {
            // True only when the row read has nAktiv = 1 and nKeinShop = 0; every other
            // combination maps to 0 and thus to false.
            return DbConnectionManager.Current.GetDbConnection().ExecuteScalar<int>(@"SELECT 
	CASE WHEN tHintergrundDienst.nAktiv = 1 AND tHintergrundDienst.nKeinShop = 0
		THEN 1
		ELSE 0
	END AS WorkerAktiv
FROM dbo.tHintergrundDienst") == 1;
        }
        
        public cylatroUniquesession GetSessionInfo(SessionTypes sessionType)
        {
            var context = sessionType.GetDisplayName();
            using (var connection = DbConnectionManager.Current.GetDbConnection())
            {
                var query = connection.Select<cylatroUniquesession>();
                // Worker sessions are read from a table named with database and schema instead of
                // the default source of cylatroUniquesession.
                if(sessionType == SessionTypes.Worker20)
                {
                    query = query.From("[eazybusiness].[dbo].[tUniqueSession]");
                }
                    
                return query.Where(x => x.cContext == context)
                    .FindSingleOrDefault();
            }
        }
        
        

        /// <summary>
        /// Gibt die erwartete Häufigkeit, mit der die Session gepflegt wird, zurück.
        /// </summary>
        /// <returns>Das Zeitintervall, in dem ein Pflegen der Session erwartet wird.</returns>
        public static TimeSpan GetRefreshInterval(SessionTypes sessionType)
        {
            // Worker sessions renew every 30 seconds and all others every 5 minutes; GetDueTime
            // doubles these.
            if(sessionType == SessionTypes.Worker20)
            {
                return TimeSpan.FromSeconds(30);
            }
            return TimeSpan.FromMinutes(5);
        }

        /// <summary>
        /// Prüft, ob eine Session aktiv ist.
        /// </summary>
        /// <param name="sessionType">Der Typ Session.</param>
        /// <returns>true. wenn eine Session aktiv ist, sonst false.</returns>
        public static bool IsSessionValid(SessionTypes sessionType)
        {
            var session = Instance.GetSessionInfo(sessionType);
            // A session is alive until the due time has passed since its last callback, measured
            // in UTC like GETUTCDATE in TryEnter; e.g. a Worker20 row last called back at 10:00:00
            // stays valid until 10:01:00.
            return session is not null && session.dLastCallback + GetDueTime(sessionType) > DateTime.UtcNow;
        }

        public static bool IsWorkerDienst(cylatroUniquesession session)
        {
            // Only worker sessions carry the service marker, so other contexts are rejected
            // instead of answered with false.
            if(session.cContext != ContextWorker)
            {
                throw new ArgumentException($"Angegebene Session ist keine Worker Session.", nameof(session));
            }
            // True when TryEnter stored InfoWorkerDienst, i.e. the worker was started with
            // workerDienst set.
            return session.cInfo == InfoWorkerDienst;
        }
        
   
        /// <summary>
        /// Gibt die Zeitspanne zurück, nach der eine nicht gepflegte Session als abgelaufen gilt.
        /// </summary>
        /// <returns>Minimale definierte Session-Lebensdauer.</returns>
        private static TimeSpan GetDueTime(SessionTypes sessionType)
        {
            // Session läuft aus, wenn das 2-Fache des Tick-Interval vergangen ist.
            return TimeSpan.FromTicks(GetRefreshInterval(sessionType).Ticks * 2);
        }

        public enum SessionTypes
        {
            [Description("Zahlungsabgleich")]
            Zahlungsabgleich = 0,
            [Description("ShopAbgleich")]
            Shopabgleich = 1,
            [Description("ScxAbgleich")]
            ScxAbgleich = 2,
            [Description("Worker 2.0")]
            Worker20 = 3,
            [Description("PDF-Erzeugung")]
            PdfCreator = 4
        }
    }
}
