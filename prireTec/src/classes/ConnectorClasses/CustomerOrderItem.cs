using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A position of a shop order: an article, or shipping, a coupon, a surcharge and the like.
    /// </summary>
    public class CustomerOrderItem : BaseConnectorModel
    {
        /// <summary>
        /// The Wawi's position types with the shop's position types that stand for them ("shipping" is the shipping
        /// position; no file names the shop's others: chosen).
        /// </summary>
        public static readonly Dictionary<Positionstyp, string[]> Positionstypen = new Dictionary<Positionstyp, string[]>
        {
            { Positionstyp.Artikel, new[] { "product" } },
            { Positionstyp.Versand, new[] { "shipping" } },
            { Positionstyp.Kupon, new[] { "coupon" } },
            { Positionstyp.Gutschein, new[] { "voucher" } },
            { Positionstyp.Zahlung, new[] { "payment" } },
            { Positionstyp.Verpackung, new[] { "packaging" } },
            { Positionstyp.Neukundenkupon, new[] { "newCustomerCoupon" } },
            { Positionstyp.Nachnahmegebuehr, new[] { "cashOnDelivery" } },
            { Positionstyp.Versandzuschlag, new[] { "shippingSurcharge" } },
        };

        /// <summary>The article; its host key is the Wawi's article.</summary>
        public Identity ProductId { get; set; } = new Identity();

        /// <summary>The configurator item the position was configured from.</summary>
        public Identity ConfigItemId { get; set; } = new Identity();

        /// <summary>The shop's type of the position (see <see cref="Positionstypen"/>).</summary>
        public string Type { get; set; }

        public string Name { get; set; }

        public string Sku { get; set; }

        public string Note { get; set; }

        /// <summary>The configured parent position the position belongs to.</summary>
        public int? Unique { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>The unit price, net.</summary>
        public decimal Price { get; set; }

        /// <summary>The unit price, gross.</summary>
        public decimal PriceGross { get; set; }

        /// <summary>The VAT rate in percent.</summary>
        public decimal Vat { get; set; }

        public List<CustomerOrderItemVariation> Variations { get; set; } = new List<CustomerOrderItemVariation>();
    }
}
