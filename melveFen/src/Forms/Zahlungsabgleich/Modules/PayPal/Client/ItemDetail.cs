using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// One cart line item; amounts, quantity and tax list stay as received and may be null when
    /// omitted.
    /// </summary>
    public class ItemDetail
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public ItemDetail(
            [JsonProperty("item_code")]
            string itemCode,
            [JsonProperty("item_name")] 
            string itemName,
            [JsonProperty("item_description")] 
            string itemDescription,
            [JsonProperty("item_quantity")] 
            string itemQuantity,
            [JsonProperty("item_unit_price")] 
            Amount itemUnitPrice,
            [JsonProperty("item_amount")] 
            Amount itemAmount,
            [JsonProperty("tax_amounts")] 
            List<TaxAmount> taxAmounts,
            [JsonProperty("total_item_amount")] 
            Amount totalItemAmount,
            [JsonProperty("invoice_number")] 
            string invoiceNumber)
        {
            // No value is checked here, so required fields per item category are not enforced on
            // reading.
            ItemCode = itemCode;
            ItemName = itemName;
            ItemDescription = itemDescription;
            ItemQuantity = itemQuantity;
            ItemUnitPrice = itemUnitPrice;
            ItemAmount = itemAmount;
            // The list is stored as received; a reply without tax amounts leaves this null, not
            // empty.
            TaxAmounts = taxAmounts;
            TotalItemAmount = totalItemAmount;
            InvoiceNumber = invoiceNumber;
        }

        /// <summary>
        /// Gets the item stock keeping unit (SKU).
        /// </summary>
        /// <remarks><b>Required</b>, if the item_category property <em>is not</em> <c>DIGITAL_GOODS</c>.</remarks>
        [JsonProperty("item_code")]
        public string ItemCode { get; }

        /// <summary>
        /// Gets the item name or title.
        /// </summary>
        [JsonProperty("item_name")]
        public string ItemName { get; }

        /// <summary>
        /// Gets the detailed item description.
        /// </summary>
        /// <remarks><b>Required</b>, if the item_category property <em>is</em> <c>DIGITAL_GOODS</c>.</remarks>
        [JsonProperty("item_description")]
        public string ItemDescription { get; }

        /// <summary>
        /// Gets the item quantity. Must be a whole number.
        /// </summary>
        /// <remarks><b>Required</b>, if the item_category property <em>is not</em> <c>DIGITAL_GOODS</c>.</remarks>
        [JsonProperty("item_quantity")]
        public string ItemQuantity { get; }

        /// <summary>
        /// Gets the per item selling price in the major currency value (dollars.)
        /// </summary>
        /// <remarks><b>Required</b></remarks>
        [JsonProperty("item_unit_price")]
        public Amount ItemUnitPrice { get; }

        /// <summary>
        /// Gets the per item selling price in the major currency value (dollars)
        /// multiplied by the item quantity.
        /// </summary>
        [JsonProperty("item_amount")]
        public Amount ItemAmount { get; }

        /// <summary>
        /// Gets an array of tax amounts for item. If there are 999 or fewer transaction items in cart,
        /// tax_amounts is required.
        /// </summary>
        [JsonProperty("tax_amounts")]
        public IReadOnlyList<TaxAmount> TaxAmounts { get; }

        /// <summary>
        /// Gets the total amount for this item (Tax + Shipping + Item).
        /// </summary>
        [JsonProperty("total_item_amount")]
        public Amount TotalItemAmount { get; }

        /// <summary>
        /// Gets the text that is de-normalized and does not correlate across the shipments.
        /// </summary>
        [JsonProperty("invoice_number")]
        public string InvoiceNumber { get; }
    }
}
