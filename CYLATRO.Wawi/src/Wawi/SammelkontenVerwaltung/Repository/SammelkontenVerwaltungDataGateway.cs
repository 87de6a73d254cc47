/*
 * Hands the injected connection factory to the base class and reads through its Query with one
 * fixed statement, returning key, name and account number of each row.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Steuer;
using CYLATRO.Data.DataGateway.Gateways;
using CYLATRO.Database;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Repository
{
    /// <summary>
    /// Reads the collective accounts of the taxes from dbo.tSteuerSammelkonto (sql/dbo.tSteuerSammelkonto.sql).
    /// </summary>
    public class SammelkontenVerwaltungDataGateway : DataGatewayBase, ISammelkontenVerwaltungDataGateway
    {
        /// <summary>
        /// ORDER BY cName delivers the rows in name order, and the list receives them in that
        /// order. The column names are the same as the DTO members cName and cKonto that the rows
        /// read.
        /// </summary>
        internal const string SelectSql = "SELECT kSteuerSammelkonto, cName, cKonto FROM dbo.tSteuerSammelkonto ORDER BY cName";

        public SammelkontenVerwaltungDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public IEnumerable<SteuerSammelkontenVerwaltungDto> GetAvailableSammelkonten()
        {
            return Query<SteuerSammelkontenVerwaltungDto>(SelectSql);
        }
    }
}
