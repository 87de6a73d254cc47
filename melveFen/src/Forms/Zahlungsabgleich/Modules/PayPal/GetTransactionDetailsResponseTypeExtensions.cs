/*
 * Adds a null-tolerant check to a transaction details response: true only when
 * PaymentItemInfo.Custom exists and starts with "tr_", otherwise false.
 */
using PayPalSoapApi;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

internal static class GetTransactionDetailsResponseTypeExtensions
{
	public static bool IsMollieTransaction(this GetTransactionDetailsResponseType transactionDetails)
	{
		if (transactionDetails != null && transactionDetails.PaymentTransactionDetails?.PaymentItemInfo?.Custom != null)
		{
			return transactionDetails.PaymentTransactionDetails.PaymentItemInfo.Custom.StartsWith("tr_");
		}
		return false;
	}
}
