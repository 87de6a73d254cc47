/*
 * Checks the PostgreSQL index catalog for a specific index on tartikelpos. If that index exists,
 * it shows a message that POS articles must be exported again.
 */
using melveFen.Classes.Update.Interface;
using prireTec;
using CYLATRO.Database;
using System;
using System.Data;
using System.Threading;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	internal sealed class POSSettingsChanged : IPostVersionedUpdateTask
	{
		public int Sort { get; }

		public Version StartVersion => new Version(1, 5, 7, 1);

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			int iResults;
			// The count comes from pg_indexes and only matches an index named
			// idx_tartikelpos_tartikelpos whose definition contains a btree on a column beginning
			// with cext. The connection is disposed right after the query.
			using (IDbConnection connection = (IDbConnection)DB.ConnectionFactory())
				iResults = connection.ExecuteScalar<int>("SELECT COUNT(*) FROM pg_indexes WHERE tablename='tartikelpos' and indexname='idx_tartikelpos_tartikelpos' AND indexdef IS NOT NULL AND indexdef like '%btree (cext%'", null, default(CancellationToken), 7200);

			// When no such index exists, the task ends without any message.
			if (iResults > 0)
				meldungsFramework.SetMessageWithStandardHtmlTemplate("POS Einstellungen geändert",
					"Durch diese Einstellungen müssen neue POS Artikel exportiert werden.<br/>Es muss hierfür ein <b><u>POS Export</u></b> in der Wawi duchgeführt worden sein!",
					"CYLATRO-Wawi muss allen Artikel auf das Terminal speichern, deswegen kann dies länger dauern als gewohnt ...", "");
		}
	}
}
