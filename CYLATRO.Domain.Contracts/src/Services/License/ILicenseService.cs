using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.License
{
    /// <summary>
    /// Reads product licenses and the shop token; signature checks are left to the caller.
    /// </summary>
    public interface ILicenseService : IDomainService
    {
        /// <summary>
        /// Liefert alle noch nicht abgelaufenen ProductLicenses als IProductLicense-Liste (inkl. Interhalt über die Add-on Ids in den Tokens).
        /// Es unterscheidet nicht, ob die Lizenzen richtig signiert wurden oder nicht.
        /// </summary>
        /// <returns></returns>
        List<IProductLicense> GetAllProductLicenses();

        /// <summary>
        /// Liefert die CylatroToken-Lizenz für den Onlineshop
        /// </summary>
        /// <returns></returns>
        string GetB2BLicenseToken();
    }
}
