using System;
using CYLATRO.Data.Contracts.Gateways.Steuer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Steuer
{
    /// <summary>
    /// Tax rates (tsteuersatz) of a tax class in the tax zone of a company's country (tsteuerzoneland, tLand, tFirma).
    /// </summary>
    public class SteuerDataGateway : DataGatewayBase, ISteuerDataGateway
    {
        public SteuerDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>The rate for the company; the global company (0) takes the first company's. No rate gives 0.</summary>
        public double GetSteuersatz(FirmaKey firmaKey, SteuerklasseKey steuerklasseKey) =>
            Scalar<double?>(@"SELECT TOP(1) tsteuersatz.fSteuersatz FROM dbo.tsteuersatz
JOIN dbo.tsteuerzoneland ON tsteuerzoneland.kSteuerzone = tsteuersatz.kSteuerzone
JOIN dbo.tLand ON tLand.cISO = tsteuerzoneland.cISO
JOIN dbo.tFirma ON tFirma.cLand = tLand.cName
WHERE tsteuersatz.kSteuerklasse = @kSteuerklasse AND (@kFirma = 0 OR tFirma.kFirma = @kFirma)
ORDER BY tFirma.kFirma", new { steuerklasseKey.kSteuerklasse, firmaKey.kFirma }) ?? 0d;
    }
}
