using System;
using System.Threading;
using CYLATRO.Database;
using CYLATRO.Infrastructure;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	public class HinweisVouchers_1_6_30_0 : IPostVersionedUpdateTask
	{
		public int Sort
		{
			get
			{
				return 0;
			}
		}
		
		public Version StartVersion
		{
			get
			{
				return new Version(1, 6, 30, 0);
			}
		}

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			using (DatabaseConnection databaseConnection = DbConnectionManager.Current.GetDatabaseConnection())
			{
				using (IDatabaseConnection databaseConnection2 = databaseConnection.BeginBatch())
				{
					IDatabaseConnection transaction = databaseConnection2;
					string sql = "SELECT upd.CheckVouchersAreUsed()";
					CancellationToken cancellationToken = default(CancellationToken);
					// The result must equal exactly 1; 0 or any other value skips every step
					// below.
					bool flag = transaction.ExecuteScalar<int>(sql, null, cancellationToken, 7200, DbLoggingOptions.None) == 1;
					if (flag)
					{
						IDatabaseConnection transaction2 = databaseConnection2;
						string sql2 = "DELETE FROM dbeS.tArtikel WHERE kArtikel IN (SELECT kArtikel FROM dbeS.tVoucher)";
						cancellationToken = default(CancellationToken);
						// ExecuteNonQuery on a DELETE returns the number of deleted rows; when it
						// is zero or less, the voucher
						// cleanup and the user notice are skipped.
						bool flag2 = transaction2.ExecuteNonQuery(sql2, null, cancellationToken, 7200, DbLoggingOptions.None) > 0;
						if (flag2)
						{
							IDatabaseConnection transaction3 = databaseConnection2;
							// A voucher survives if tVoucherCredit or tVoucherInfo still
							// references it; duplicates from UNION ALL do not change the NOT IN
							// test.
							string sql3 = "DELETE FROM dbeS.tVoucher WHERE kVoucher NOT IN(SELECT kVoucher FROM dbeS.tVoucherCredit UNION ALL SELECT kVoucher FROM dbeS.tVoucherInfo)";
							cancellationToken = default(CancellationToken);
							transaction3.ExecuteNonQuery(sql3, null, cancellationToken, 7200, DbLoggingOptions.None);
							// The notice is posted only on this path, after articles were deleted.
							meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.Hinweis_Vouchers_Titel, UpdateResources.Hinweis_Vouchers_Headline, UpdateResources.Hinweis_Vouchers_Text, "");
						}
						// This runs whenever the flag is true, whether or not articles were
						// deleted; COLLATE DATABASE_DEFAULT on both sides avoids a collation
						// conflict when comparing order and article numbers across the two tables.
						IDatabaseConnection transaction5 = databaseConnection2;
						string sql5 = "DELETE FROM dba.tAuftragLager\r\nWHERE NOT EXISTS (\r\n\tSELECT 1\r\n\tFROM cache.gtAuftragLager\r\n\tWHERE cache.gtAuftragLager.cAuftragNr COLLATE DATABASE_DEFAULT = dba.tAuftragLager.cAuftragNr COLLATE DATABASE_DEFAULT\r\n\t\tAND cache.gtAuftragLager.cArtNr COLLATE DATABASE_DEFAULT = dba.tAuftragLager.cArtNr  COLLATE DATABASE_DEFAULT\r\n);";
						cancellationToken = default(CancellationToken);
						transaction5.ExecuteNonQuery(sql5, null, cancellationToken, 7200, DbLoggingOptions.None);
						IDatabaseConnection transaction4 = databaseConnection2;
						// The cache is emptied only after the delete above has compared against it.
						string sql4 = "TRUNCATE TABLE cache.gtAuftragLager";
						cancellationToken = default(CancellationToken);
						transaction4.ExecuteNonQuery(sql4, null, cancellationToken, 7200, DbLoggingOptions.None);
					}
				}
			}
		}
	}
}
