// Stand-in for the banking SDK's FinTS log of the bank's return messages (not served by NuGet).
namespace Galvira.FinTS
{
    public interface IFinDocket
    {
        void Append(string sSegmentType, int nStatusCode, string sMessageText);
    }
}
