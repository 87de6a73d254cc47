/*
 * Computes the newest change time, as Unix seconds, across the two self-invoice tables for one
 * user. It first takes the latest UpdatedDate from the history table and the current table. Only
 * if that gives no value does it fall back to the latest CreationDate from the same two tables.
 * The method returns zero when neither query finds a date.
 */
using System;
using CYLATRO.Database;
using CYLATRO.Database.Dao;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;

namespace melveFen.Classes.plattformen.calls.amazon.AmazonCallHelperServices
{
    public class AmazonCallRepository
    {
        public long GetVIDRTimestamp(int kUser, IDatabaseConnection connection)
        {
            // Each branch of the UNION ALL yields one per-table maximum, and the outer MAX picks
            // the larger. SQL MAX skips nulls, so a user with rows in only one table still gets a
            // value.
            var maxTimestampFromUpdate = connection.ExecuteScalar<DateTime?>(
                    @"
SELECT MAX(VCSDaten.MaxUpdatedDate) AS MaxUpdatedDate
FROM 
(
	SELECT MAX(tVcsSelfInvoiceHistory.UpdatedDate) AS MaxUpdatedDate
	FROM Amazon.tVcsSelfInvoiceHistory
    WHERE tVcsSelfInvoiceHistory.kUser = @UserId
	UNION ALL
	SELECT MAX(tVcsSelfInvoice.UpdatedDate) AS MaxUpdatedDate
	FROM Amazon.tVcsSelfInvoice
    WHERE tVcsSelfInvoice.kUser = @UserId
) AS VCSDaten",
                    new
                    {
                        UserId = kUser,
                    }
                );

            var maxTimestamp = maxTimestampFromUpdate;

            // Reached when the user has no rows, or when every UpdatedDate is null.
            if (maxTimestampFromUpdate == null)
            {
                maxTimestamp = connection.ExecuteScalar<DateTime?>(
                        @"
SELECT MAX(VCSDaten.MaxCreatedAt) AS MaxCreatedAt
FROM 
(
	SELECT MAX(tVcsSelfInvoiceHistory.CreationDate) AS MaxCreatedAt
	FROM Amazon.tVcsSelfInvoiceHistory
    WHERE tVcsSelfInvoiceHistory.kUser = @UserId
	UNION ALL
	SELECT MAX(tVcsSelfInvoice.CreationDate) AS MaxCreatedAt
	FROM Amazon.tVcsSelfInvoice
    WHERE tVcsSelfInvoice.kUser = @UserId
) AS VCSDaten",
                        new
                        {
                            UserId = kUser,
                        }
                    );
            }

            // Zero stands for no date found in either query.
            var result = 0L;
            if (maxTimestamp.HasValue)
            {
                var localTimestamp = maxTimestamp.Value;

                // Rebuilds the value with Kind Utc and no fractional seconds, so the stored
                // wall-clock time is read as UTC instead of being converted from local time. For
                // example, a stored 10:15:30.750 is counted as 10:15:30 UTC.
                result =
                    new DateTimeOffset(new DateTime(
                        localTimestamp.Year,
                        localTimestamp.Month,
                        localTimestamp.Day,
                        localTimestamp.Hour,
                        localTimestamp.Minute,
                        localTimestamp.Second, DateTimeKind.Utc)).ToUnixTimeSeconds();
            }

            return result;
        }
    }
}
