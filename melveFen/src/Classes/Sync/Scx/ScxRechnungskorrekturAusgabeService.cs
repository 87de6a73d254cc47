/*
 * Does the same work as the invoice path, but for invoice corrections read as ScxGutschrift rows.
 * Ids are queried in sets of 300, and the rows found are updated on a shared batch connection.
 * Each set's rows are then handed to the output controller as one GutschriftAusgabeElement. Ids
 * with no returned row are counted in the out parameter instead of raising an error.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using melveFen.Classes.Ausgabe;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Services;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.Sync.Scx;

public static class ScxRechnungskorrekturAusgabeService
{
    public static void CreateUploadInvoiceCorrectionsWhenAllowed(IEnumerable<int> invoiceCorrectionIds, out int invalidInvoiceCorrections)
    {
        // Stays 0 when every id is found or when no ids are given.
        invalidInvoiceCorrections = 0;
        using (IDatabaseConnection batch = DbConnectionManager.Current.GetDbConnection().GetBatch())
        {
            foreach (List<int> item2 in invoiceCorrectionIds.InSetsOf(300))
            {
                // The query uses its own helper text, while the separator and closing text are the
                // same as the invoice query. Only ids that the query returns go on to be updated
                // and output.
                IList<ScxGutschrift> list2 = batch.Query<ScxGutschrift>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3126434) + string.Join(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(66942), item2) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41550));
                if (list2.Any())
                {
                    // The update runs before the documents for the same set, both within this loop
                    // pass.
                    UpdateInvoiceCorrections(batch, list2);
                    CreateInvoiceCorrectionsDocuments(list2);
                }
                if (item2.Count != list2.Count)
                {
                    // Example: 120 ids with 118 rows returned adds 2.
                    invalidInvoiceCorrections += item2.Count - list2.Count;
                }
            }
        }
    }

    private static void CreateInvoiceCorrectionsDocuments(IList<ScxGutschrift> validInvoiceCorrections)
    {
        GutschriftAusgabeElement gutschriftAusgabeElement = new GutschriftAusgabeElement(validInvoiceCorrections.Select((ScxGutschrift item) => item.RechnungskorrekturId));
        // The save service uses a connection from GetDatabaseConnection, apart from the batch, and
        // is set on the element before Execute.
        gutschriftAusgabeElement.SaveToDatabaseService = new ScxSaveInvoiceCorrectionToDbService(DbConnectionManager.Current.GetDatabaseConnection(), gutschriftAusgabeElement);
        AusgabeController.Instance.Execute(gutschriftAusgabeElement, new AusgabeEinstellungen(gutschriftAusgabeElement));
    }

    private static void UpdateInvoiceCorrections(IDatabaseConnection batch, IList<ScxGutschrift> validInvoiceCorrections)
    {
        // Both statements use timeout 7200. The first lists the kAuftrag ids, and the second the
        // kGutschrift ids, each joined with its own separator.
        batch.ExecuteNonQuery(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3127714) + string.Join(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22234), validInvoiceCorrections.Select((ScxGutschrift item) => item.AuftragId)) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41550), commandTimeout: 7200);
        batch.ExecuteNonQuery(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3127892) + string.Join(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(66942), validInvoiceCorrections.Select((ScxGutschrift item) => item.RechnungskorrekturId)) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41550), commandTimeout: 7200);
    }

    /// <summary>
    /// Query row holding the kGutschrift and kAuftrag columns.
    /// </summary>
    private class ScxGutschrift
    {
        [Column("kGutschrift")]
        public int RechnungskorrekturId { get; set; }

        [Column("kAuftrag")]
        public int AuftragId { get; set; }
    }
}
