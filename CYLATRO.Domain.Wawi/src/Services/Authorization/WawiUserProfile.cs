namespace CYLATRO.Domain.Wawi.Services.Authorization
{
    using System.Collections.Generic;
    using System.Linq;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Services.Authorization;
    using CYLATRO.Domain.Contracts.Services.License;

    /// <summary>
    /// The wawi user profile
    /// </summary>
    internal class WawiUserProfile : IUserProfile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WawiUserProfile"/> class.
        /// </summary>
        /// <param name="wawiUserKey">The wawi user key</param>
        /// <param name="primaryUserFirmaKey">The primary user firma key</param>
        /// <param name="connectedMandantKey">The connected mandant key</param>
        /// <param name="productLicenses">The product licenses</param>
        /// <param name="permissions">The permissions</param>
        public WawiUserProfile(BenutzerKey wawiUserKey, FirmaKey primaryUserFirmaKey, MandantKey connectedMandantKey, IEnumerable<IProductLicense> productLicenses, IEnumerable<IWawiPermission> permissions)
        {
            // Both sequences are copied into lists so later changes to the source do not affect
            // the profile; null sequences throw here.
            this.ProductLicenses = productLicenses.ToList();
            this.Permissions = permissions.ToList();
            this.AuthorizedBenutzerKey = wawiUserKey;
            this.PrimaryBenutzerFirmaKey = primaryUserFirmaKey;
            this.ConnectedMandantKey = connectedMandantKey;
        }

        /// <summary>
        /// Gets the authorized benutzer key.
        /// </summary>
        /// <value>
        /// The authorized benutzer key.
        /// </value>
        public BenutzerKey AuthorizedBenutzerKey { get; private set; }

        /// <summary>
        /// Gets the primary benutzer firma key.
        /// </summary>
        public FirmaKey PrimaryBenutzerFirmaKey { get; private set; }

        /// <summary>
        /// Gets the connected mandant key.
        /// </summary>
        public MandantKey ConnectedMandantKey { get; private set; }

        /// <summary>
        /// Gets the product licenses of the current user.
        /// </summary>
        /// <value>A list of product licenses.</value>
        public IReadOnlyList<IProductLicense> ProductLicenses { get; private set; }

        /// <summary>
        /// Gets the permissions of the current user.
        /// </summary>
        /// <value>A list of permission to check if a user has a permission.</value>
        public IReadOnlyList<IWawiPermission> Permissions { get; private set; }
    }
}
