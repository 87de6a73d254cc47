/*
 * Builds the shared API client from a configuration and wraps it in the operation object for each
 * area. CreateOpenApiClient has to run first, because its result is passed to each
 * Create*Operations method. That way every area sends its requests through one client and one
 * HttpClient.
 */
using System.Net.Http;
using Draderio.Core;
using Draderio.Shared.Access;
using Draderio.Shared.CancelReasons;
using Draderio.Shared.CarrierCodes;
using Draderio.Shared.Core.OpenApi;
using Draderio.Shared.Users;

namespace Draderio.Shared.Core
{
    internal static class ClientInitializer
    {
        internal static IOpenApiSharedClient CreateOpenApiClient(ClientConfiguration config)
        {
            // When the configuration carries no HttpClient, a new one is created here for this API
            // client; the token provider, user agent and headers are copied over as they are.
            return new OpenApiSharedClient(config.ServerUrl, config.HttpClient ?? new HttpClient())
            {
                AccessTokenProvider = config.AccessTokenProvider,
                UserAgent = config.UserAgent,
                CustomHeaders = config.CustomHeaders
            };
        }

        public static IUserOperations CreateUserOperations(IOpenApiSharedClient openApiClient)
        {
            // Each area has its own class named Client, so the namespace prefix picks the right
            // one.
            return new Users.Client(openApiClient);
        }

        public static ICarrierCodeOperations CreateCarrierCodeOperations(IOpenApiSharedClient openApiClient)
        {
            return new CarrierCodes.Client(openApiClient);
        }

        public static IAccessOperations CreateAccessOperations(IOpenApiSharedClient openApiClient)
        {
            return new Access.Client(openApiClient);
        }

        public static ICancelReasonOperations CreateCancelReasonOperations(IOpenApiSharedClient openApiClient)
        {
            return new CancelReasons.Client(openApiClient);
        }
    }
}
