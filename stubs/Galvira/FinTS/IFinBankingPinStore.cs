// Stand-in for the banking SDK's FinTS PIN store (not served by NuGet).
namespace Galvira.FinTS
{
    public interface IFinBankingPinStore
    {
        void SetStoredPin(FinContact aContact, string sPin);

        string GetStoredPin(FinContact aContact);
    }
}
