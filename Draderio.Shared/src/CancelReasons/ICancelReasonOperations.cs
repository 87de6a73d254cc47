/*
 * Asynchronously fetches the cancel reasons as a list wrapped in a Result.
 */
namespace Draderio.Shared.CancelReasons
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Draderio.Core;

    public interface ICancelReasonOperations
    {
        Task<Result<List<CancelReason>>> Get();
    }
}
