/*
 * Read-only view of a logged-in user: user key, primary company, connected Mandant, and read-only
 * lists of product licenses and permissions.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.License;

namespace CYLATRO.Domain.Contracts.Services.Authorization
{
    public interface IUserProfile
    {
        BenutzerKey AuthorizedBenutzerKey { get; }

        FirmaKey PrimaryBenutzerFirmaKey { get; }

        MandantKey ConnectedMandantKey { get; }

        IReadOnlyList<IProductLicense> ProductLicenses { get; }

        IReadOnlyList<IWawiPermission> Permissions { get; }
    }
}
