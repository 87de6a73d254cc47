/*
 * Reads all global settings by passing the request straight to the settings data gateway.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Environment;
using CYLATRO.Data.Contracts.TransferObjects.Environment;
using CYLATRO.Domain.Contracts.Services.Environment;

namespace CYLATRO.Domain.Wawi.Services.Environment
{
    public class SettingsService : DomainServiceBase, ISettingsService
    {
        private readonly ISettingsDataGateway _settingsDataGateway;

        public SettingsService(ISettingsDataGateway settingsDataGateway)
        {
            _settingsDataGateway = settingsDataGateway;
        }

        public List<GlobalSettingDto> GetAllGlobalSettings()
        {
            // There is no caching here, so each call goes to the gateway again.
            return _settingsDataGateway.GetAllGlobalSettings();
        }
    }
}
