/*
 * Carries the merchant token; the Required attribute makes data-annotation validation reject a
 * null, empty or whitespace-only token.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Const;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class FulfillmentAuthDto
    {
        [Required]
        [DataMember]
        public string MerchantToken { get; set; }
    }
}
