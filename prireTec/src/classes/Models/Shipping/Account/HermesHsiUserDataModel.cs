using System.Threading.Tasks;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Anmeldung eines Hermes-HSI-Kontos: das Konto meldet sich per OAuth beim Versanddienstleister an, im Test- oder
    /// im Produktivsystem, und hält das Token, das es dabei erhält.
    /// </summary>
    public class HermesHsiUserDataModel
    {
        private readonly cylatroShipperaccount _account;

        public HermesHsiUserDataModel(cylatroShipperaccount account)
        {
            _account = account;
        }

        /// <summary>Das Token des Kontos (0: noch keines).</summary>
        public int OAuthTokenId => _account.kOAuthToken;

        /// <summary>True, wenn sich das Konto am Testsystem des Versanddienstleisters anmeldet.</summary>
        public bool TestAccount { get; private set; }

        /// <summary>Wählt das System, an dem sich das Konto anmeldet.</summary>
        public void Configure(bool testAccount)
        {
            TestAccount = testAccount;
        }

        /// <summary>
        /// Meldet das Konto beim Versanddienstleister an; true, wenn er ein Token ausgibt.
        /// </summary>
        public Task<bool> TryAuthorizeOAuthAsync()
        {
            // Stand-in: the carrier's OAuth sign-in (a login at the carrier in the browser) can't be had here; it refuses.
            return Task.FromResult(false);
        }
    }
}
