/*
 * Reads every row of the global settings table as key, name and value, unfiltered, in one query on
 * a new connection.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Environment;
using CYLATRO.Data.Contracts.TransferObjects.Environment;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Environment
{
    /// <summary>
    /// The program's global settings (dbo.tEinstellungen).
    /// </summary>
    public class SettingsDataGateway : DataGatewayBase, ISettingsDataGateway
    {
        public SettingsDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// There is no ORDER BY, so the rows come back in whatever order the server returns them.
        /// </summary>
        public List<GlobalSettingDto> GetAllGlobalSettings() => Query<GlobalSettingDto>("SELECT cKey, cName, cWert FROM dbo.tEinstellungen");
    }
}
