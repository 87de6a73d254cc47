// Stand-in: the GDPR anonymization service; the first commit holds neither its rules nor its data access.
using System.Threading.Tasks;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Gdpr;

namespace CYLATRO.Wawi.Stammdaten.Core.Gdpr
{
    /// <summary>
    /// Reports the anonymization as not available, so the settings page hides its button.
    /// </summary>
    public class GdprObfuscationProviderService : IGdprObfuscationProviderService
    {
        public bool IsActive => false;

        public Task ExecuteGdprObfuscationAsync()
        {
            return Task.CompletedTask;
        }
    }
}
