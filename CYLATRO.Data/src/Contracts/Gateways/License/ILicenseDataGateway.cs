/*
 * Contract for reading the verified licences as a sequence of VerifiedLizenzDto.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.License;

namespace CYLATRO.Data.Contracts.Gateways.License
{
    public interface ILicenseDataGateway
    {
        IEnumerable<VerifiedLizenzDto> GetVerifiedLizenzen();
    }
}
