/*
 * Outcome of a delivery step: a success flag and optional warning text.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryResult
{
    bool Success { get; set; }
    string? Warnings { get; set; }
}
