/*
 * Wawi login data plus a flag telling whether the password is sent in plain form or encrypted.
 */
namespace CYLATRO.Domain.Contracts.Services.Authorization
{
    public interface IWawiLoginCredentials
    {
        string WawiUserName { get; }

        string WawiUserPassword { get; }

        PasswordTransferMode PasswordTransferMode { get; }
    }

    public enum PasswordTransferMode
    {
        ClearType,
        Encrypted
    }
}
