// Stand-in for the banking SDK's FinTS account class (not served by NuGet): what kind of account the bank lists.
namespace Galvira.FinTS
{
    public enum FinAcctTypeClass
    {
        DDACCOUNT,
        SVACCOUNT,
        Unknown,
        Checking,
        Savings,
        Security,
        Loan,
        Saving_plan,
        Payment_card,
        Foreign,
        Other
    }
}
