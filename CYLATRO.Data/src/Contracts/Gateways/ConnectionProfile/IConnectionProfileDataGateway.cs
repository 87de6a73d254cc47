/*
 * Declares connection profile access: list the registry profiles, get the last used one, and write
 * back an updated ConnectionProfileDto.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Connection;

namespace CYLATRO.Data.Contracts.Gateways.ConnectionProfile
{
    public interface IConnectionProfileDataGateway
    {
        List<ConnectionProfileDto> GetRegistryConnectionProfiles();

        ConnectionProfileDto GetLastUsedConnectionProfile();

        void UpdateConnectionProfile(ConnectionProfileDto connectionProfile);
    }
}
