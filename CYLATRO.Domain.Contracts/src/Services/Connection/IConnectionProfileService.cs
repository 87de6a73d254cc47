/*
 * Manages saved connection profiles: lists them in a ServiceResponse, returns the last used one,
 * and updates a profile.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Connection;
using CYLATRO.Domain.Contracts.Services.Base;

namespace CYLATRO.Domain.Contracts.Services.Connection
{
    public interface IConnectionProfileService : IDomainService
    {
        ServiceResponse<List<ConnectionProfileDto>> GetAvailableConnectionProfiles();

        ConnectionProfileDto GetLastUsedConnectionProfile();

        void UpdateConnectionProfile(ConnectionProfileDto connectionProfile);
    }
}
