/*
 * Supplies a MollieClient built from an API token and reruns operations when the token is
 * rejected. GetClient caches the client; when none exists, it first obtains the token from the
 * credential manager. If that yields no token and the context allows UI, the token comes from a
 * credentials dialog run on the UI thread. Assigning Token drops the cached client, so the next
 * GetClient call builds one with the new token. Execute wraps each API call, stores the token
 * after success, and on InvalidCredentialsException invalidates the stored credentials and asks
 * for a new token.
 */
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials;
using System;
using System.Threading.Tasks;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client;

internal sealed class MollieAuthenticatedClient
{
    private MollieClient? _client;
    private readonly IZahlungsabgleichCredentialManager _credentialManager;
    private readonly IZahlungsabgleichContext _context;
    private string? _token;
    private readonly bool _useSandbox;
    private readonly bool _extendedLogging;

    public MollieAuthenticatedClient(
        IZahlungsabgleichCredentialManager credentialManager,
        IZahlungsabgleichContext context,
        bool useSandbox,
        bool extendedLogging)
    {
        _credentialManager = credentialManager;
        _context = context;
        _useSandbox = useSandbox;
        _extendedLogging = extendedLogging;
    }
    
    private string? Token
    {
        get => _token;
        set
        {
            _token = value;
            _client = null;
        }
    }
    
    internal MollieClient GetClient()
    {
        if (_client != null)
        {
            return _client;
        }

        InitializeToken();
        
        _client = new MollieClient(new MollieApiClient(Token!, _useSandbox, _extendedLogging));
        return _client;
    }

    /// <summary>
    /// Throws MissingCredentialsException when the dialog is cancelled or no token results, which
    /// includes every case where UI cannot be used and nothing is stored.
    /// </summary>
    private void InitializeToken(string message = "")
    {
        if (!string.IsNullOrEmpty(Token))
        {
            return;
        }

        var foundCredentials = ReadToken(out var token);
        if (foundCredentials)
        {
            Token = token;
        }

        if (string.IsNullOrEmpty(Token) && _context.CanUseUi)
        {
            if (!_context.SendToUiThread(() => RunCredentialsDialog(foundCredentials, message)))
            {
                throw new MissingCredentialsException();
            }
        }

        if (string.IsNullOrEmpty(Token))
        {
            throw new MissingCredentialsException();
        }
    }

    public async Task<T> Execute<T>(Func<MollieClient, Task<T>> func)
    {
        // retries is decremented before each attempt, so the fifth attempt sees 0 and rethrows: at
        // most five calls and four dialogs. Without UI, the first rejection is rethrown.
        var retries = 5;
        while (true)
        {
            retries--;
            try
            {
                var result = await func.Invoke(GetClient());

                if (!string.IsNullOrEmpty(Token))
                {
                    _credentialManager.Update(Token);
                }

                return result;
            }
            catch (InvalidCredentialsException exception)
            {
                // Runs before either rethrow, so the stored credentials are discarded even when no
                // new prompt follows.
                _credentialManager.Invalidate();
                
                if (!_context.CanUseUi)
                {
                    throw;
                }

                if (retries == 0)
                {
                    throw;
                }

                // Token is cleared here; the prompt with the rejection message only runs if
                // Token is empty.
                Token = null;
                InitializeToken(exception.Message);
            }
        }
    }

    /// <summary>
    /// Returns false only when the manager has no entry; an entry that is null or deserializes to
    /// null still returns true with a null token, and callers use that result as foundCredentials.
    /// </summary>
    private bool ReadToken(out string? token)
    {
        token = null;
        
        if (!_credentialManager.TryGet(out var secret))
        {
            return false;
        }

        if (secret == null)
        {
            token = null;
            return true;
        }

        var credentials = MollieCredentials.Deserialize(secret);
        token = credentials?.Token;
        return true;
    }

    private bool RunCredentialsDialog(bool foundCredentials, string message)
    {
        // The vault option is offered only when no stored entry was found and the vault controller
        // reports it as possible.
        var dataSource = new MollieCredentialsDataSource(_useSandbox, message)
        {
            Token = Token,
            EnableSecureVault = !foundCredentials && SecureVaultGrantAccessController.IsPossible()
        };

        var controller = new MollieCredentialsController(_context.ParentWindow, dataSource);
        
        // Success stays false unless access is granted and ReadToken finds an entry; Secret then
        // carries the token that was read, which may be null.
        controller.GrantAccessToSecureVault += (_, args) =>
        {
            args.Success = false;

            if (SecureVaultGrantAccessController.Run(args.ParentForm))
            {
                if (ReadToken(out var secret))
                {
                    args.Success = true;
                    args.Secret = secret;
                }
            }
        };

        var result = controller.Execute();
        if (result)
        {
            Token = dataSource.Token;
            return true;
        }

        return false;
    }
}
