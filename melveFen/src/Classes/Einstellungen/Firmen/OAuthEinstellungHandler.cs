/*
 * Toggles OAuth authorization for an e-mail settings object. If it already holds a token, the
 * token key is queued for removal and cleared; otherwise the provider authorization runs, the
 * e-mail claim is read, a login yields a token, and the SMTP user, sender, server and token key
 * are filled in. The removed and created keys go into lists supplied and owned by the caller.
 * Storage deletion happens only when the caller passes keys to RemoveTokens.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mailing.Oauth;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Einstellungen.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Einstellungen.Firmen;

/// <summary>
/// Kapselt die OAuth-Autorisierungs- und Token-Verwaltungslogik für E-Mail-Einstellungen.
/// </summary>
internal sealed class OAuthEinstellungHandler
{
    private readonly IMessageWindowService                  _messageWindowService;
    /// <summary>
    /// Caller's list, shared by reference; the toggle appends keys here and deletes nothing itself.
    /// </summary>
    private readonly List<int>                              _removedTokens;
    private readonly List<int>                              _newCreatedTokens;

    /// <param name="messageWindowService">Message box using the DI scope of the owning dialog so that input/delete flows resolve the correct window.</param>
    public OAuthEinstellungHandler( IMessageWindowService messageWindowService, List<int> removedTokens, List<int> newCreatedTokens )
    {
        _messageWindowService = messageWindowService;
        _removedTokens        = removedTokens;
        _newCreatedTokens     = newCreatedTokens;
    }

    /// <summary>
    /// Startet die OAuth-Autorisierung oder löscht den vorhandenen Token (Toggle).
    /// </summary>
    public async Task AuthorizeOrRemoveAsync( cylatroEmaileinstellung eMailEinstellungen )
    {
        if ( eMailEinstellungen.HasOauthToken )
        {
            // The key is recorded before being set to 0, because the original key is lost after
            // the assignment.
            _removedTokens.Add( eMailEinstellungen.kOauthToken );
            eMailEinstellungen.kOauthToken = 0;
            return;
        }

        // ConfigureAwait(true) resumes on the captured context, so later updates to the settings
        // and the message window run there.
        await AuthorizeAsync( eMailEinstellungen ).ConfigureAwait( true );
    }

    /// <summary>
    /// Löscht die übergebenen Tokens aus der Datenbank.
    /// </summary>
    public void RemoveTokens( IEnumerable<int> tokens )
    {
        // An empty sequence makes no removal calls.
        var oauthService = this.GetTypeFactory().CreateInstance<IMailerOAuthService>();
        foreach ( var token in tokens )
        {
            oauthService.RemoveOauthToken( new MailerOAuthTokenKey( token ) );
        }
    }

    private async Task AuthorizeAsync( cylatroEmaileinstellung eMailEinstellungen )
    {
        var mailerOauthService = this.GetTypeFactory().CreateInstance<IMailerOAuthService>();

        MailerOAuthAuthorization? mailerOAuthAuthorization;
        try
        {
            // Task.Run moves the provider authorization off the calling context; an aborted login
            // returns without changing the settings.
            mailerOAuthAuthorization = await Task.Run( () => mailerOauthService.GetAuthorization( eMailEinstellungen.MailerOauthProvider ) ).ConfigureAwait( true );
        }
        catch ( CYLATRO.Framework.Core.OAuth.Exceptions.LoginAbortedException )
        {
            return;
        }

        if ( mailerOAuthAuthorization == null )
        {
            return;
        }

        string emailAdress;
        try
        {
            emailAdress = mailerOauthService.GetEmailFromAuthorization( mailerOAuthAuthorization );
        }
        catch (InvalidOperationException)
        {
            // A missing e-mail claim surfaces as InvalidOperationException; the message is shown
            // and no login or token follows.
            _messageWindowService.ShowMessage( FirmenEinstellungenResources.OAuth_Fehler_Kein_Email_Claim );
            return;
        }

        var token = await mailerOauthService.LoginAsync( mailerOAuthAuthorization, eMailEinstellungen.MailerOauthProvider )
                                            .ConfigureAwait( true );

        // Settings are written only after LoginAsync returns, so an exception there leaves them
        // unchanged.
        eMailEinstellungen.cNutzernameSMTP   = emailAdress;
        eMailEinstellungen.cAbsender         = emailAdress;
        eMailEinstellungen.cServerSMTP       = eMailEinstellungen.MailerOauthProvider.GetServerAdress();
        eMailEinstellungen.kOauthToken       = token.Value;

        _newCreatedTokens.Add( eMailEinstellungen.kOauthToken );
    }
}
