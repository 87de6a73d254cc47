using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.CustomerOrder
{
    /// <summary>
    /// Payment data of a customer order.
    /// </summary>
    [DataContract]
    public class CustomerOrderPaymentInfo
    {
    }
}
