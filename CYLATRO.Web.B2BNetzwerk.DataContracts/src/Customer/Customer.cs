using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Customer
{
    /// <summary>
    /// A customer of the B2B network; the fulfillment supplier comes back as one.
    /// </summary>
    [DataContract]
    public class Customer
    {
    }
}
