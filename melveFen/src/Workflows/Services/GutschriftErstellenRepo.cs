/*
 * Answers two database questions for a credit-note workflow: which positions of a cylatroRmretoure
 * are tied to a given cylatroRechnung, and whether a cylatroRechnung has any cancellation rows.
 * Each method opens and disposes its own connection. Keys are matched in SQL, and the positions
 * already loaded on the retoure object are then filtered in memory.
 */
using System.ComponentModel.DataAnnotations.Schema;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using CYLATRO.Database;
using System.Data.SqlClient;

namespace melveFen.Workflows.Services;

internal class GutschriftErstellenRepo
{
    /// <summary>
    /// Keeps the order of retoure.Positionen and drops any position whose key the query did not
    /// return, so the result can be empty.
    /// </summary>
    internal IReadOnlyList<cylatroRmretourepos> GetRetourenPositionenForRechnung(cylatroRmretoure retoure, cylatroRechnung rechnung)
    {
        var posKeys = GetRetourePosKeysByRechnung(rechnung.kRechnung, retoure.kRMRetoure);

        return retoure.Positionen
            .Where(x => posKeys.Contains(x.kRMRetourePos))
            .ToList();
    }

    internal bool IstRechnungStorniert(int kRechnung)
    {
        using var con = DB.ConnectionFactory();
        // Any count above zero counts as cancelled.
        return con.ExecuteScalar<int>(
            GutschriftErstellenRepoQueries.IstRechnungStorniert,
            new SqlParameter(GutschriftErstellenRepoQueries.RechnungParam, kRechnung)
        ) > 0;
    }

    private HashSet<int> GetRetourePosKeysByRechnung(int kRechnung, int kRetoure)
    {
        using var con = DB.ConnectionFactory();
        // ToHashSet merges duplicate keys that the join can yield and gives fast Contains lookups
        // for the filter.
        var posKeys = con.Query<RetoureKeyDbo>(
                GutschriftErstellenRepoQueries.GetRetourePosKeysByRechnung,
                [
                    new SqlParameter(GutschriftErstellenRepoQueries.RechnungParam, kRechnung),
                    new SqlParameter(GutschriftErstellenRepoQueries.RetoureParam, kRetoure)
                ]
            ).Select(x => x.Key)
            .ToHashSet();

        return posKeys;
    }

    internal class RetoureKeyDbo
    {
        /// <summary>
        /// Matches the single column selected by GetRetourePosKeysByRechnung.
        /// </summary>
        [Column("kRMRetourePos")]
        public int Key { get; set; }
    }
}
