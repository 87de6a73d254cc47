/*
 * Puts invoices and credit notes into the VCS upload queue through the queue repository, tagged
 * with the configured VCS type. The filtering entry points first look up the platform of each id
 * that has no queue row yet. They then delete any existing upload data for the ids and queue only
 * those whose platform is one of the Amazon platforms. The single-id overloads delegate to the
 * sequence overloads.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using prireTec.classes;
using prireTec.classes.Models.Amazon.VCS;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Extensions;
using CYLATRO.Database;
using CYLATRO.Database.Repositories;
using CYLATRO.Database.Repositories.Amazon;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	public static class Vcs3IduQueueServiceDeprecated
	{
		public static void QueueInvoice(int invoiceId)
		{
			QueueInvoice(invoiceId.Yield());
		}

		public static void QueueInvoice(IEnumerable<int> invoiceIds)
		{
			// The repository receives GetDbConnection as a method group rather than a connection.
			var vcsUploadDataQueueRepository =    new VcsUploadDataQueueRepository(
                CYLATRO.Database.DbConnectionManager.Current.GetDbConnection
            );
			vcsUploadDataQueueRepository.CreateEntryByInvoice(invoiceIds, (byte) GlobalOptions.VCSTyp);
		}

		public static void QueueIduInvoiceWhenAmazonInvoice(IEnumerable<int> invoiceIds)
		{
			var connection = DbConnectionManager.Current.GetDbConnection();
			var filteredInvoiceIds = new List<int>   ();
			// Ids are handled in the bulks that InSetsOf(300) yields, and each bulk is inlined
			// into the SQL IN clause as a comma-separated list.
			foreach (var bulk in invoiceIds.InSetsOf(300))
			{
				// The left join with IS NULL keeps only invoices without a queue row, so invoices
				// that are already queued are not queued again.
				var invoices = connection.Query<IdPlattform>(
					$@"SELECT 
	tBestellung.tRechnung_kRechnung AS kId,
	tBestellung.nPlatform AS nPlatform
FROM DEPRECATED.vBestellung AS tBestellung
LEFT JOIN Amazon.tVcsUploadDataQueue ON tVcsUploadDataQueue.kRechnung = tBestellung.tRechnung_kRechnung
WHERE tVcsUploadDataQueue.kRechnung IS NULL
    AND tBestellung.tRechnung_kRechnung IN ({string.Join(", ", bulk)})"
				);

				// This delete covers every id in the bulk, including ids dropped by the query
				// above or by the platform filter below.
				connection.ExecuteNonQuery(
					$@"
DELETE FROM Amazon.tVcsUploadData
WHERE tVcsUploadData.kRechnung IN ({string.Join(", ", bulk)})"
				);

				// Keeps ids whose numeric platform matches one of the Amazon platforms and
				// discards the others.
				filteredInvoiceIds.AddRange(
					from item in invoices
					where cylatroPlattform.AlleAmazonPlattformen.Any(plat => (int) plat == item.Platform)
					select item.Id
				);
			}

			QueueInvoice(filteredInvoiceIds);
		}

		public static void QueueInvoiceCorrection(int invoiceCorrectionId)
		{
			QueueInvoiceCorrection(invoiceCorrectionId.Yield());
		}

		public static void QueueInvoiceCorrection(IEnumerable<int> invoiceCorrectionIds)
		{
			var vcsUploadDataQueueRepository = new VcsUploadDataQueueRepository(
                CYLATRO.Database.DbConnectionManager.Current.GetDbConnection
            );
			vcsUploadDataQueueRepository.CreateEntryByInvoiceCorrection(invoiceCorrectionIds, (byte) GlobalOptions.VCSTyp);
		}

		public static void QueueIduInvoiceCorrectionWhenAmazonInvoiceCorrection(IEnumerable<int> invoiceIds)
		{
			var connection = DbConnectionManager.Current.GetDbConnection();
			var filteredInvoiceIds = new List<int>   ();
			foreach (var bulk in invoiceIds.InSetsOf(300))
			{
				// The ids here are credit-note ids. The inner join drops credit notes without a
				// matching invoice row, and the left join skips those that are already queued.
				var invoices = connection.Query<IdPlattform>(
					$@"SELECT 
	tgutschrift.kGutschrift AS kId,
	tgutschrift.kPlattform AS nPlatform
FROM dbo.tgutschrift 
JOIN Rechnung.tRechnung ON tgutschrift.kRechnung = tRechnung.kRechnung 
LEFT JOIN Amazon.tVcsUploadDataQueue ON tVcsUploadDataQueue.kGutschrift = tgutschrift.kGutschrift
WHERE tVcsUploadDataQueue.kGutschrift IS NULL
	AND tgutschrift.kGutschrift IN ({string.Join(", ", bulk)})"
				);

				connection.ExecuteNonQuery(
					$@"
DELETE FROM Amazon.tVcsUploadData
WHERE tVcsUploadData.kGutschrift IN ({string.Join(", ", bulk)})"
				);

				filteredInvoiceIds.AddRange(
					from item in invoices
					where cylatroPlattform.AlleAmazonPlattformen.Any(plat => (int) plat == item.Platform)
					select item.Id
				);
			}

			QueueInvoiceCorrection(filteredInvoiceIds);
		}

		private class IdPlattform
		{
			[Column("kId")]
			public int Id { get; set; }
			[Column("nPlatform")]
			public int Platform { get; set; }
        }
    }
}
