/*
 * Claims a single-run session of a named type by inserting a row into dbo.tUniqueSession and
 * handing back the generated key as a token. The shared Instance is the only way to get a manager,
 * since the constructor is private. Each TryEnter opens its own connection, writes the session
 * type's display name, the local machine name and an expiry time, and returns either a
 * UniqueSessionToken or null.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using CYLATRO.Database;
using prireTec;
using lanvaFen;
using lanvaFen.Reflection;
using log4net;

namespace melveFen.Classes.UniqueSessionManager
{
    internal class UniqueZahlungsabgleichSessionManager
    {
        public static readonly int RefreshIntervalInMinutes = 5;
        /// <summary>
        /// Lifetime in minutes of a newly inserted session row, at twice the refresh interval: 5 *
        /// 2 = 10.
        /// </summary>
        public static readonly int DueTime = RefreshIntervalInMinutes * 2;
        public static readonly UniqueZahlungsabgleichSessionManager Instance = new UniqueZahlungsabgleichSessionManager();
        public static readonly ILog Logger = LogManager.GetLogger(typeof(UniqueSessionManager));

        public enum SessionTypes
        {
            [Description("Zahlungsabgleich")]
            Zahlungsabgleich
        }

        private UniqueZahlungsabgleichSessionManager()
        {
        }

        public UniqueSessionToken TryEnter(SessionTypes sessionType)
        {
            var sessionTypeName = sessionType.GetDisplayName();

            using (var conn = DB.ConnectionFactory())
            {
                Logger.Debug($"Trying to enter session of type \"{sessionTypeName}\".");

                // The row's expiry time is computed on the server as GETDATE() plus DueTime
                // minutes, so a row inserted at 12:00 expires at 12:10. OUTPUT INSERTED.kSession
                // returns the new key as the scalar result.
                var token = conn.ExecuteScalar<int>(
                    string.Format("INSERT dbo.tUniqueSession (cType, dValidUntil, cComputer) OUTPUT INSERTED.kSession VALUES (@cType, DATEADD(minute, {0}, GETDATE()), @cComputer)", DueTime),
                    new SqlParameter("@cType", sessionTypeName),
                    new SqlParameter("@cComputer", SqlDbType.NVarChar) { Value = EnvironmentHelper.LocalMachineName }
                );

                // Only a positive key produces a token; zero or any negative value falls through
                // to the null return.
                if (token > 0)
                {
                    Logger.Debug($"Entered session of type \"{sessionTypeName}\" with token {token}.");
                    return new UniqueSessionToken(token, sessionTypeName);
                }

                Logger.Debug($"Could not enter session of type \"{sessionTypeName}\".");
                return null;
            }
        }
    }
}
