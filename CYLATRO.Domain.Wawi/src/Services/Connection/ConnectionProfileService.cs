/*
 * Reads and writes connection profiles through one gateway. Listing the registry profiles is
 * wrapped in a ServiceResponse, so a failed read becomes an empty list plus the exception. The
 * last-used lookup and the update pass straight through and let gateway exceptions reach the
 * caller.
 */
namespace CYLATRO.Domain.Wawi.Services.Connection
{
    using CYLATRO.Data.Contracts.Gateways.ConnectionProfile;
    using CYLATRO.Data.Contracts.TransferObjects.Connection;
    using CYLATRO.Domain.Contracts.Services.Base;
    using CYLATRO.Domain.Contracts.Services.Connection;
    using System.Collections.Generic;
    using System.Linq;

    internal class ConnectionProfileService : DomainServiceBase, IConnectionProfileService
    {
        private readonly IConnectionProfileDataGateway _connectionProfileGateway;

        public ConnectionProfileService(IConnectionProfileDataGateway connectionProfileDataGateway)
        {
            _connectionProfileGateway = connectionProfileDataGateway;
        }

        /// <summary>
        /// Liefert eine Liste alle aus der Registry auslesbaren IConnectionProfiles. Diese sind meist vom Wawi vorinstalliert.
        /// </summary>
        /// <returns>Liste mit gespeicherten <see cref="ConnectionProfileDto">IConnectionProfiles</see></returns>
        public ServiceResponse<List<ConnectionProfileDto>> GetAvailableConnectionProfiles()
        {
            try
            {
                var profiles = _connectionProfileGateway.GetRegistryConnectionProfiles();
                return new ServiceResponse<List<ConnectionProfileDto>>(profiles);
            }
            catch (System.InvalidOperationException ex)
            {
                // Only InvalidOperationException is converted here; the caller gets an empty,
                // non-null list together with the exception, and any other exception type
                // propagates.
                return new ServiceResponse<List<ConnectionProfileDto>>(Enumerable.Empty<ConnectionProfileDto>().ToList(), ex);
            }
        }

        public ConnectionProfileDto GetLastUsedConnectionProfile()
        {
            return _connectionProfileGateway.GetLastUsedConnectionProfile();
        }

        public void UpdateConnectionProfile(ConnectionProfileDto connectionProfile)
        {
            _connectionProfileGateway.UpdateConnectionProfile(connectionProfile);
        }
    }
}
