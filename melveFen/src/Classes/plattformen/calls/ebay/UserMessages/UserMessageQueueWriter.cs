using System.Data;
using System.Globalization;

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;

using Microsoft.Data.SqlClient;

namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// Schreibt die von eBay gelesenen UserMessages als wenige Batch-Inserts in ebay_usermessagequeue –
/// statt einer Datenbankabfrage je Nachricht. Überspringt bereits vorhandene Nachrichten.
/// </summary>
internal static class UserMessageQueueWriter
{
	/// <summary>
	/// Maximale Zeilenanzahl je Insert-Statement (100 Zeilen × 4 Parameter + 1 = 401 Parameter insgesamt).
	/// </summary>
	private const int RowsPerStatement = 100;

	/// <summary>
	/// Matches the nvarchar(255) columns cMessageType and dErstellt.
	/// </summary>
	private const int ShortColumnSize = 255;

	/// <summary>
	/// SQL-Kopf für die Übergabe der Messages-Werte über VALUES mit aufgezählten Spaltennamen.
	/// </summary>
	private const string InsertPrefix =
		"""
		INSERT INTO dbo.ebay_usermessagequeue (kEbayUser, kEbayDataUserOutputQueue, cMessageType, cMessage, dErstellt)
		SELECT NewRows.kEbayUser, NewRows.kEbayDataUserOutputQueue, NewRows.cMessageType, NewRows.cMessage, NewRows.dErstellt
		FROM (VALUES 
		""";

	/// <summary>
	/// SQL-Fuß für die Übergabe der Messages-Werte mit Einfügen nur noch nicht vorhandener Datensätze.
	/// </summary>
	private const string InsertSuffix =
		"""
		) AS NewRows (kEbayUser, kEbayDataUserOutputQueue, cMessageType, cMessage, dErstellt)
		WHERE NOT EXISTS
		(
			SELECT 1
			FROM dbo.ebay_usermessagequeue
			WHERE ebay_usermessagequeue.kEbayDataUserOutputQueue = NewRows.kEbayDataUserOutputQueue
		)
		""";

	/// <param name="connection">Offene Datenbankverbindung.</param>
	/// <param name="ebayUserKey">Schlüssel des eBay-Benutzers, zu dem die Nachrichten gehören.</param>
	/// <param name="entries">Nachrichten für das Abspeichern.</param>
	/// <returns>Anzahl der neu eingetragenen Nachrichten.</returns>
	public static int Insert(IDatabaseConnection connection, EbayUserKey ebayUserKey, IEnumerable<UserMessageQueueEntry> entries)
	{
		ArgumentNullException.ThrowIfNull(connection);
		ArgumentNullException.ThrowIfNull(ebayUserKey);
		ArgumentNullException.ThrowIfNull(entries);

		var inserted = 0;
		// Duplicate Ids are dropped before chunking, keeping the first entry. Within one statement
		// the NOT EXISTS check cannot see rows from the same VALUES list, so duplicates would
		// otherwise both be inserted. Example: 250 distinct entries give statements of 100, 100
		// and 50 rows.
		foreach (var chunk in entries.DistinctBy(entry => entry.Id).Chunk(RowsPerStatement))
		{
			var valueRows = new List<string>(chunk.Length);
			// One shared user-key parameter plus four per row; 100 rows give 401 parameters, well
			// under the SQL Server limit of 2100.
			var parameters = new List<SqlParameter>(chunk.Length * 4 + 1) { new("@EbayUserKey", SqlDbType.Int) { Value = ebayUserKey.kEbayUser } };
			for (var i = 0; i < chunk.Length; i++)
			{
				// Parameter names are reused in every chunk because each chunk runs as its own
				// statement.
				var suffix = i.ToString(CultureInfo.InvariantCulture);
				valueRows.Add($"(@EbayUserKey, @Id{suffix}, @MessageType{suffix}, @Message{suffix}, @Created{suffix})");
				parameters.Add(new SqlParameter("@Id" + suffix, SqlDbType.BigInt) { Value = chunk[i].Id });
				parameters.Add(new SqlParameter("@MessageType" + suffix, SqlDbType.NVarChar, ShortColumnSize) { Value = chunk[i].MessageType });
				// Size -1 maps to nvarchar(max).
				parameters.Add(new SqlParameter("@Message" + suffix, SqlDbType.NVarChar, -1) { Value = chunk[i].Message });
				// Created is sent as text, so an empty string reaches dErstellt unchanged and is
				// converted by the server.
				parameters.Add(new SqlParameter("@Created" + suffix, SqlDbType.NVarChar, ShortColumnSize) { Value = chunk[i].Created });
			}

			// Rows whose kEbayDataUserOutputQueue already exists are skipped by the server, so the
			// affected count includes only new rows.
			inserted += connection.ExecuteNonQuery(InsertPrefix + string.Join(", ", valueRows) + InsertSuffix, parameters);
		}

		return inserted;
	}
}
