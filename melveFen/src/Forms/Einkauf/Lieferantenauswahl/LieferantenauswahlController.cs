using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CYLATRO.Database;
using melveFen.Classes;
using melveFen.Utilities;
using prireTec;


namespace melveFen.Forms.Einkauf.Lieferantenauswahl
{
	
	public class LieferantenauswahlController : DialogControllerAsync<LieferantenauswahlController, LieferantenauswahlForm, LieferantenauswahlDataSource>
	{
		#region Fields

			private IEnumerable<int> _itemIdCollection;

		#endregion

		#region Ctor

			public LieferantenauswahlController()
			{
			}

		#endregion

		#region Methods

			/// <summary>
			/// Zeigt einen Dialog mit allen verfügbaren Lieferanten an
			/// </summary>
			/// <returns>Lieferanten-Nr des ausgewählten Lieferanten - Falls abgebrochen, -1</returns>
			public static int ShowAndSelectLieferant()
			{
				return new LieferantenauswahlController { _itemIdCollection = null }.CoreShowAndSelectLieferant();
			}

			/// <summary>
			/// Zeigt einen Dialog mit allen Lieferanten an, die alle von einer Liste von Artikel-Nrn bedient werden können
			/// </summary>
			/// <param name="itemIdCollection">Liste aller Artikel-Nrn muss übergeben werden.</param>
			/// <returns>
			/// Wenn ein Abbruch erkannt wird, dann wird -1 zurückgegeben
			/// Ansonsten wird die Lieferanten-Nr. Wenn Sie gleich Null ist kann der
			/// Dialogaufruf nicht ausgewertet werden.
			/// </returns>
			public static int ShowAndSelectLieferant(IEnumerable<int> itemIdCollection)
			{
				return new LieferantenauswahlController { _itemIdCollection = itemIdCollection }.CoreShowAndSelectLieferant();
			}

			protected override LieferantenauswahlDataSource CreateDatasource()
			{
				LieferantenauswahlDataSource dataSource;

				// Joins the article numbers into an IN list, e.g. {5, 7} becomes "5,7". A null
				// collection gives an empty string.
				var articleIdsDelimited = _itemIdCollection != null ? string.Join(",", _itemIdCollection) : string.Empty;
					// An empty collection also yields an empty string, so it is handled like null
					// and every supplier is listed.
					var articleIdsCollectionIsNullOrWhiteSpace = string.IsNullOrWhiteSpace(articleIdsDelimited);

					using (var connection = DB.ConnectionFactory())
					{
						// With articles, each supplier row must match once per article, so "HAVING
						// COUNT(*)" equals the number of ids (2 for {5, 7}). This keeps only
						// suppliers that carry all articles. The ids must be distinct for the
						// count to line up.
						string sql = @" SELECT DISTINCT dbo.tLieferant.kLieferant, dbo.tLieferant.cFirma, dbo.tLieferant.cFirmenZusatz, dbo.tLieferant.cKontakt, dbo.tLieferant.cTelDurchwahl, dbo.tLieferant.cOrt, dbo.tLieferant.cTelZentralle, dbo.tLieferant.cPLZ, dbo.tLieferant.cLand, dbo.tLieferant.fVersandfreiAb, dbo.tLieferant.cLiefNr, dbo.tLieferant.cLieferantID
										FROM            dbo.tLieferant"+
						(!articleIdsCollectionIsNullOrWhiteSpace ? @"	INNER JOIN
										dbo.tLiefArtikel ON dbo.tLieferant.kLieferant = dbo.tLiefArtikel.tLieferant_kLieferant AND (dbo.tLiefArtikel.tArtikel_kArtikel IN (" + articleIdsDelimited + ")) " : string.Empty) +
										@"	WHERE		(dbo.tLieferant.cAktiv = 'Y') " + 
										(!articleIdsCollectionIsNullOrWhiteSpace ? string.Format("GROUP BY dbo.tLieferant.kLieferant, dbo.tLieferant.cFirma, dbo.tLieferant.cFirmenZusatz, dbo.tLieferant.cKontakt, dbo.tLieferant.cTelDurchwahl, dbo.tLieferant.cOrt, dbo.tLieferant.cTelZentralle, dbo.tLieferant.cPLZ, dbo.tLieferant.cLand, dbo.tLieferant.fVersandfreiAb, dbo.tLieferant.cLiefNr, dbo.tLieferant.cLieferantID HAVING (COUNT(*) = " + @" {0})", _itemIdCollection.Count()) : string.Empty);

						// The query runs and is materialized while the connection is open. The
						// using block then disposes the connection.
						dataSource = new LieferantenauswahlDataSource(connection.Query<LieferantenAuswahlLieferant>(sql));
					}

					return dataSource;
			}

			protected override LieferantenauswahlForm CreateForm()
			{
				return new LieferantenauswahlForm();
			}

			private int CoreShowAndSelectLieferant()
			{
				// Any result other than OK, including closing the window, counts as a cancel.
				if (ShowDialog() != System.Windows.Forms.DialogResult.OK)
				{
					return -1;
				}

				// OK without a selected supplier also returns -1, so callers cannot tell it apart
				// from a cancel.
				return DataSource.SelectedLieferant?.SupplierId ?? -1;
			}

		#endregion



	}

}
