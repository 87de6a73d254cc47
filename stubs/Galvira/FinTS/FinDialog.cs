// Stand-in for the banking SDK's FinTS dialog settings (not served by NuGet): the product registration number that every
// FinTS dialog sends to the bank.
namespace Galvira.FinTS
{
    public static class FinDialog
    {
        public static string ProductRegisterNo { get; set; }
    }
}
