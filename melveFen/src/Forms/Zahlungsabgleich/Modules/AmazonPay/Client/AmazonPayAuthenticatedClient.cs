/*
 * Wraps an AmazonPayClient so that calls made through Execute run with a private key, taken first
 * from the credential manager and otherwise from a credentials dialog shown on the UI thread.
 * GetClient builds the client lazily from the fixed region, environment and public key plus the
 * current private key. Assigning PrivateKey drops the cached client, so the next GetClient
 * rebuilds it. When a call raises InvalidCredentialsException, Execute invalidates the stored
 * credentials, clears the key, prompts again and retries, up to five attempts in all. A successful
 * call writes the working key back to the credential manager.
 */
using System;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Credentials;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Amazon.Pay.API.Types;
using Environment = System.Environment;
using Region = Amazon.Pay.API.Types.Region;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client
{
    internal sealed class AmazonPayAuthenticatedClient
    {
        /// <summary>
        /// Cached client; it is reset to null whenever PrivateKey is assigned, so it never outlives
        /// the key it was built with.
        /// </summary>
        private AmazonPayClient _client;
        private string          _privateKey;

        private readonly IZahlungsabgleichCredentialManager _credentialManager;
        private readonly IZahlungsabgleichContext           _context;
        private readonly bool                               _useSandbox;
        private readonly Region                             _region;
        private readonly string                             _publicKey;

        public AmazonPayAuthenticatedClient(IZahlungsabgleichCredentialManager credentialManager, IZahlungsabgleichContext context,
                                            Region region, bool useSandbox, string publicKey)
        {
            _credentialManager = credentialManager;
            _context           = context;
            _useSandbox        = useSandbox;
            _region            = region;
            _publicKey         = publicKey;
        }
        
        /// <summary>
        /// Every key change goes through this setter, so the cached client is dropped together with
        /// the old key.
        /// </summary>
        private string PrivateKey
        {
            get => _privateKey;
            set
            {
                _privateKey = value;
                _client     = null;
            }
        }
        
        internal AmazonPayClient GetClient()
        {
            if (_client != null)
                return _client;

            // Throws MissingCredentialsException when no key can be obtained, so a client is only
            // built with a non-empty key.
            InitializePrivateKey();
            _client = new AmazonPayClient(_region, _useSandbox ? global::Amazon.Pay.API.Types.Environment.Sandbox : global::Amazon.Pay.API.Types.Environment.Live,
                                          _publicKey, PrivateKey);
            return _client;
        }

        /// <summary>
        /// Returns false only when the credential manager has no entry. A found entry that is null
        /// or deserializes to nothing still returns true with a null key, which lets the dialog
        /// know that credentials existed.
        /// </summary>
        private bool ReadPrivateKey(out string privateKey)
        {
            privateKey = null;
           
            if(!_credentialManager.TryGet(out string secret))
                return false;

            if(secret != null)
                privateKey = AmazonPayCredentials.Deserialize(secret)?.PrivateKey;
            else
                privateKey = null;

            return true;
        }

        private void InitializePrivateKey(string message = "")
        {
            // A held key short-circuits the lookup; Execute clears PrivateKey before calling here
            // so that a retry does prompt.
            if (!string.IsNullOrEmpty(PrivateKey)) 
                return;
            
            bool foundCredentials = ReadPrivateKey(out string privateKey);
            
            if (foundCredentials)
                PrivateKey = privateKey;
            
            // With UI available and no key, the dialog runs on the UI thread, and a false result
            // from SendToUiThread aborts. Without UI this condition is skipped and the check below
            // throws instead.
            if (string.IsNullOrEmpty(PrivateKey) &&_context.CanUseUi && !_context.SendToUiThread(() => RunCredentialsDialog(foundCredentials, message)))
                throw new MissingCredentialsException();
            
            if (string.IsNullOrEmpty(PrivateKey))
                throw new MissingCredentialsException();
        }

        public T Execute<T>(Func<AmazonPayClient, T> func)
        {
            // Decremented before each attempt, so there are five attempts at most: after the fifth
            // failure tries is 0 and the exception propagates.
            int tries = 5;
            
            while (true)
            {
                tries--;
                
                try
                {
                    T result = func(GetClient());
                    
                    // Persists the key that just worked, so a key typed into the dialog is stored
                    // only after a call with it succeeded.
                    if (!string.IsNullOrEmpty(PrivateKey))
                        _credentialManager.Update(PrivateKey);
                    
                    return result;
                }
                catch (InvalidCredentialsException ex)
                {
                    _credentialManager.Invalidate();
                    
                    // Without UI there is no way to ask for a new key, so the first credential
                    // error is rethrown after invalidation.
                    if(!_context.CanUseUi)
                        throw;

                    if (tries == 0)
                        throw;
                    
                    // The held key is cleared here, so InitializePrivateKey asks for a new one
                    // before the retry.
                    PrivateKey = null;
                    InitializePrivateKey(ex.Message);
                }
            }
        }
        
        private bool RunCredentialsDialog(bool foundCredentials, string message)
        {
            // The dialog starts from the current key. The secure-vault option is offered only when
            // no stored entry was found and the vault controller reports it possible.
            var uiModel = new AmazonPayCredentialsDataSource(_useSandbox, message)
            {
                PrivateKey = PrivateKey,
                EnableSecureVault = !foundCredentials && SecureVaultGrantAccessController.IsPossible(),
            };
            
            var dialog = new AmazonPayCredentialsController(_context.ParentWindow, uiModel);
           
            dialog.GrantAccessToSecureVault += (sender, args) =>
            {
                // Reports failure unless vault access is granted and the credential manager then
                // yields an entry; in that case its key is handed to the dialog as the secret.
                args.Success = false;

                if (SecureVaultGrantAccessController.Run(args.ParentForm) == true && ReadPrivateKey(out string privateKey))
                {
                    args.Success = true;
                    args.Secret  = privateKey;
                }
            };

            // Only a confirmed dialog replaces the key. Cancelling leaves it unchanged and returns
            // false, which InitializePrivateKey turns into MissingCredentialsException.
            if (dialog.Execute())
            {
                PrivateKey = uiModel.PrivateKey;
                return true;
            }

            return false;
        }
    }
}
