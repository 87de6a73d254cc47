/*
 * Each row a stored query returns gets a new GutschriftNr, which is then written back. Run loads
 * the rows into RechnungskorrekturDbo objects and fills each number from GetNextLaufendeNummer for
 * that row's firm. SetLaufendenummer then saves the rows in chunks on one connection. For each
 * chunk it sends one combined parameterized statement and then calls spGutschriftEckdatenBerechnen
 * for the same kGutschrift values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;
using prireTec.Utilities.Extensions;
using prireTec.classes.solsaTec;
using prireTec.classes.TableTypes;

using melveFen.Classes.Update.Interface;

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;

using btFy13pd5uf4WC4h18;

using prireTec;

using JetBrains.Annotations;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	/// <summary>
	///    Vergibt für alle Rechnungskorrekturen die nötige Laufendenummer und berechnet die Eckdaten der Gutschriften neu.
	/// </summary>
	public class RechnungskorrekturenFestschreiben_1_6_0_0 : IPostVersionedUpdateTask
	{
		/// <inheritdoc />
		[UsedImplicitly]
		public Version StartVersion { get; } = new Version(1, 6, 0, 0);
		/// <inheritdoc />
		[UsedImplicitly]
		public int Sort { get; } = 0;

		[UsedImplicitly]
		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			IList<RechnungskorrekturDbo> rechnungskorrekturs = GetRechnungskorrektur();
			foreach (RechnungskorrekturDbo rechnungskorrektur in rechnungskorrekturs)
			{
				// Every number is drawn before any row is saved, in the order the query returned
				// the rows.
				rechnungskorrektur.GutschriftNr = cylatroLaufendenummern.GetNextLaufendeNummer(rechnungskorrektur.FirmaKey.kFirma, Replacements.Replacement03205678, true);
			}
			SetLaufendenummer(rechnungskorrekturs);
		}

		private IList<RechnungskorrekturDbo> GetRechnungskorrektur()
		{
			using (var connection = DB.ConnectionFactory())
			{
				string statement = Replacements.Replacement03205222;
				return connection.Query<RechnungskorrekturDbo>(statement);
			}
		}

		private void SetLaufendenummer(IList<RechnungskorrekturDbo> rechnungskorrekturen)
		{
			using (var connection = DB.ConnectionFactory())
			{
				// For each chunk from InSetsOf(100), one command is sent and one stored procedure
				// call is made.
				foreach (var chunk in rechnungskorrekturen.InSetsOf(100))
				{
					var index = 0;
					var parameterList = chunk.Select(item =>
					{
						// index starts again at 0 for each chunk, so a chunk of three items gets
						// placeholder suffixes 0, 1 and 2. These are unique within its single
						// command. ToList runs this lambda once per item, so the Sql and Parameter
						// reads below do not advance index again.
						int current = index++;
						return new
						{
							Sql       = string.Format(Replacements.Replacement03968396, current, current),
							Parameter = new[]
							{
								new pelriTix(string.Format(Replacements.Replacement03968604, current), item.GutschriftKey.kGutschrift).oParameter,
								new pelriTix(string.Format(Replacements.Replacement03968642, current), item.GutschriftNr).oParameter,
							},
						};
					}).ToList();

					// The per-item statements are joined with a separator into one batch, and the
					// parameters of all items are passed together with it.
					connection.ExecuteNonQuery(string.Join(Replacements.Replacement00068762, parameterList.Select(item => item.Sql)), parameterList.SelectMany(item => item.Parameter), CancellationToken.None, 7200);
					// This runs only after the chunk's numbers are written, on the same
					// connection, for the same kGutschrift ids.
					StoredProcedures.spGutschriftEckdatenBerechnen(chunk.Select(item => new GutschriftEckdatenBerechnenParam
					{
						kGutschrift = item.GutschriftKey.kGutschrift
					}), connection);
				}
			}
		}

		public class RechnungskorrekturDbo
		{
			public GutschriftKey GutschriftKey { get; set; }
			public FirmaKey FirmaKey { get; set; }

			[Column("cGutschriftNr")]
			public string GutschriftNr { get; set; }

			/// <summary>
			/// The write-only private properties wrap the raw kGutschrift and kFirma ints in
			/// GutschriftKey and FirmaKey when they are set.
			/// </summary>
			[Column("kGutschrift")]
			private int GutschriftId { set => GutschriftKey = new GutschriftKey(value); }

			[Column("kFirma")]
			private int FirmaId { set => FirmaKey = new FirmaKey(value); }
		}
	}
}
