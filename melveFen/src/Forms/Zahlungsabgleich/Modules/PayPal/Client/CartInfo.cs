using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// Cart line items of a transaction reply.
    /// </summary>
    public class CartInfo
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public CartInfo([JsonProperty("item_details")] List<ItemDetail> itemDetails)
        {
            // The list is stored as received and may be null when the reply has no item details.
            ItemDetails = itemDetails;
        }

        /// <summary>
        /// Array of the cart line items, up to 10000 items. The value is an array.
        /// </summary>
        [JsonProperty("item_details")]
        public IReadOnlyList<ItemDetail> ItemDetails { get; }
    }
}
