using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.License;

namespace CYLATRO.Domain.Contracts.Services.License
{
    /// <summary>
    /// Eine gültige ProductLicenseKey
    /// </summary>
    public interface IProductLicense
    {
        /// <summary>
        /// Der Schlüssel der ProductLicense.
        /// </summary>
        LicenseKey LicenseKey { get; }

        /// <summary>
        /// Das Produkt, für das die ProductLicense gültig ist.
        /// </summary>
        LicenseProductType ProductType { get; }

        /// <summary>
        /// Wie viele Lizenzen in der signierten ProductLicense
        /// freigegeben sind.
        /// </summary>
        int NumberOfAvailableLicenses { get; }
        
        /// <summary>
        /// Ist die ProductLicense gültig?
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Zeitpunkt der Anlage der ProductLicense. (Token-Anlagedatum)
        /// </summary>
        DateTime? Created { get; }

        /// <summary>
        /// Gibt eine Zusatzinformation aus der ProductLicense zurück.
        /// </summary>
        /// <param name="additionalInfoKey"></param>
        /// <returns></returns>
        string GetAdditionalInfo(string additionalInfoKey);
        
        /// <summary>
        /// Gibt an, wann der Nutzungszeitraum für die ProductLicense ausläuft.
        /// </summary>
        DateTime? Expires { get; }
    }
}
