using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.CustomerOrder
{
    /// <summary>
    /// One chosen variation value on a customer order item.
    /// </summary>
    [DataContract]
    public class CustomerOrderItemVariation
    {
    }
}
