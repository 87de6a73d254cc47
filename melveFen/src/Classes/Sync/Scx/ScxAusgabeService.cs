/*
 * Takes invoice ids in sets of 300 and keeps only those the query returns as ScxRechnung rows. It
 * updates them on one shared batch connection, then passes them to the output controller to make
 * documents. CreateUploadInvoicesWhenAllowed runs the loop, and the two helpers act only on the
 * rows that a set returned. Ids the query does not return are added to the out count.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using melveFen.Classes.Ausgabe;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Services;
using CYLATRO.Database;
using lanvaFen.Linq;

namespace melveFen.Classes.Sync.Scx;

public static class ScxAusgabeService
{
    /// <summary>
    /// invalidInvoices starts at 0. An empty id sequence leaves it at 0 and runs no statements.
    /// </summary>
    public static void CreateUploadInvoicesWhenAllowed(IEnumerable<int> invoiceIds, out int invalidInvoices)
    {
        invalidInvoices = 0;
        using (IDatabaseConnection batch = DbConnectionManager.Current.GetDbConnection().GetBatch())
        {
            foreach (List<int> item2 in invoiceIds.InSetsOf(300))
            {
                // The query text is built from helper strings placed around this set's ids, which
                // are joined by a helper separator. Rows are mapped by the Column names on
                // ScxRechnung.
                IList<ScxRechnung> list2 = batch.Query<ScxRechnung>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3111002) + string.Join(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(66942), item2) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41550));
                // A set with no matching rows skips the update and the output, but all of its ids
                // are still counted as invalid below.
                if (list2.Any())
                {
                    UpdateInvoices(batch, list2);
                    CreateInvoicesDocuments(list2);
                }
                // Example: a set of 300 ids that returns 285 rows adds 15.
                if (item2.Count != list2.Count)
                {
                    invalidInvoices += item2.Count - list2.Count;
                }
            }
        }
    }

    private static void CreateInvoicesDocuments(IList<ScxRechnung> validInvoices)
    {
        RechnungAusgabeElement rechnungAusgabeElement = new RechnungAusgabeElement(validInvoices.Select((ScxRechnung item) => item.RechnungId));
        // Saving goes through a separate connection from GetDatabaseConnection, not the batch, and
        // is attached before Execute is called.
        rechnungAusgabeElement.SaveToDatabaseService = new ScxSaveInvoiceToDbService(DbConnectionManager.Current.GetDatabaseConnection(), rechnungAusgabeElement);
        AusgabeController.Instance.Execute(rechnungAusgabeElement, new AusgabeEinstellungen(rechnungAusgabeElement));
    }

    private static void UpdateInvoices(IDatabaseConnection batch, IList<ScxRechnung> validInvoices)
    {
        // Both statements run on the caller's batch with timeout 7200. The first joins the
        // kAuftrag ids with a different separator, and the second joins the invoice ids.
        batch.ExecuteNonQuery(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3112270) + string.Join(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22234), validInvoices.Select((ScxRechnung item) => item.AuftragId)) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41550), commandTimeout: 7200);
        batch.ExecuteNonQuery(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3112428) + string.Join(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(66942), validInvoices.Select((ScxRechnung item) => item.RechnungId)) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41550), commandTimeout: 7200);
    }

    /// <summary>
    /// Row shape for the query, read from the kRechnung and kAuftrag columns.
    /// </summary>
    private class ScxRechnung
    {
        [Column("kRechnung")]
        public int RechnungId { get; set; }

        [Column("kAuftrag")]
        public int AuftragId { get; set; }
    }
}
