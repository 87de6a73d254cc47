using Draderio.Core;
using Draderio.Shared.CarrierCodes.Mapper;
using Draderio.Shared.Core.OpenApi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Draderio.Shared.CarrierCodes.Mapper.CarrierCodeMapper;

namespace Draderio.Shared.CarrierCodes
{
    /// <summary>
    /// CarrierCode API wrapper with methods that map between SDK models and http calling
    /// </summary>
    internal class Client : ICarrierCodeOperations
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards.
        /// </summary>
        private readonly IOpenApiSharedClient _openApiClient;

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="sharedClient"></param>
        public Client(IOpenApiSharedClient sharedClient)
        {
            // Fails at construction rather than on the first Get call.
            _openApiClient = sharedClient ?? throw new ArgumentNullException(nameof(sharedClient));
        }

        /// <summary>
        /// Retrieves a list of supported carrier codes
        ///
        /// Available from Release 2.5
        /// </summary>
        /// <returns>A Result with a list of CarrierCodes or a exception</returns>
        public async Task<Result<List<CarrierCode>>> Get()
        {
            // The cast picks the list overload of MapToSdk from the method group. Without it, the
            // item and list overloads are ambiguous as a delegate.
            return ResultFactory.Create(await _openApiClient.CarrierCodesGetAsync(), (Func<List<Core.OpenApi.CarrierCode>, List<CarrierCode>>)CarrierCodeMapper.MapToSdk);
        }
    }
}
