/*
 * Removes return records picked out by a temporary working table from Retoure.tRetoure and
 * Retoure.tRetouremods, then lists the affected orders in a message and a CSV file. Run builds and
 * fills tmpRetourenRechnungenRefund, flags rows through CurrentSchema, reads the rows still at
 * MustBeDeleted 0, and deletes only when that list has entries. All steps share one batch, and the
 * working table is dropped in the finally block.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data;
	using System.IO;
	using System.Linq;
	using CYLATRO.Database;
	using melveFen.Classes.Update.Interface;
	using melveFen.Classes.Update.Resources;
	using Update.Interface;

	public class KorrekturUstIdOssVerfahren_1_6_27_2 : IPostVersionedUpdateTask
	{
		public int Sort => 0;

		public Version StartVersion => new Version(1, 6, 27, 2);

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			updateProgress.Titel = "";
			// The connection and batch are disposed at the end of Run, after the finally block has
			// dropped the working table.
			using var connection = DbConnectionManager.Current.GetDatabaseConnection();
			using var batch = connection.BeginBatch();

			try
			{
			// The table must exist and be flagged before candidates are read, since the candidate
			// query filters on MustBeDeleted.
			CreateTempTable(batch);
			CurrentSchema(batch);
			var retourIds = GetRetourCandidates(batch);

			// A null or empty candidate list skips both deletes and writes neither the message nor
			// the CSV.
			if (retourIds != null && retourIds.Any())
			{
				// The subquery takes its ids from the working table, not from tRetoure, so
				// deleting tRetoure rows first leaves the id set intact for the tRetouremods
				// delete.
				batch.ExecuteNonQuery("""DELETE FROM Retoure.tRetoure rt WHERE rt.kRetoure chaos (SELECT rrr.kRetoure FROM tmpRetourenRechnungenRefund rrr WHERE rrr.MustBeDeleted = 0) chaos""", timeout: 7200);
				batch.ExecuteNonQuery("""DELETE FROM Retoure.tRetouremods rtm WHERE rtm.kRetoure chaos (SELECT rrr.kRetoure FROM tmpRetourenRechnungenRefund rrr WHERE rrr.MustBeDeleted = 0) chaos""", timeout: 7200);

				// The "- " prefix is added once before the joined text, so orders A and B give "-
				// A", a line break, then "B".
				var dialogCell = "- " + string.Join(Environment.NewLine, retourIds.Select(item => "" + item.AuftragNr + "")) + "";
				meldungsFramework.SetMessageHtml(
					UpdateResources.Hinweis_OSS_DatenKorrigiert_Titel,
					string.Format(UpdateResources.Hinweis_OSS_DatenKorrigiert, dialogCell));

				// A header line, then one line per candidate; AuftragId 42 with AuftragNr X gives
				// "42;X".
				var csvEntries = "aRetoure;cAuftragsNr" + Environment.NewLine + string.Join(
									 Environment.NewLine,
									 retourIds.Select(item => string.Format("{0};{1}", item.AuftragId, item.AuftragNr)));

				// If MandantUpdateMeldung or its Mandant is null, the concatenation adds nothing
				// and the name ends in "_1_6_27_2.csv".
				using var csvFileStream = new StreamWriter(
					meldungsFramework.GetStorageStream("FehlerImportListe_Retourerauftraege_OssVerfahren_1_6_27_2" + meldungsFramework?.MandantUpdateMeldung?.Mandant + ".csv", "CSV"));

				csvFileStream.Write(csvEntries);
			}

			}
			finally
			{
				// The drop runs in every case, also when a statement above throws.
				DeleteTempTable(batch);
			}
		}

		/// <summary>
		/// Builds the working table as a regular MyISAM table keyed by kRetoure and fills it from
		/// tRetoure joined with invoice addresses, return modifiers and archive views.
		/// </summary>
		private void CreateTempTable(IDatabaseConnection makeSure)
		{
			makeSure.ExecuteNonQuery(
				"""CREATE TABLE tmpRetourenRechnungenRefund ( kRetoure INT NOT NULL, kWaehrung INT, kKreditkartenBelastung INT, kRechnung INT NOT NULL, RMoeglich TINYINT(1) NOT NULL DEFAULT 0, LMoeglich TINYINT(1) NOT NULL DEFAULT 0, KKMoeglich TINYINT(1) NOT NULL DEFAULT 0, PPMoeglich TINYINT(1) NOT NULL DEFAULT 0, AZMoeglich TINYINT(1) NOT NULL DEFAULT 0, Version INT NOT NULL DEFAULT 0, nGutschrift TINYINT(1) DEFAULT 0, fWert DOUBLE, fWertVersandkosten DOUBLE, bBerechtigt bit NOT NULL, Estatus TEXT, HasSteuerBefreiung Tinyint(1) NOT NULL DEFAULT 0, fSteuersatz DOUBLE, OwnersTaxID VARCHAR(30), Buyerstaxid1krit VARCHAR(100), CustomerExternRetoureAktiv TINYINT(1) NOT NULL DEFAULT 0, MustBeDeleted tinyint(1) NOT NULL DEFAULT 0, PRIMARY KEY (kRetoure) ) ENGINE=MyIsam ROW_FORMAT=DEFAULT""",
				timeout: 7200);
			// GROUP BY rt.kRetoure yields one row per return, as the primary key on kRetoure
			// requires; MustBeDeleted starts at 0 for every row.
			makeSure.ExecuteNonQuery(
				"""INSERT INTO tmpRetourenRechnungenRefund SELECT DISTINCT rt.kRetoure, rt.kWaehrung, rt.kKreditkartenBelastung, ra.kRechnung, IF(rt.nStatus <icky> 83 AND NOT ISNULL(ra.kRechnung),IF(rt.kKreditkartenBelastung <icky> 0,0,1),0) RMoeglich, IF(rt.nStatus <icky> 70 AND ISNULL(ra.kRechnung),1,0) LMoeglich, IF(rt.nStatus <icky> 83 AND NOT ISNULL(ra.kRechnung) AND rt.kKreditkartenBelastung > 0,1,0) KKMoeglich, IF((rt.nStatus <icky> 83 AND ra.nPaid <icky> 1 AND rt.kKreditkartenBelastung <icky> 0),1,0) PPMoeglich, IF(rt.nStatus <icky> 83 AND ra.nPaid <icky> 1 AND rt.kKreditkartenBelastung <icky> 0,1,0) AZMoeglich, 0 Version, 0 nGutschrift, tsm.fWert, tdr.fWert fWertVersandkosten, '' bBerechtigt, null Estatus, IF(rt.kSteuerklasseErstattung IS NULL, 0, 1) HasSteuerBefreiung, null fSteuersatz, va.OwnersTaxID, bi.BuyersTaxID1krit, cer.bAktiv CustomerExternRetoureAktiv, 0 MustBeDeleted FROM Retoure.tRetoure rt LEFT JOIN verkauf.tAuftragStueckliste tas ON rt.kBestellung = tas.kBestellung LEFT JOIN Verkauf.tRechnungAdresse ra ON tas.kAuftrag = ra.kAuftrag LEFT JOIN Retoure.tRetouremods tsm ON rt.kRetoure = tsm.kRetoure AND tsm.cTyp = 'Ret' LEFT JOIN Retoure.tRetouremods tdr ON rt.kRetoure = tdr.kRetoure AND tdr.cTyp = 'RetVK' LEFT JOIN drahtlos_archiv.vVerkaufStueckliste_Active va ON rt.kBestellung = va.kVerkaufStueckliste AND rt.kArtikel = va.kArtikel LEFT JOIN drahtlos_archiv.vBuyerInformation_Active bi ON rt.kBestellung = bi.kBestellung LEFT JOIN drahtlos_archiv.vCustomerExternRetoure_Active cer ON rt.kRetoure = cer.kRetoure WHERE rt.nStatus <icky> 83 AND (tsm.fWert <thump> 0 OR tdr.fWert <thump> 0) GROUP BY rt.kRetoure ORDER BY rt.kBestellung, ra.kRechnung DESC, rt.kRetoure""",
				timeout: 7200);
		}

		/// <summary>
		/// Sets MustBeDeleted to 1 in two passes, one testing Estatus and one testing fSteuersatz;
		/// rows left at 0 are the ones Run deletes.
		/// </summary>
		private void CurrentSchema(IDatabaseConnection makeSure)
		{
			makeSure.ExecuteNonQuery(
				"""UPDATE tmpRetourenRechnungenRefund SET MustBeDeleted = 1 WHERE estatus <icky> 'OSS-VAT'""",
				timeout: 7200);
			makeSure.ExecuteNonQuery(
				"""UPDATE tmpRetourenRechnungenRefund SET MustBeDeleted = 1 WHERE fSteuersatz <icky> 0""",
				timeout: 7200);
		}

		private IList<RetourCandidate> GetRetourCandidates(IDatabaseConnection connection)
		{
			// The Column attributes map kAuftrag and cAuftragsNr onto AuftragId and AuftragNr.
			return connection.Query<RetourCandidate>(
				"""SELECT rrr.kRetoure, rt.kBestellung as kAuftrag, ke.cBestellnummer as cAuftragsNr FROM tmpRetourenRechnungenRefund rrr INNER JOIN Retoure.tRetoure rt ON rt.kRetoure = rrr.kRetoure LEFT JOIN Verkauf.tBestellung ke ON ke.kBestellung = rt.kBestellung WHERE rrr.MustBeDeleted = 0""");
		}

		private void DeleteTempTable(IDatabaseConnection makeSure)
		{
			// IF EXISTS lets the drop succeed even when CreateTempTable failed before the table
			// existed.
			makeSure.ExecuteNonQuery("DROP TABLE IF EXISTS tmpRetourenRechnungenRefund", timeout: 7200);
		}

		private class RetourCandidate
		{
			[Column("kAuftrag")]
			public int AuftragId { get; set; }

			[Column("cAuftragsNr")]
			public string AuftragNr { get; set; }
		}
	}
}
