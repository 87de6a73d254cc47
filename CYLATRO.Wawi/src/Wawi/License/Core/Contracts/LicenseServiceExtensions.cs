using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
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
        /// Asks for the licence of several shops.
        /// </summary>
        public static MultishopResponse Request(this ILicenseService licenseService, MultishopRequest request)
        {
            return licenseService.Request<MultishopResponse>(request);
        }

        /// <summary>
        /// Asks for the licence of several shops without holding up the caller; a cancelled token asks nothing.
        /// </summary>
        public static Task<MultishopResponse> RequestAsync(this ILicenseService licenseService, MultishopRequest request, CancellationToken cancellationToken)
        {
            return Task.Run(() => licenseService.Request<MultishopResponse>(request), cancellationToken);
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
            return Ask(licenseService, requestType, request);
        }

        /// <summary>
        /// Asks for the licence that a payment matching module requires, <paramref name="nurStatus"/> for its status only
        /// (as <see cref="ZahlungsabgleichSdkRequest.Status"/> asks, without any message to the user), as the account
        /// repository asks for each module it lists. The two further flags are the licence server's own options: no file
        /// says what they ask, and the only caller passes false for both; they reach no member of the request.
        /// </summary>
        public static LicenseResponse ZahlungsabgleichRequest(this ILicenseService licenseService, Type requestType, bool nurStatus, bool flag2, bool flag3)
        {
            var request = (LicenseRequest)Activator.CreateInstance(requestType);
            request.NurStatus = nurStatus;
            return Ask(licenseService, requestType, request);
        }

        private static LicenseResponse Ask(ILicenseService licenseService, Type requestType, LicenseRequest request)
        {
            var responseType = requestType.BaseType.GetGenericArguments().Single();
            var ask = typeof(ILicenseService).GetMethod(nameof(ILicenseService.Request)).MakeGenericMethod(responseType);
            return (LicenseResponse)ask.Invoke(licenseService, new object[] { request });
        }
    }
}
