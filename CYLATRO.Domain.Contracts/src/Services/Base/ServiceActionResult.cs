/*
 * Three-way outcome of a service action: success, failed validation, or another failure.
 */
namespace CYLATRO.Domain.Contracts.Services.Base
{
    public enum ServiceActionResult
    {
        Successful,
        ValidationFailed,
        Failed

    }
}
