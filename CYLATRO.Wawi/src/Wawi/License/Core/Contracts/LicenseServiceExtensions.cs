using System;
using System.Linq;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts
{
    /// <summary>
    /// The questions to the licence service in the forms its callers use.
    /// </summary>
    public static class LicenseServiceExtensions
    {
        /// <summary>
        /// Asks with a request whose answer type it names.
        /// </summary>
        public static TResponse Request<TResponse>(this ILicenseService licenseService, LicenseRequest<TResponse> request)
            where TResponse : LicenseResponse, new()
        {
            return licenseService.Request<TResponse>(request);
        }

        /// <summary>
        /// Asks for the licence that a payment matching module requires (its RequiredLicense, a
        /// <see cref="LicenseRequest{TResponse}"/>), for the module and what its licence is bound to.
        /// </summary>
        public static LicenseResponse ZahlungsabgleichRequest(this ILicenseService licenseService, Type requestType, string modulname, string lizenzzusatz)
        {
            var request = (LicenseRequest)Activator.CreateInstance(requestType);
            request.Modulname = modulname;
            request.Lizenzzusatz = lizenzzusatz;
            var responseType = requestType.BaseType.GetGenericArguments().Single();
            var ask = typeof(ILicenseService).GetMethod(nameof(ILicenseService.Request)).MakeGenericMethod(responseType);
            return (LicenseResponse)ask.Invoke(licenseService, new object[] { request });
        }
    }
}
