using Draderio.Core;
using Draderio.Shared.CancelReasons.Mapper;
using Draderio.Shared.Core.OpenApi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Draderio.Shared.CancelReasons.Mapper.CancelReasonMapper;

namespace Draderio.Shared.CancelReasons
{
    /// <summary>
    /// CancelReason API wrapper with methods that map between SDK models and http calling
    /// </summary>
    internal class Client : ICancelReasonOperations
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
        /// Retrieves a list of supported cancel reasons
        ///
        /// Available from Release 2.8
        /// </summary>
        /// <returns>A Result with a list of CancelReasons or a exception</returns>
        public async Task<Result<List<CancelReason>>> Get()
        {
            // The cast picks the list overload of MapToSdk from the method group. Without it, the
            // item and list overloads are ambiguous as a delegate.
            return ResultFactory.Create(await _openApiClient.CancelReasonsGetAsync(), (Func<List<Core.OpenApi.CancelReason>, List<CancelReason>>)CancelReasonMapper.MapToSdk);
        }
    }
}
