/*
 * Entry point that builds one API client from the configuration and exposes the access,
 * carrier-code, user and cancel-reason operations on top of it. All four groups share that client,
 * and the properties cannot change once the constructor returns.
 */
using Draderio.Core;
using Draderio.Shared.Access;
using Draderio.Shared.CancelReasons;
using Draderio.Shared.CarrierCodes;
using Draderio.Shared.Core;
using Draderio.Shared.Users;

namespace Draderio.Shared
{
    public class SharedClient
    {
        public SharedClient(ClientConfiguration config)
        {
            // Created once here and passed to every operation group.
            var openApiClient = ClientInitializer.CreateOpenApiClient(config);
            Access = ClientInitializer.CreateAccessOperations(openApiClient);
            CarrierCodes = ClientInitializer.CreateCarrierCodeOperations(openApiClient);
            Users = ClientInitializer.CreateUserOperations(openApiClient);
            CancelReasons = ClientInitializer.CreateCancelReasonOperations(openApiClient);
        }

        public IAccessOperations Access { get; }
        public ICarrierCodeOperations CarrierCodes { get; }
        public IUserOperations Users { get; }
        public ICancelReasonOperations CancelReasons { get; }
    }
}
