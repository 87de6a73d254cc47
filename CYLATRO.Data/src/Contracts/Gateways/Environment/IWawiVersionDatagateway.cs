/*
 * Declares two version reads, each returned as a string.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.Gateways.Environment
{
    public interface IWawiVersionDatagateway
    {
        string GetWawiProgramVersion();

        string GetEazybusinessVersion();
    }
}
