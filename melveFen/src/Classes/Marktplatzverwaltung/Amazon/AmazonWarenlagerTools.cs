/*
 * Writes off the current FBA warehouse stock of one article after its link to an Amazon offer is
 * removed. One query follows the offer's region through the marketplace mapping to FBA warehouses.
 * It keeps only receipts of the article with a positive current quantity, in warehouses that also
 * hold positive stock of it. Each receipt is then booked out through spWarenlagerAusgangSchreiben
 * on the same batch. A failure is written to the log book instead of ending the loop.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Database;
using CYLATRO.Entities;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

internal class AmazonWarenlagerTools
{
    /// <summary>
    /// Row shape for the query below; each Column attribute binds a result column to the property
    /// of the same name.
    /// </summary>
    [Serializable]
    private sealed class FbaWarenlagerEingangEntity
    {
        [Column("kWarenLagerEingang")]
        public int kWarenLagerEingang { get; set; }

        [Column("fAnzahlAktuell")]
        public decimal fAnzahlAktuell { get; set; }

        [Column("cName")]
        public string cName { get; set; }
    }

    /// <summary>
    /// cSellerSku and kUser pick the FBA offer, and kArtikel is the article whose receipts are
    /// written off. kBenutzer is recorded as the acting user on both the outflow and any log entry.
    /// </summary>
    internal void FbaWarenlagerBestandAusbuchen(int kArtikel, int kBenutzer, string cSellerSku, int kUser)
    {
        using var conn = DbConnectionManager.Current.GetDatabaseConnection();
        // The query and every stored procedure call run on this batch, and both it and the
        // connection are disposed when the method ends.
        using var batch = conn.BeginBatch();

        foreach (var entity in batch.Query<FbaWarenlagerEingangEntity>(
                                          @"
                        SELECT tWarenLagerEingang.kWarenLagerEingang, tWarenLagerEingang.fAnzahlAktuell, tWarenLager.cName
                        FROM dbo.pf_amazon_angebot_fba
                        JOIN Amazon.WarenlagerMarktplatzMapping ON WarenlagerMarktplatzMapping.cRegion = pf_amazon_angebot_fba.cRegion
                        JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = WarenlagerMarktplatzMapping.kWarenlager
                        JOIN dbo.tlagerbestandprolagerlagerartikel ON tlagerbestandprolagerlagerartikel.kWarenlager = tWarenLager.kWarenLager 
                        JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLager = tWarenLager.kWarenLager
                        JOIN dbo.tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz
                        WHERE pf_amazon_angebot_fba.cSellerSKU = @cSellerSku
                        	AND pf_amazon_angebot_fba.kUser = @kUser
                        	AND tWarenLagerEingang.kArtikel = @kArtikel
                        	AND tlagerbestandprolagerlagerartikel.kArtikel = @kArtikel 
                        	AND tWarenLagerEingang.fAnzahlAktuell > 0
                        	AND tlagerbestandprolagerlagerartikel.fBestand > 0
                        	AND twarenlager.nFulfillment IN (2,4) -- (FBA, FBA Pending)",
                                          new {cSellerSku, kUser, kArtikel}))
        {
            // The try sits inside the loop, so a failed receipt is logged and the remaining
            // receipts are still processed.
            try
            {
                // fAnzahl takes the whole current quantity cast to int, which drops any fraction:
                // 3.75 is booked as 3. The serial number, outgoing goods and incoming goods keys
                // are passed as 0, and the outflow type as 40.
                batch.StoredProcedures().spWarenlagerAusgangSchreiben(cVeranlasser: null,
                                                                         kWarenLagerEingang: entity.kWarenLagerEingang,
                                                                         kWarenLagerEingangSeriennummer: 0,
                                                                         fAnzahl: (int)entity.fAnzahlAktuell,
                                                                         cGrund: $"FBA Bestand aus Artikel {kArtikel} ausbuchen nach dem Löschen der Artikelzuordnung zu Angebot {cSellerSku}",
                                                                         kBenutzer,
                                                                         kWarenLagerAusgangTyp: 40,
                                                                         kWarenAusgang: 0,
                                                                         kWarenEingang: 0);
            }
            catch (Exception exception)
            {
                var message =
                    $"Lagerbestand von FBA Warenlager '{entity.cName}'[{entity.kWarenLagerEingang}] konnte nicht ausgebucht werden";
                // Only the exception message is logged, under the category Angebote, with the
                // warehouse name and receipt key in the text.
                dbPf_logbuch.doLog(kBenutzer, "Angebote", message, exception.Message);
            }
        }
    }
}
