/*
 * One-letter string codes for PayPal transaction states; status strings are compared against these
 * constants, and the refunded state uses V.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public static class PayPalTransactionStatus
    {
        public const string Denied = "D";
        public const string Pending = "P";
        public const string Success = "S";
        public const string Refunded = "V";
    }
}
