// Stand-in for the banking SDK's reading of a bank's FinTS return message (not served by NuGet).
namespace Galvira.FinTS
{
    public enum FinMessageResult
    {
        None,
        NoStrongCstmrAuthnRequired,
        DecoupledMtdError,
        DigSigError,
        InvalidCustomerSystemId,
        InvalidPin,
        Other
    }
}
