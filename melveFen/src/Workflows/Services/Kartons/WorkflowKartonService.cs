using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.ResultSetReaders;
using Microsoft.Data.SqlClient;

namespace melveFen.Workflows.Services.Kartons
{
    /// <summary>
    /// Service for loading kartons (packaging boxes) for a given shipping method.
    /// </summary>
    internal class WorkflowKartonService
    {
        /// <summary>
        /// Retrieves all kartons assigned to a shipping method (versandart) for the standard language.
        /// </summary>
        /// <param name="kVersandart">The shipping method identifier.</param>
        /// <returns>List of <see cref="KartonInfo"/> ordered by name.</returns>
        public IReadOnlyList<KartonInfo> GetKartonsForVersandart(int kVersandart)
        {
            // The using declaration disposes the connection when the method returns, after the
            // list is built.
            using var dbConn = DbConnectionManager.Current.GetDbConnection();
            {
                // Results are sorted in memory by Name and fully materialized by ToList before the
                // connection is disposed, so callers never enumerate against a closed connection.
                // The language parameter is always the standard language, and a query returning
                // more than one result set throws.
                return dbConn.Query<KartonInfo>(
                        WorkflowKartonQueries.GetKartonInfosForVersandart,
                        MissingPropertiesAction.Ignore,
                        MultipleResultSetsOption.Throw,
                        new SqlParameter("v", kVersandart),
                        new SqlParameter("s", prireTec.classes.solsaTec.cylatroSpracheusedList.Standard.kSprache))
                    .OrderBy(x => x.Name)
                    .ToList();
            }
        }
    }
}
