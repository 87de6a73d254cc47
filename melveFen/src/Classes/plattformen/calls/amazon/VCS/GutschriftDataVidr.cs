/*
 * Builds the metadata for a credit-note upload. The constructor reads per-order-item amounts for
 * one shipping id, transaction id and user from the current self-invoice table and its history
 * table, keeping only RETURN and REFUND rows. It then sums the gross and VAT parts across all
 * rows. The two totals are stored as invariant-culture strings, together with identifiers copied
 * from the correction upload and the fixed document type CreditNote. With opt-in serialization
 * only members marked JsonProperty reach the JSON, and here that includes transactionId.
 */
using System.Globalization;
using System.Linq;
using prireTec.classes.Models.Amazon.VCS.Vcs2;
using CYLATRO.Database;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class GutschriftDataVidr : VidrMetadataBase
	{
		public GutschriftDataVidr(IVcs2InvoiceCorrectionUpload vidrGutschrift)
		{
			// UNION merges both tables and drops rows that are identical in every selected column,
			// so an item copied unchanged into history counts once. Grouping by shipping id, ASIN,
			// order, transaction, type and order item leaves one row per item. Where the two
			// tables disagree, MAX keeps the larger value per column, so 4.50 and 5.00 give 5.00.
			// The query runs under READ UNCOMMITTED inside its own transaction.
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
    AND VCSData.TransactionID = @TransactionId
    AND VcsData.TransactionType IN (@Return, @Refund) 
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
					ShippingId = vidrGutschrift.ShippingId,
					TransactionId = vidrGutschrift.TransactionId,
					Return = "RETURN",
					Refund = "REFUND",
					UserId = vidrGutschrift.UserId,
				},
				default(DbQueryParameters),
				7200
			);

			// Each component is summed across all grouped rows, and an empty result gives 0 for
			// every total rather than an error.
			var totalItem = betraege.Sum(item => item.ItemVatInclAmount);
			var totalPromoItem = betraege.Sum(item => item.ItemPromoVatInclAmount);
			var totalShipping = betraege.Sum(item => item.ShippingVatInclAmount);
			var totalPromoShipping = betraege.Sum(item => item.ShippingPromoVatInclAmount);
			var totalGiftWrap = betraege.Sum(item => item.GiftWrapVatInclAmount);
			var totalPromoGiftWrap = betraege.Sum(item => item.GiftPromoVatInclAmount);
			// Promotion amounts are added as stored, so a discount lowers the total only when it
			// is stored as a negative number: item 20, item promo -2 and shipping 5 give 23.
			var totalIncl = totalItem + totalPromoItem + totalShipping + totalPromoShipping + totalGiftWrap + totalPromoGiftWrap;

			// VAT parts are summed the same way and kept separate from the gross total.
			var vatItem = betraege.Sum(item => item.ItemVatAmount);
			var vatPromoItem = betraege.Sum(item => item.ItemPromoVatAmount);
			var vatShipping = betraege.Sum(item => item.ShippingVatAmount);
			var vatPromoShipping = betraege.Sum(item => item.ShippingPromoVatAmount);
			var vatGiftWrap = betraege.Sum(item => item.GiftWrapVatAmount);
			var vatPromoGiftWrap = betraege.Sum(item => item.GiftPromoVatAmount);
			var vatTotal = vatItem + vatPromoItem + vatShipping + vatPromoShipping + vatGiftWrap + vatPromoGiftWrap;

			// Invariant culture keeps the dot as the decimal separator, so 23.5 is written as 23.5
			// and not as 23,5 on a German system.
			this.TotalAmount = totalIncl.ToString(CultureInfo.InvariantCulture);
			this.TotalVatAmount = vatTotal.ToString(CultureInfo.InvariantCulture);
			this.ShippingId = vidrGutschrift.ShippingId;
			this.InvoiceNumber = vidrGutschrift.InvoiceNumber;
			this.DocumentType = "CreditNote";
			this.TransactionId = vidrGutschrift.TransactionId;
		}

		/// <summary>
		/// Serialized as transactionId; the invoice metadata in RechnungDataVidr has no such field.
		/// </summary>
		[JsonProperty("transactionId")]
		public string TransactionId { get; set; }
	}
}
