/*
 * Asynchronously fetches the carrier codes as a list wrapped in a Result.
 */
namespace Draderio.Shared.CarrierCodes
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Draderio.Core;

    public interface ICarrierCodeOperations
    {
        Task<Result<List<CarrierCode>>> Get();
    }
}
