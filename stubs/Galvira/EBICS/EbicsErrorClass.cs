// Stand-in for the banking SDK's outcome class of an EBICS transaction (not served by NuGet).
namespace Galvira.EBICS
{
    public enum EbicsErrorClass
    {
        Success,
        Warning,
        Error,
        Fatal
    }
}
