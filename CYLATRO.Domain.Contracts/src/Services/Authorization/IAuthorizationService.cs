/*
 * Logs a user into a Mandant either with Wawi credentials or directly by BenutzerKey, returning
 * the profile in a ServiceResponse.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.Base;

namespace CYLATRO.Domain.Contracts.Services.Authorization
{
    public interface IAuthorizationService : IDomainService
    {
        ServiceResponse<IUserProfile> Login(MandantKey mandantKey,
            IWawiLoginCredentials loginCredentials);

        ServiceResponse<IUserProfile> Login(MandantKey mandantKey,
            BenutzerKey benutzerKey);
    }
}
