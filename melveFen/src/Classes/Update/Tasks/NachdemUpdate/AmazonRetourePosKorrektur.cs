/*
 * Post-update task that rewrites Amazon return positions from archived FBA return rows, then adds
 * tax class 2 mappings and moves Amazon orders to that class. Run first checks the tax mapping
 * table and stops if tax class 1 already has a VAT profile above 1 for country 1. Otherwise it
 * groups the archived rows by user, loads that user's return positions, resets and redistributes
 * their quantities and item amount, and saves them. The two SQL statements run only after every
 * user group has been saved.
 */
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class AmazonRetourePosKorrektur : IPostVersionedUpdateTask
    {
        public int Sort => 2;

        public Version StartVersion => new Version(1, 4, 27, 2);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = @"Amazon: Passe Positionen der Rückerstattung an...";
            var connection = DbConnectionManager.Current.GetDbConnection();

            // Any mapping row for tax class 1 and country 1 with a VAT profile above 1 makes the
            // whole task return early, skipping corrections and the follow-up statements.
            if (this.HasAnyChildPosition(connection))
            {
                return;
            }

            var listCorrection = new List<RetourePositionKorrektur>(this.GetCorrectedAmazonRetoursPosition(connection));

            // Each user group gets an equal share of 80 percent by integer division: 3 users give
            // 26 each, reaching 78 before the final 100. Above 80 users the share is 0, and
            // progress stays at 0 until the end.
            int progressPart = (80 / Math.Max(listCorrection.GroupBy(item => item.UserId).Count(), 1));
            int progress = 0;

            // Gruppieren nach den Benutzern, damit nur ein Benutzer pro Loop angezogen wird...
            foreach (var group in listCorrection.GroupBy(item => item.UserId))
            {
                progress += 1;

                var retourePositionList = cylatroPf_amazon_retourposList.FindByUser(group.Key);

                this.Correct_RetouresAmountPerItem(
                    group.Select(item => item),
                    retourePositionList
                );

                // The list is saved once per user after all of that user's corrections are
                // applied, so a failure in a later group leaves earlier users already saved.
                retourePositionList.Save();

                updateProgress.SetProgress(progressPart * progress);
            }

            this.AddChildPositionInGutschriftPositionTable(connection);
            this.UpdateBestllungEntries(connection);

            updateProgress.SetProgress(100);
        }

        private bool HasAnyChildPosition(SqlConnection connection)
        {
            // ISNULL turns a missing row into 0, so with no matching mapping row the task goes on.
            var id = DbConnectionExtensions.ExecuteScalar<int>(connection, @"SELECT ISNULL((SELECT kVatProfil FROM dbo.taxClassVatMapping WHERE kTaxClass = 1 AND kCountry = 1 AND kVatProfil > 1), 0)");

            return id > 0;
        }

        private IEnumerable<RetourePositionKorrektur> GetCorrectedAmazonRetoursPosition(SqlConnection connection)
        {
            // Reads every archived return row without a filter; the Column attributes on
            // RetourePositionKorrektur map the selected column names to its properties.
            return connection.Query<RetourePositionKorrektur>(
                @"SELECT r.kUser, r.kAmazonBestellung, r.cOrderId, r.SKU, r.Menge, r.AmountPerItem
                    FROM archiv.tFba_Retoure r (NOLOCK)");
        }

        private void Correct_RetouresAmountPerItem(IEnumerable<RetourePositionKorrektur> corrections, cylatroPf_amazon_retourposList retourePositionList)
        {
            // The mapping list is loaded once per call, that is once per user, and reused for
            // every correction.
            var retoureGutschriftMapping = cylatroRetourposgutschriftmappingList.FindAll().ToList();

            foreach (var posKorrektur in corrections)
            {
                var foundRetourePos = retourePositionList
                    .Where(
                        item =>
                        {
                            // Order id and SKU compare case-insensitively, while the Amazon order
                            // key must match exactly.
                            return item.kAmazonBestellung == posKorrektur.AmazonBestellungId
                                && item.cOrderId.Equals(posKorrektur.OrderId, StringComparison.InvariantCultureIgnoreCase)
                                && item.cSellerSKU.Equals(posKorrektur.Sku, StringComparison.InvariantCultureIgnoreCase);
                        }
                    )
                    .ToList();

                if (foundRetourePos.Count > 0)
                {
                    int countOfRetoureSuche = posKorrektur.Menge;

                    // Quantities are reset before the spread, so if several archived rows match
                    // the same positions, the last one processed decides their quantity and
                    // amount.
                    foundRetourePos.ForEach(item => item.nMenge = 0);

                    foundRetourePos.ForEach(item => item.fAmountPerItem = posKorrektur.AmountPerItem);

                    // The archived quantity is handed out one unit at a time, round-robin,
                    // positions with a credit mapping first. Example: Menge 5 over mapped A and
                    // unmapped B and C gives A 2, B 2, C 1. A Menge of 0 or less leaves every
                    // match at 0.
                    while (countOfRetoureSuche > 0)
                    {
                        var paarPosition = foundRetourePos
                            .Where(item => retoureGutschriftMapping.Any(mapp => mapp.kAmazonRetourPos == item.kAmazonRetourPos))
                            .ToList();

                        var nonPaarPosition = foundRetourePos.Except(paarPosition).ToList();

                        foreach (var item in paarPosition.Concat(nonPaarPosition))
                        {
                            if (countOfRetoureSuche > 0)
                            {
                                item.nMenge += 1;
                                countOfRetoureSuche--;
                            }
                        }
                    }
                }
            }
        }

        private void AddChildPositionInGutschriftPositionTable(SqlConnection connection)
        {
            // Adds a tax class 2 row for each country that has none yet, so a rerun adds no
            // duplicates. The cross join with shipping methods repeats each country, which
            // DISTINCT removes, and yields nothing if that table is empty. Other countries copy
            // country 1's class 2 profile if present, else get 2 when EU-flagged or 'XX', else 1.
            // DE gets 2 unless it is EU-flagged and country 1 has a class 2 profile other than 1.
            DbConnectionExtensions.ExecuteNonQuery(connection, @"DECLARE @taxClass INT = 2
INSERT INTO dbo.taxClassVatMapping
(
	kTaxClass,
	kCountry,
	kVatProfil,
	kUstSteuerposTyp
)
SELECT	DISTINCT
		@taxClass AS kTaxClass,
		tudland.kLand,
		CASE tudland.cISO WHEN 'DE' THEN iif(iif(tudland.nEU > 0, ISNULL((SELECT kVatProfil FROM dbo.taxClassVatMapping WHERE kTaxClass = @taxClass AND kCountry = 1), 2), 2) = 1, 2, iif(tudland.nEU > 0, ISNULL((SELECT kVatProfil FROM dbo.taxClassVatMapping WHERE kTaxClass = @taxClass AND kCountry = 1), 2), 2)) ELSE ISNULL((SELECT kVatProfil FROM dbo.taxClassVatMapping WHERE kTaxClass = @taxClass AND kCountry = 1), iif(tudland.cISO = 'XX' OR tudland.nEu < 0, 2, iif(tudland.nEU > 0, 2, 1))) END AS kVatProfil,
		0 AS kUstSteuerposTyp
	FROM	dbo.tversandart AS tvsa
			CROSS JOIN dbo.tland AS tudland
	WHERE	NOT EXISTS(SELECT kTaxClass FROM dbo.taxClassVatMapping WHERE kTaxClass = @taxClass AND kCountry = tudland.kLand)
");
        }

        private void UpdateBestllungEntries(SqlConnection connection)
        {
            // Sets tax class 2 on every Amazon order whose kAuftrag matches a tauftrag row; other
            // orders keep their class.
            DbConnectionExtensions.ExecuteNonQuery(connection,
                @"UPDATE tPf_Amazon_bestellung
SET kTaxClass = 2
FROM	tauftrag
WHERE	tauftrag.kAuftrag = tPf_Amazon_bestellung.kAuftrag
");
        }


        /// <summary>
        /// Holds one archived return row: user, order keys, SKU, returned quantity and amount per
        /// item.
        /// </summary>
        private class RetourePositionKorrektur
        {
            [System.ComponentModel.DataAnnotations.Schema.Column("kUser")]
            public int UserId { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("kAmazonBestellung")]
            public int AmazonBestellungId { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("cOrderId")]
            public string OrderId { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("SKU")]
            public string Sku { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("Menge")]
            public int Menge { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("AmountPerItem")]
            public double AmountPerItem { get; set; }
        }

    }
}
