/*
 * Stores and reads saved search filters, always through the one column list in SuchfilterSql. The
 * int value of the mode enum picks the global filters or a user's own. Saving inserts the filters
 * one row at a time and hands back the new keys, which GetFilters and DeleteFilter take.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Benutzer
{
    /// <summary>
    /// The saved search filters (tBenutzerSuchfilter): a user's own (nModus 0, <see cref="SuchfilterModus.Benutzer"/>)
    /// and the global ones (nModus 1, <see cref="SuchfilterModus.Application"/>).
    /// </summary>
    public class BenutzerSuchfilterDataGateway : DataGatewayBase, IBenutzerSuchfilterDataGateway
    {
        /// <summary>
        /// The trailing space lets each caller append its WHERE clause directly.
        /// </summary>
        private const string SuchfilterSql =
            "SELECT kBenutzer AS BenutzerKey, cName AS Name, nFilterTyp AS SuchfilterTyp, nModus AS Modus, cValue AS Value FROM dbo.tBenutzerSuchfilter ";

        public BenutzerSuchfilterDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns the filters of every user that were saved as global.
        /// </summary>
        public IEnumerable<BenutzerSuchfilterDto> GetGlobalSuchfilters() =>
            Query<BenutzerSuchfilterDto>(SuchfilterSql + "WHERE nModus = @nModus", new { nModus = (int)SuchfilterModus.Application });

        /// <summary>
        /// Returns only this user's filters in user mode.
        /// </summary>
        public IEnumerable<BenutzerSuchfilterDto> GetUserSuchfilters(BenutzerKey benutzerKey) =>
            Query<BenutzerSuchfilterDto>(SuchfilterSql + "WHERE nModus = @nModus AND kBenutzer = @kBenutzer", new { nModus = (int)SuchfilterModus.Benutzer, benutzerKey.kBenutzer });

        /// <summary>
        /// The OR returns every global filter plus every filter of this user in any mode. A global
        /// filter saved by this user matches both sides but still comes back as one row.
        /// </summary>
        public IEnumerable<BenutzerSuchfilterDto> GetGlobalAndUserSuchfilters(BenutzerKey benutzerKey) =>
            Query<BenutzerSuchfilterDto>(SuchfilterSql + "WHERE nModus = @nModus OR kBenutzer = @kBenutzer", new { nModus = (int)SuchfilterModus.Application, benutzerKey.kBenutzer });

        /// <summary>Stores each filter as a new row and gives the keys of the rows in the order of the filters.</summary>
        public ICollection<BenutzerSuchfilterKey> SaveFilter(IEnumerable<BenutzerSuchfilterDto> benutzerSuchfilterList) =>
            Run(db =>
            {
                // All inserts go through one batch opened on the connection that Run provides.
                using (var batch = db.BeginBatch())
                {
                    // ToList runs every insert before the using block disposes the batch, which a
                    // lazy Select would not do. OUTPUT INSERTED returns each new key, and Select
                    // keeps the input order, so the n-th key belongs to the n-th filter.
                    return benutzerSuchfilterList.Select(f => new BenutzerSuchfilterKey(batch.ExecuteScalar<int>(
                        @"INSERT INTO dbo.tBenutzerSuchfilter (kBenutzer, cName, nFilterTyp, nModus, cValue) OUTPUT INSERTED.kBenutzerSuchfilter
VALUES (@kBenutzer, @cName, @nFilterTyp, @nModus, @cValue)",
                        new { f.BenutzerKey.kBenutzer, cName = f.Name, nFilterTyp = (int)f.SuchfilterTyp, nModus = (int)f.Modus, cValue = f.Value }))).ToList();
                }
            });

        public void DeleteFilter(IEnumerable<BenutzerSuchfilterKey> filters) =>
            Execute("DELETE FROM dbo.tBenutzerSuchfilter WHERE kBenutzerSuchfilter IN @kBenutzerSuchfilter", new { kBenutzerSuchfilter = Ids(filters) });

        /// <summary>
        /// Keys without a row are simply missing from the result.
        /// </summary>
        public IEnumerable<BenutzerSuchfilterDto> GetFilters(IEnumerable<BenutzerSuchfilterKey> keys) =>
            Query<BenutzerSuchfilterDto>(SuchfilterSql + "WHERE kBenutzerSuchfilter IN @kBenutzerSuchfilter", new { kBenutzerSuchfilter = Ids(keys) });
    }
}
