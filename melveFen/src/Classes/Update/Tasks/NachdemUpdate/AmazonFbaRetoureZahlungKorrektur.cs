/*
 * Post-update task that finds Amazon FBA return credit notes whose booked payments differ from the
 * credit total and rewrites the matching payment amounts from position quantity and price. Run
 * reads the return rows for FBA orders in one query that joins order and return tables, then
 * groups them by credit note id. For each group whose payment sum differs by more than 0.5 from
 * the credit total minus return costs, it recalculates the linked invoices through a stored
 * procedure. It writes the payments back only if the difference has then dropped below 0.5. For a
 * non-empty result, all of this runs between one BEGIN TRAN and COMMIT TRAN on the same
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Database;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    using melveFen.Classes.Auftragsimport;

    /// <summary>
    /// Behebt die Zahlungsdifferenz bei Retouren von Fba Bestellungen
    /// </summary>
    public class AmazonFbaRetoureZahlungKorrektur : IPostVersionedUpdateTask
    {
        #region public Methods

        /// <summary>
        /// Value the update framework reads through IPostVersionedUpdateTask; this task returns 4,
        /// while the other two tasks shown return 0.
        /// </summary>
        public int Sort
        {
            get { return 4; }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "Behebt die Zahlungsdifferenz bei Retouren von Fba Bestellungen";


            IDbConnection con = DbConnectionManager.Current.GetDbConnection();
            List<IGrouping<int, RetouchkgebungVonFBAkgebungenZumUpdatezahlungkorrektur>> retouren =
                con.Query<RetouchkgebungVonFBAkgebungenZumUpdatezahlungkorrektur>(
                        "select tAmazonActionTaskRetour.kGutschrift,nAnzahl,fPositionPreis, (tAmazonActionTaskRetour.fGutschriftGesamt - tAmazonActionTaskRetour.fRuecksendekosten) as fGutschriftPreis,tAuftrag.kRechnung from tAmazonActionTaskFbaBestellung inner join tAuftrag on tAmazonActionTaskFbaBestellung.kAuftrag = tAuftrag.kAuftrag inner join tAmazonActionTaskRetour on (tAmazonActionTaskFbaBestellung.cFbaAuftragId = tAmazonActionTaskRetour.cFbaAuftragId and tAmazonActionTaskFbaBestellung.kAmazonAccount = tAmazonActionTaskRetour.kAmazonAccount)")
                    .GroupBy(x => x.GutschriftId).ToList();

            // When there are no groups, the task sends neither BEGIN TRAN nor COMMIT TRAN.
            int count = retouren.Count;
            int i = 0;

            if (count > 0)
            {
                con.ExecuteNonQuery("BEGIN TRAN;"); // erklärung siehe unten
            }

            foreach (var retoure in retouren)
            {
                i++;
                // Progress is a percentage: with 8 groups, the third gives 3 * 100 / 8 = 37.5.
                updateProgress.SetProgress((i * 100) / (double)count, $"Data {i} of {count}", 100);

                cylatroZahlungList zahlungenDerBestellung = cylatroZahlungList.FindByGutschrift(retoure.Key);
                // The payment sum is negated before the comparison; e.g. a sum of -40 against a
                // credit total of 50 gives |40 - 50| = 10, which is above 0.5 and starts the
                // correction.
                if (Math.Abs(zahlungenDerBestellung.Sum(x => x.Betrag) * -1 -
                             retoure.First().GutschriftgesamtPreis) > 0.5m)
                {
                    bool geaendert = false;
                    foreach (var position in retoure)
                    {
                        // A payment matches a position only when its negated amount equals the
                        // unit price, since the difference must be below double.Epsilon; positions
                        // without such a payment are skipped.
                        cylatroZahlung zahlung = zahlungenDerBestellung.FirstOrDefault(item => Math.Abs((double)(item.fBetrag * -1) - (double)position.PositionPreis) < double.Epsilon);

                        if (zahlung == null) continue;

                        // The matched payment gets quantity times unit price, negated; e.g. 3
                        // units at 12.50 become -37.50.
                        zahlung.fBetrag = (decimal)(position.Anzahl * (double)position.PositionPreis * -1);
                        geaendert = true;
                    }

                    if (geaendert)
                    {
                        // Invoice ids of the group are deduplicated, and ids of 0 or less are
                        // dropped before the stored procedure call.
                        StoredProcedures.Rechnung_spRechnungEckdatenBerechnen(
                            retoure.Select(item => item.RechnungId).Distinct().Where(item => item > 0)
                                .Select(key => new prireTec.classes.TableTypes.Rechnung.RechnungEckdatenBerechnenParam
                                {
                                    kRechnung = key
                                }));
                    }

                    // Repeats the tolerance test after the amounts were changed; payments are
                    // written only when the difference is now under 0.5, otherwise the group is
                    // not saved.
                    if (Math.Abs(zahlungenDerBestellung.Sum(x => x.Betrag) * -1 -
                                 retoure.First().GutschriftgesamtPreis) < 0.5m)
                    {
                        con.Update(zahlungenDerBestellung);
                    }
                }
            }

            if (count > 0)
            {
                con.ExecuteNonQuery("COMMIT TRAN;"); // fehlerfrei  ->  änderungen werden gespeichert
            }
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Version threshold this task reports to the update framework.
        /// </summary>
        public Version StartVersion
        {
            get { return new Version(1, 4, 32, 0); }
        }

        #endregion

        /// <summary>
        /// Row shape of the return query, with columns mapped by the Column attributes;
        /// GutschriftgesamtPreis holds the credit total after return costs are subtracted.
        /// </summary>
        private class RetouchkgebungVonFBAkgebungenZumUpdatezahlungkorrektur
        {
            [System.ComponentModel.DataAnnotations.Schema.Column("kGutschrift")]
            public int GutschriftId { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("nAnzahl")]
            public double Anzahl { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("fPositionPreis")]
            public decimal PositionPreis { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("fGutschriftPreis")]
            public decimal GutschriftgesamtPreis { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("kRechnung")]
            public int RechnungId { get; set; }
        }
    }
}
