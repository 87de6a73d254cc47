
/*
 * Result of completing a delivery: a success flag, the delivery data and error messages.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface ICompleteDeliveryResult
{
    bool Success { get; set; }
    
    ICompletedDeliveryData DeliveyData { get; }
    
    IList<string> Errors { get; }
}
