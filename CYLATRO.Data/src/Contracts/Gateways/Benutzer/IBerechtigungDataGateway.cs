/*
 * Declares Berechtigung reads: the keys of all admins as a List, every BerechtigungDto, and those
 * of one BenutzerKey.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace CYLATRO.Data.Contracts.Gateways.Benutzer
{
    public interface IBerechtigungDataGateway
    {
        List<BenutzerKey> GetAllAdmins();

        IEnumerable<BerechtigungDto> GetAllBerechtigungen();

        IEnumerable<BerechtigungDto> GetBenutzerBerechtigungen(BenutzerKey benutzerKey);
    }
}
