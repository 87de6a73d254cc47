/*
 * Adapts a verified license DTO to IProductLicense by reading through to the DTO on every access
 * instead of copying its values; validity and additional info are computed from the DTO's fields
 * at the time of the call.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.License;
using CYLATRO.Domain.Contracts.Services.License;

namespace CYLATRO.Domain.Wawi.Services.License
{
    internal class WawiProductLicense : IProductLicense
    {
        private readonly VerifiedLizenzDto _licenseDto;

        public WawiProductLicense(VerifiedLizenzDto licenseDto)
        {
            _licenseDto = licenseDto;
        }

        public LicenseKey LicenseKey
        {
            // A new LicenseKey is built on each read.
            get { return new LicenseKey(_licenseDto.LicenseKey); }
        }

        public LicenseProductType ProductType
        {
            get { return _licenseDto.ApplicationType; }
        }

        public int NumberOfAvailableLicenses
        {
            get { return _licenseDto.Limited; }
        }

        /// <summary>
        /// Inactive licenses are never valid; an active one is valid when it has no expiry or its
        /// expiry lies after the current local time, so a license expiring at noon today stops
        /// being valid at noon.
        /// </summary>
        public bool IsValid
        {
            get
            {
                var isActive = _licenseDto.Active;
                if (_licenseDto.Expires.HasValue)
                {
                    return isActive && _licenseDto.Expires.Value > DateTime.Now;
                }

                return isActive;
            }
        }

        public DateTime? Created
        {
            get { return _licenseDto.Created; } }

        public DateTime? Expires
        {
            get { return _licenseDto.Expires; }
        }

        public string GetAdditionalInfo(string additionalInfoKey)
        {
            string additionalInfo;

            // Returns an empty string both for an empty Requirements dictionary and for a key that
            // is absent.
            if (_licenseDto.Requirements.Any() && _licenseDto.Requirements.TryGetValue(additionalInfoKey, out additionalInfo))
            {
                return additionalInfo;
            }

            return string.Empty;
        }
    }
}
