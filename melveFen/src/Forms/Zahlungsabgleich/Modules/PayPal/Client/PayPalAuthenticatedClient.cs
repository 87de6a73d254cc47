/*
 * Wraps PayPalClient so that calls run with a secret key obtained lazily: first from the
 * credential manager, otherwise by asking the user in a dialog on the UI thread. GetClient caches
 * one client for the current key, and setting SecretKey drops that cache so the next call builds a
 * client with the new key. Execute runs a caller's request and saves the key after a success. On
 * InvalidCredentialsException it invalidates the stored credential and asks again, for at most
 * five attempts when a UI is available.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    internal sealed class PayPalAuthenticatedClient
    {
        private readonly IZahlungsabgleichCredentialManager _credentialManager;
        private readonly IZahlungsabgleichContext _context;

        private string? _secretKey;
        /// <summary>
        /// Cached client built with the current key; null means it must be rebuilt.
        /// </summary>
        private PayPalClient? _client;

        private readonly string? _clientId;
        private readonly bool _useSandbox;

        public PayPalAuthenticatedClient(
            IZahlungsabgleichCredentialManager credentialManager,
            IZahlungsabgleichContext context,
            bool useSandbox,
            string? clientId)
        {
            _credentialManager = credentialManager!;
            _context = context!;
            _useSandbox = useSandbox;
            _clientId = clientId;
        }

        private string? SecretKey
        {
            get => _secretKey;
            // Any key change discards the cached client, which was built with the old key.
            set
            {
                _secretKey = value;
                _client = null;
            }
        }

        /// <summary>
        /// Returns the cached client. Otherwise it loads the key, which may throw
        /// MissingCredentialsException, and builds a new client on a new HttpClient.
        /// </summary>
        internal PayPalClient GetClient()
        {
            if (_client != null)
            {
                return _client;
            }

            InitializeSecretKey();

            _client = new PayPalClient(
                new HttpClient(),
                _clientId,
                SecretKey,
                _useSandbox);

            return _client;
        }

        private void InitializeSecretKey()
        {
            // A key already held, for example one entered after a failed attempt, is reused
            // without reading the store.
            if (!string.IsNullOrEmpty(SecretKey))
            {
                return;
            }

            if (_credentialManager.TryGet(out var serializedCredential))
            {
                // A stored value that does not deserialize leaves SecretKey null, which falls
                // through to the dialog.
                SecretKey = PayPalCredentials.Deserialize(serializedCredential)?.SecretKey;
            }

            if (string.IsNullOrEmpty(SecretKey)
                && _context.CanUseUi)
            {
                // Extract value for the lambda expression
                var capture = SecretKey;
                // A property cannot be passed by ref, so the dialog fills the local copy, which is
                // written back only after it returns true.
                var gotCredential = _context.SendToUiThread(() =>
                    PayPalCredentialsController.Run(_context.ParentWindow!, _useSandbox, string.Empty, ref capture));
                // Cancelling the dialog ends the attempt with MissingCredentialsException.
                if (!gotCredential)
                {
                    throw new MissingCredentialsException();
                }
                
                SecretKey = capture;
            }

            // Reached when no UI is available, or when the dialog returned an empty key.
            if (string.IsNullOrEmpty(SecretKey))
            {
                throw new MissingCredentialsException();
            }
        }

        /// <summary>
        /// retries starts at 5 and is decremented before each attempt. On the fifth failed attempt
        /// it reads 0 and the error is rethrown, so func runs at most five times.
        /// </summary>
        public async Task<T> Execute<T>(Func<PayPalClient, Task<T>> func)
        {
            var retries = 5;
            while (true)
            {
                retries--;

                try
                {
                    var result = await func(GetClient());
                    // Writes the key that worked back to the store, so a key typed into the dialog
                    // is kept only after a successful call.
                    if (!string.IsNullOrEmpty(SecretKey))
                    {
                        _credentialManager.Update(SecretKey);
                    }

                    return result;
                }
                catch (InvalidCredentialsException error)
                {
                    // The stored credential is cleared before deciding whether to retry, so a
                    // rethrow still leaves the rejected key out of the store.
                    _credentialManager.Invalidate();
                    if (!_context.CanUseUi)
                    {
                        throw;
                    }

                    if (retries == 0)
                    {
                        throw;
                    }

                    // Extract value for the lambda expression
                    var capture = SecretKey;
                    // The dialog receives the error's description along with the current key.
                    var gotCredential = _context.SendToUiThread(() =>
                        PayPalCredentialsController.Run(
                            _context.ParentWindow!,
                            _useSandbox,
                            error.Description,
                            ref capture));
                    if (!gotCredential)
                    {
                        throw new MissingCredentialsException();
                    }

                    // Setting the key resets the cached client, so the next loop iteration builds
                    // a client with the new key.
                    SecretKey = capture;

                    // Only null is checked here. An empty key makes the next GetClient call
                    // InitializeSecretKey again, which reads the store and may prompt once more.
                    if (SecretKey == null)
                    {
                        throw new MissingCredentialsException();
                    }
                }
            }
        }
    }
}
