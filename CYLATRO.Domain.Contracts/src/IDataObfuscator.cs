using CYLATRO.Domain.Contracts.Services;

namespace CYLATRO.Domain.Contracts
{
    public interface IDataObfuscator : IDomainService
    {
        string Obfuscate(string value);

        string Deobfuscate(string value);
    }
}
