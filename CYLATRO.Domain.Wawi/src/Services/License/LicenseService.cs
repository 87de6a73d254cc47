/*
 * Turns the verified license records from a gateway into IProductLicense objects and looks up the
 * B2B token among them. Each call reloads from the gateway, and licenses are returned whether or
 * not IsValid holds for them.
 */
namespace CYLATRO.Domain.Wawi.Services.License
{
    using CYLATRO.Data.Contracts.Gateways.License;
    using CYLATRO.Data.Contracts.TransferObjects.License;
    using CYLATRO.Domain.Contracts.Services.License;
    using System.Collections.Generic;
    using System.Linq;

    internal class LicenseService : DomainServiceBase, ILicenseService
    {
        private readonly ILicenseDataGateway _licenseDataGateway;

        public LicenseService(ILicenseDataGateway licenseDataGateway)
        {
            _licenseDataGateway = licenseDataGateway;
        }

        /// <summary>
        /// Liefert alle verfügbaren ProduktLizenzen
        /// </summary>
        /// <returns>Liste verfügbarer <see cref="IProductLicense"/></returns>
        public List<IProductLicense> GetAllProductLicenses()
        {
            var verifiedLicenses = _licenseDataGateway.GetVerifiedLizenzen();
            var licenses = verifiedLicenses.Select(lic => new WawiProductLicense(lic)).Cast<IProductLicense>().ToList();
            return licenses;
        }

        public string GetB2BLicenseToken()
        {
            // Only the first license of type B2BNetzwerk10 is used; if there is none, or it has no
            // "token" entry, the result is an empty string.
            var b2BLicense = GetAllProductLicenses().FirstOrDefault(lic => lic.ProductType == LicenseProductType.B2BNetzwerk10);
            var b2BLicenseToken = b2BLicense != null ? b2BLicense.GetAdditionalInfo("token") : string.Empty;
            return b2BLicenseToken;
        }
    }
}
