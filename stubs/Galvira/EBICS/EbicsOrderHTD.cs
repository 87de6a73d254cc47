// Stand-in for the banking SDK's EBICS order HTD (not served by NuGet): the subscriber's data with his accounts.
namespace Galvira.EBICS
{
    public sealed class EbicsOrderHTD : EbicsOrder
    {
        public EbicsOrderHTD()
            : base("HTD", EbicsTransferType.Download)
        {
        }

        /// <summary>The accounts of the bank's answer, or null before an answer.</summary>
        public EbicsHTDResponseOrderData ResponseOrderData { get; set; }
    }
}
