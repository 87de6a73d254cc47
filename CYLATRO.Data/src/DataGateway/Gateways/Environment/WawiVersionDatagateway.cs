using System;
using CYLATRO.Data.Contracts.Gateways.Environment;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Environment
{
    /// <summary>
    /// The version of the client company's database (dbo.tVersion) and of the main database eazybusiness.
    /// </summary>
    public class WawiVersionDatagateway : DataGatewayBase, IWawiVersionDatagateway
    {
        public WawiVersionDatagateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public string GetWawiProgramVersion() => Scalar<string>("SELECT TOP(1) cVersion FROM dbo.tVersion");

        public string GetEazybusinessVersion() => Scalar<string>("SELECT TOP(1) cVersion FROM eazybusiness.dbo.tVersion");
    }
}
