/*
 * Unlocks a security medium without any user interaction, for contexts that can't show UI. Only
 * password-based media (Ddv and File) can be unlocked, and only with a stored password. Smart
 * cards throw InteractionRequiredException, and Undefined, KeyStore or unknown types throw as in
 * the interactive variant.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal class SilentEbicsAuthenticator : IEbicsAuthenticator
{
    private readonly IZahlungsabgleichCredentialManager _credentials;

    public SilentEbicsAuthenticator(IZahlungsabgleichCredentialManager credentials)
    {
        _credentials = credentials;
    }

    /// <summary>
    /// Makes a single attempt with the stored password. No stored password throws
    /// MissingCredentialsException. A rejected one is invalidated and then
    /// InvalidCredentialsException is thrown with the medium's last error.
    /// </summary>
    private void UnlockKeyFile(IEbicsSecurityMedium secMedium)
    {
        if (!_credentials.TryGet(out string? password))
        {
            throw new MissingCredentialsException();
        }
        if (!secMedium.Authenticate(password))
        {
            _credentials.Invalidate();
            throw new InvalidCredentialsException(ZahlungResources.EbicsClient_ExecuteOrderInternal_Authentifizierungsfehler__ + EbicsSecurityMediumError.GetErrorText(secMedium.SecurityMediumType, secMedium.SecurityMediumID, secMedium.LastError));
        }
    }

    /// <summary>
    /// Returns at once for an already unlocked medium, so no stored credential is needed for it.
    /// </summary>
    public void Unlock(IEbicsSecurityMedium secMedium)
    {
        // Authenticate only if the secMedium is locked.
        if (secMedium.State == EbicsSecurityMediumState.Unlocked)
        {
            return;
        }
        switch (secMedium.SecurityMediumType)
        {
            // SecMedium Undefined
            case EbicsSecurityMediumType.Undefined:
                throw new InvalidCredentialsException("EbicsSecurityMedium.Undefined: " + EbicsSecurityMediumError.GetErrorText(secMedium.SecurityMediumType, secMedium.SecurityMediumID, secMedium.LastError));

            // KeyFile
            case EbicsSecurityMediumType.Ddv:
            case EbicsSecurityMediumType.File:
                UnlockKeyFile(secMedium);
                break;
            // SmartCard
            case EbicsSecurityMediumType.SmartCard:
                // Out of scope in non-ui config
                throw new InteractionRequiredException();
            // KeyStore
            case EbicsSecurityMediumType.KeyStore:
                // Out of scope now
                throw new InvalidCredentialsException("EbicsSecurityMedium.KeyStore: " + EbicsSecurityMediumError.GetErrorText(secMedium.SecurityMediumType, secMedium.SecurityMediumID, secMedium.LastError));
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
