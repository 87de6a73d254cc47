/*
 * SQL for the dbo.tUniqueSession lock rows: take a context, renew its last call back, and delete
 * its row to release it.
 */
namespace melveFen.Classes.UniqueSessionManager;

internal static class UniqueSessionManagerQueries
{
    /// <summary>
    /// {0} must be filled by string.Format with the expiry in minutes. OUTPUT returns kSession only
    /// when a row was inserted or a stale one was taken over, so a fresh holder yields no row.
    /// </summary>
    internal static string AquireLock =
        @"
MERGE dbo.tUniqueSession AS T
USING (VALUES (@cContext)) AS S(cContext)
ON T.cContext = S.cContext
WHEN MATCHED AND DATEDIFF(mi, dLastCallBack, GETDATE()) > {0} THEN
	UPDATE
		SET dLastCallback = GETDATE(), cInfo = @cInfo, cRechnername = @cRechnername
WHEN NOT MATCHED BY TARGET THEN
	INSERT(cContext, dLastCallback, cInfo, cRechnername) VALUES (S.cContext, GETDATE(), @cInfo, @cRechnername)
OUTPUT INSERTED.kSession;";

    internal static string KeepAlive =
        @"
UPDATE dbo.tUniqueSession SET dLastCallback = GETDATE() WHERE cContext = @cContext";

    internal static string ReleaseLock =
        @"
DELETE FROM dbo.tUniqueSession WHERE cContext = @cContext";
}
