/*
 * Declares one read: every global setting as a List of GlobalSettingDto.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Environment;

namespace CYLATRO.Data.Contracts.Gateways.Environment
{
    public interface ISettingsDataGateway
    {
        List<GlobalSettingDto> GetAllGlobalSettings();
    }
}
