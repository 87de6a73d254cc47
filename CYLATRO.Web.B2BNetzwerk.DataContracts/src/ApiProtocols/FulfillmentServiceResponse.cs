/*
 * Plain result with an error text and a success flag, not derived from ResponseBase.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols
{
    public class FulfillmentServiceResponse
    {
        public string Error { get; set; }

        public bool Success { get; set; }
    }
}
