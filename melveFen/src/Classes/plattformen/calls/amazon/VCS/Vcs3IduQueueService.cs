/*
 * Adds Amazon invoice and invoice-correction IDs to the VCS upload queue, tagged with the VCS type
 * from GlobalOptions. The single-ID overloads wrap the ID and call the sequence overloads, which
 * hand the IDs to VcsUploadDataQueueRepository. The two QueueIdu methods work chunk by chunk on
 * one connection: they select the related rows, delete the matching XML rows from
 * tVcsRechnungsdatenIdu, and keep the IDs whose platform is an Amazon platform. After the loop
 * they queue all kept IDs in one call.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Database;
using CYLATRO.Database.Repositories.Amazon;
using CYLATRO.Shared.DataContract.Common;
using CYLATRO.Shared.Extensions;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.amazon.VCS;

public static class Vcs3IduQueueService
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void QueueInvoice(int invoiceId)
	{
		QueueInvoice(invoiceId.Yield());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void QueueInvoice(IEnumerable<int> invoiceIds)
	{
		// The repository gets GetDbConnection of the current manager as its connection source, and
		// VCSTyp is cast to byte for the entry.
		new VcsUploadDataQueueRepository(new DbConnectionFactory(DbConnectionManager.Current.GetDbConnection))
			.CreateEntryByInvoice(invoiceIds, (byte)GlobalOptions.VCSTyp);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void QueueIduInvoiceWhenAmazonInvoice(IEnumerable<int> invoiceIds)
	{
		var dbConnection = DbConnectionManager.Current.GetDbConnection();
		var allIdusToQueue = new List<int>();
		const int size = 300; // For the size of IN-select SQL queries in SQL Server which is 2100.
		// Each chunk's IDs are joined by commas into the IN lists, so 5 and 8 give IN (5,8). The
		// SELECT must run before the DELETE, because its first UNION branch reads IDU rows that
		// the DELETE removes. The result is tFaktura kIds of non-anonymized invoices in the same
		// kABBucheinAb group as the given invoices.
		foreach (var idsChunk in invoiceIds.InSetsOf(size))
		{
			// Collect Idus
			var view = dbConnection.Query<IduPlatformRow>(
$@"SELECT kId, nPlatform FROM tFaktura WHERE kABBucheinAb IN (
    SELECT x.kABBucheinAb FROM (
        /* Get WS-no of XML-Invoice */
        SELECT v.kFaktura, f.kABBucheinAb, v.nRechnungsnummerNr FROM tVcsRechnungsdatenIdu v
            INNER JOIN tFaktura f ON v.kFaktura = f.kFaktura
            WHERE v.kFaktura IN ({string.Join(",", idsChunk)})
        UNION
        /* Get WS-no where IDU-Invoice was deleted */
        SELECT f.kFaktura, f.kABBucheinAb, f.nRechnungsnummerNr FROM tFaktura f
            LEFT OUTER JOIN tVcsRechnungsdatenIdu v
                ON f.kFaktura = v.kFaktura
            WHERE v.kFaktura IS NULL
            AND f.kAbBucheinAb IN (SELECT kAbBucheinAb FROM tFaktura WHERE kFaktura IN ({string.Join(",", idsChunk)}))
    ) AS x
) AND cAnonym = 'N'" // Don't queue anonymized customers
			);

			// Delete invoice xml from tVcsRechnungsdatenIdu
			dbConnection.ExecuteNonQuery(
$@"DELETE vcs FROM tVcsRechnungsdatenIdu vcs
    INNER JOIN tFaktura f ON vcs.kFaktura = f.kFaktura
    WHERE f.kAbBucheinAb IN (
        SELECT f.kAbBucheinAb FROM tFaktura f
            WHERE f.kFaktura IN ({string.Join(",", idsChunk)})
    )"); // Delete invoice xml from tVcsRechnungsdatenIdu

			// Queue created IDU
			allIdusToQueue.AddRange(
				view.Where(
						item => cylatroPlattform.AlleAmazonPlattformen.Any(plat => (int)plat == item.Platform))
					.Select(item => item.Id));
		}

		// IDs from all chunks are queued together in a single repository call.
		QueueInvoice(allIdusToQueue);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void QueueInvoiceCorrection(int invoiceCorrectionId)
	{
		QueueInvoiceCorrection(invoiceCorrectionId.Yield());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void QueueInvoiceCorrection(IEnumerable<int> invoiceCorrectionIds)
	{
		new VcsUploadDataQueueRepository(new DbConnectionFactory(DbConnectionManager.Current.GetDbConnection))
			.CreateEntryByInvoiceCorrection(invoiceCorrectionIds, (byte)GlobalOptions.VCSTyp);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void QueueIduInvoiceCorrectionWhenAmazonInvoiceCorrection(IEnumerable<int> invoiceIds)
	{
		var dbConnection = DbConnectionManager.Current.GetDbConnection();
		var allIdusToQueue = new List<int>();

		const int size = 300; // For the size of IN-select SQL queries in SQL Server which is 2100.
		foreach (var idsChunk in invoiceIds.InSetsOf(size))
		{
			// IDU rows are matched to corrections by number (nRechnungsnennr = nKorrekturNr), and
			// the IDU row's own kId is taken. The DELETE below uses the same join, so it removes
			// exactly these rows, which is why it must come after this query.
			var view = dbConnection.Query<IduPlatformRow>(
				$@"SELECT v.kId, v.nPlatform
FROM tVcsRechnungsdatenIdu v
    INNER JOIN trechnungskorrektur r ON v.nRechnungsnennr = r.nKorrekturNr
WHERE r.kRechnungskorrektur IN ({string.Join(",", idsChunk)})");

			// Delete invoice xml from tVcsRechnungsdatenIdu
			dbConnection.ExecuteNonQuery(
				$@"DELETE vcs FROM tVcsRechnungsdatenIdu vcs
    INNER JOIN trechnungskorrektur r ON vcs.nRechnungsnennr = r.nKorrekturNr
WHERE r.kRechnungskorrektur IN ({string.Join(",", idsChunk)})"); // Delete invoice xml from tVcsRechnungsdatenIdu

			// The platform filter runs in memory: a row is kept only when nPlatform equals the int
			// value of some entry in AlleAmazonPlattformen.
			allIdusToQueue.AddRange(
				view.Where(item =>
						cylatroPlattform.AlleAmazonPlattformen.Any(plat => (int)plat == item.Platform))
					.Select(item => item.Id));
		}


		QueueInvoiceCorrection(allIdusToQueue);
	}

	/// <summary>
	/// Holds one result row of both queries, naming the selected kId and nPlatform columns for Id
	/// and Platform.
	/// </summary>
	private class IduPlatformRow
	{
		[Column("kId")]
		public int Id { get; set; }

		[Column("nPlatform")]
		public int Platform { get; set; }
	}
}
