/*
 * Implements user operations over the shared API client. GetCurrent awaits the generated call,
 * maps the body to an SDK User and wraps it with the request ID and object version; a null body
 * makes ResultFactory throw InvalidOperationException.
 */
using System;
using System.Threading.Tasks;
using Draderio.Core;
using Draderio.Shared.Core.OpenApi;
using Draderio.Shared.Users.Mapper;

namespace Draderio.Shared.Users
{
    internal class Client : IUserOperations
    {
        private readonly IOpenApiSharedClient _openApiClient;

        public Client(IOpenApiSharedClient sharedClient)
        {

            _openApiClient = sharedClient ?? throw new ArgumentNullException(nameof(sharedClient));
        }

        public async Task<Result<User>> GetCurrent()
        {
            return ResultFactory.Create(await _openApiClient.UsersGetCurrentAsync(), x => x.MapToSdk());
        }
    }
}
