/*
 * Builds the metadata for an invoice upload. The constructor reads per-order-item amounts for one
 * shipping id and user from the current self-invoice table and its history table, keeping only
 * SHIPMENT rows, and sums the gross and VAT parts across them. Unlike the credit-note metadata, it
 * does not filter by transaction id, so every shipment transaction under the shipping id adds to
 * the totals. The results are stored as invariant-culture strings with the fixed document type
 * Invoice.
 */
using System.Globalization;
using System.Linq;
using prireTec.classes.Models.Amazon.VCS.Vcs2;
using CYLATRO.Database;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class RechnungDataVidr : VidrMetadataBase
	{
		public RechnungDataVidr(IVcs2InvoiceUpload vidrRechnung)
		{
			// UNION collapses rows that are identical across both tables. Grouping per shipping
			// id, ASIN, order, transaction and order item, with MAX, leaves one row per item and
			// takes the larger value where the tables differ. The transaction id is a grouping
			// column but not a filter, so two shipment transactions for the same item give two
			// rows, and both are summed.
			var betraege = DbConnectionManager.Current.GetDbConnection().Query<VidrDataBetraege>(
				@"
BEGIN TRANSACTION;
SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;

SELECT 
	MAX(ItemVatInclAmount) AS ItemVatInclAmount,
	MAX(ItemPromoVatInclAmount) AS ItemPromoVatInclAmount,
	MAX(ShippingVatInclAmount) AS ShippingVatInclAmount,
	MAX(ShippingPromoVatInclAmount) AS ShippingPromoVatInclAmount,
	MAX(GiftWrapVatInclAmount) AS GiftWrapVatInclAmount,
	MAX(GiftPromoVatInclAmount) AS GiftPromoVatInclAmount,
	MAX(ItemVatAmount) AS ItemVatAmount,
	MAX(ItemPromoVatAmount) AS ItemPromoVatAmount,
	MAX(ShippingVatAmount) AS ShippingVatAmount,
	MAX(ShippingPromoVatAmount) AS ShippingPromoVatAmount,
	MAX(GiftWrapVatAmount) AS GiftWrapVatAmount,
	MAX(GiftPromoVatAmount) AS GiftPromoVatAmount
FROM
(
	SELECT 
		tVcsSelfInvoiceHistory.ItemVatInclAmount,
		tVcsSelfInvoiceHistory.ItemPromoVatInclAmount,
		tVcsSelfInvoiceHistory.ShippingVatInclAmount,
		tVcsSelfInvoiceHistory.ShippingPromoVatInclAmount,
		tVcsSelfInvoiceHistory.GiftWrapVatInclAmount,
		tVcsSelfInvoiceHistory.GiftPromoVatInclAmount,
		tVcsSelfInvoiceHistory.ItemVatAmount,
		tVcsSelfInvoiceHistory.ItemPromoVatAmount,
		tVcsSelfInvoiceHistory.ShippingVatAmount,
		tVcsSelfInvoiceHistory.ShippingPromoVatAmount,
		tVcsSelfInvoiceHistory.GiftWrapVatAmount,
		tVcsSelfInvoiceHistory.GiftPromoVatAmount,
		tVcsSelfInvoiceHistory.ShippingID,
		tVcsSelfInvoiceHistory.TransactionType,
		tVcsSelfInvoiceHistory.kUser,
		tVcsSelfInvoiceHistory.ASIN,
		tVcsSelfInvoiceHistory.OrderID,
		tVcsSelfInvoiceHistory.TransactionID,
		tVcsSelfInvoiceHistory.OrderItemId
	FROM Amazon.tVcsSelfInvoiceHistory 
	UNION
	SELECT 
		tVcsSelfInvoice.ItemVatInclAmount,
		tVcsSelfInvoice.ItemPromoVatInclAmount,
		tVcsSelfInvoice.ShippingVatInclAmount,
		tVcsSelfInvoice.ShippingPromoVatInclAmount,
		tVcsSelfInvoice.GiftWrapVatInclAmount,
		tVcsSelfInvoice.GiftPromoVatInclAmount,
		tVcsSelfInvoice.ItemVatAmount,
		tVcsSelfInvoice.ItemPromoVatAmount,
		tVcsSelfInvoice.ShippingVatAmount,
		tVcsSelfInvoice.ShippingPromoVatAmount,
		tVcsSelfInvoice.GiftWrapVatAmount,
		tVcsSelfInvoice.GiftPromoVatAmount,
		tVcsSelfInvoice.ShippingID,
		tVcsSelfInvoice.TransactionType,
		tVcsSelfInvoice.kUser,
		tVcsSelfInvoice.ASIN,
		tVcsSelfInvoice.OrderID,
		tVcsSelfInvoice.TransactionID,
		tVcsSelfInvoice.OrderItemId
	FROM Amazon.tVcsSelfInvoice 
) AS VCSData
WHERE VcsData.ShippingID = @ShippingId 
    AND VcsData.TransactionType = @TransactionType 
    AND VCSData.kUser = @UserId
GROUP BY VCSData.ShippingID, 
    VCSData.ASIN, 
    VCSData.OrderID, 
    VCSData.TransactionID, 
    VCSData.TransactionType,
    VCSData.OrderItemId;

COMMIT TRANSACTION;",
				new
				{
					ShippingId = vidrRechnung.ShippingId,
					TransactionType = "SHIPMENT",
					UserId = vidrRechnung.UserId,
				},
				default(DbQueryParameters),
				7200
			);

			// Summing an empty result yields 0, so a shipping id with no matching rows produces
			// totals of 0.
			var totalItem = betraege.Sum(item => item.ItemVatInclAmount);
			var totalPromoItem = betraege.Sum(item => item.ItemPromoVatInclAmount);
			var totalShipping = betraege.Sum(item => item.ShippingVatInclAmount);
			var totalPromoShipping = betraege.Sum(item => item.ShippingPromoVatInclAmount);
			var totalGiftWrap = betraege.Sum(item => item.GiftWrapVatInclAmount);
			var totalPromoGiftWrap = betraege.Sum(item => item.GiftPromoVatInclAmount);
			// Promotion amounts are added, not subtracted: item 30, item promo -3 and gift wrap 2
			// give a total of 29.
			var totalIncl = totalItem + totalPromoItem + totalShipping + totalPromoShipping + totalGiftWrap + totalPromoGiftWrap;

			// VAT components are summed the same way as the gross amounts.
			var vatItem = betraege.Sum(item => item.ItemVatAmount);
			var vatPromoItem = betraege.Sum(item => item.ItemPromoVatAmount);
			var vatShipping = betraege.Sum(item => item.ShippingVatAmount);
			var vatPromoShipping = betraege.Sum(item => item.ShippingPromoVatAmount);
			var vatGiftWrap = betraege.Sum(item => item.GiftWrapVatAmount);
			var vatPromoGiftWrap = betraege.Sum(item => item.GiftPromoVatAmount);
			var vatTotal = vatItem + vatPromoItem + vatShipping + vatPromoShipping + vatGiftWrap + vatPromoGiftWrap;

			// Invariant culture fixes the dot as the decimal separator, whatever the culture of
			// the machine.
			this.TotalAmount = totalIncl.ToString(CultureInfo.InvariantCulture);
			this.TotalVatAmount = vatTotal.ToString(CultureInfo.InvariantCulture);
			this.ShippingId = vidrRechnung.ShippingId;
			this.InvoiceNumber = vidrRechnung.InvoiceNumber;
			// Invoice metadata sets no transaction id, in contrast to the credit-note variant.
			this.DocumentType = "Invoice";
		}
	}
}
