using System.Threading.Tasks;

namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Gdpr
{
    /// <summary>
    /// Anonymizes personal data (GDPR) that is kept beyond its retention time.
    /// </summary>
    public interface IGdprObfuscationProviderService
    {
        /// <summary>True when the anonymization can be run in this installation.</summary>
        bool IsActive { get; }

        /// <summary>Runs the anonymization.</summary>
        Task ExecuteGdprObfuscationAsync();
    }
}
