/*
 * Finds the invoice number of an external invoice linked to a return's positions. Positions with a
 * delivery-note position key have that key's numeric id collected, and the id list is passed to
 * FactorizeInSetsOf, which calls the lambda with groups of ids. For each group, the query follows
 * delivery-note position, delivery note, order and order-invoice link to the invoice. It keeps
 * only invoices flagged as external and takes the highest invoice number. The first non-blank
 * result is returned, or null when no group yields one.
 */
using System;
using System.Linq;

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Framework.Core.Tools.Linq;
using melveFen.Forms.Retouren.ViewModel;

namespace melveFen.Classes.Retouren
{
    internal static class RetoureBearbeitenViewModelExtensions
    {
        public static string GetFirstRechnungsNrWithExternerRechnung(this RetoureBearbeitenViewModel viewModel)
        {
            // Positions whose key equals LieferscheinPosKey.Empty are skipped, because they have
            // no delivery-note position to join on.
            return viewModel.RetourePositionen
                .Where(p => p.LieferscheinPosId != LieferscheinPosKey.Empty)
                .Select(p => p.LieferscheinPosId.kLieferscheinPos)
                .ToList()
                .FactorizeInSetsOf(ids =>
                {
                    // One parameter per id is created with prefix "p", and their ParameterName
                    // values form the IN list, so the ids are passed as parameters rather than
                    // inserted into the SQL text.
                    var parameters = prireTec.DB.CreateAnonymousParameters("p", ids).ToArray();

                    // MAX gives a single row, which is NULL when no external invoice matches the
                    // group.
                    var query = $@"SELECT MAX(tRechnung.cRechnungsnr) FROM
	tLieferscheinPos
	JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
	JOIN Verkauf.tAuftrag ON tLieferschein.kBestellung = tAuftrag.kAuftrag
	JOIN Verkauf.tAuftragRechnung ON tAuftragRechnung.kAuftrag = tAuftrag.kAuftrag
            JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tAuftragRechnung.kRechnung
            WHERE 
			tLieferscheinPos.kLieferscheinPos IN ({string.Join(", ", parameters.Select(item => ((System.Data.Common.DbParameter)item.oParameter).ParameterName))})
			AND tRechnung.nIstExterneRechnung = 1";

                    var ergebnis = prireTec.DB.getScalar<string>(query, parameters);
                    // Each group's single result is wrapped in a one-element array.
                    return new[] { ergebnis };
                })
                .FirstOrDefault(r => !String.IsNullOrWhiteSpace(r));
        }
    }
}
