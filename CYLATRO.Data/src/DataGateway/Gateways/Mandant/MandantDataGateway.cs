using System;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Mandant;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Mandant
{
    /// <summary>
    /// Which client companies (eazybusiness.dbo.tMandant) a user works in, and with which company: the rows of
    /// eazybusiness.dbo.tBenutzerFirma.
    /// </summary>
    public class MandantDataGateway : DataGatewayBase, IMandantDataGateway
    {
        public MandantDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public bool HasActiveUser(BenutzerKey benutzerKey, MandantKey mandantKey) =>
            Scalar<int>("SELECT COUNT(*) FROM eazybusiness.dbo.tBenutzerFirma WHERE kBenutzer = @kBenutzer AND kMandant = @kMandant",
                new { benutzerKey.kBenutzer, mandantKey.kMandant }) > 0;

        /// <summary>The user's company in the client company; no row gives the new (empty) key.</summary>
        public FirmaKey GetPrimaryBenutzerFirmaKey(BenutzerKey benutzerKey, MandantKey mandantKey) =>
            new FirmaKey(Query<int>("SELECT TOP(1) kFirma FROM eazybusiness.dbo.tBenutzerFirma WHERE kBenutzer = @kBenutzer AND kMandant = @kMandant ORDER BY kFirma",
                new { benutzerKey.kBenutzer, mandantKey.kMandant }).FirstOrDefault());
    }
}
