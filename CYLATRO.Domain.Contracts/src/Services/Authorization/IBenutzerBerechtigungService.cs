/*
 * Permission queries for a user: an admin check, the user's permission list, and a check of one
 * BerechtigungKey against a list the caller passes in.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Services.Authorization
{
    public interface IBenutzerBerechtigungService : IDomainService
    {
        bool IsUserAdmin(BenutzerKey benutzerKey);
        
        bool HasBerechtigung(BenutzerKey benutzerKey,BerechtigungKey berechtigungKey,
            List<IWawiPermission> availablePermissions);

        List<IWawiPermission> GetUserPermissions(BenutzerKey benutzerKey);
    }
}
