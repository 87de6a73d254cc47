/*
 * Unlocks a security medium with user interaction. Key files (Ddv and File) try a stored password
 * first and then prompt. Smart cards try a stored PIN first and then fall back to secure PIN entry
 * on a class-2 reader. Every Authenticate call and the password dialog run through the context's
 * SendToUiThread. A stored credential that is rejected is invalidated before the next step.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal class InteractiveEbicsAuthenticator : IEbicsAuthenticator
{
    private readonly IZahlungsabgleichCredentialManager _credentials;
    private readonly IZahlungsabgleichContext _context;

    public InteractiveEbicsAuthenticator(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context)
    {
        _credentials = credentials;
        _context = context;
    }

    /// <summary>
    /// Allows 3 attempts in all, and a rejected stored password counts as one. So a bad stored
    /// password leaves two prompts, and no stored password leaves three. Cancelling the dialog
    /// throws MissingCredentialsException, and using up all attempts throws
    /// InvalidCredentialsException with the medium's last error.
    /// </summary>
    private void UnlockKeyFile(IEbicsSecurityMedium secMedium)
    {
        string? password;
        var retries = 3;
        // A stored password that is null counts as absent and costs no attempt.
        if (_credentials.TryGet(out password) && password != null)
        {
            if (_context.SendToUiThread(() => secMedium.Authenticate(password)))
            {
                return;
            }
            _credentials.Invalidate();
            retries--;
        }
        do
        {
            // The password is passed by ref, so the dialog starts from the previous value (the
            // rejected one or null) and returns the newly entered one.
            var passwordEntered = _context.SendToUiThread(() => EbicsPasswordForm.Run(_context.ParentWindow, _credentials, ref password));
            if (!passwordEntered)
            {
                throw new MissingCredentialsException();
            }
            if (_context.SendToUiThread(() => secMedium.Authenticate(password ?? string.Empty)))
            {
                return;
            }
            retries--;
        } while (retries > 0);

        throw new InvalidCredentialsException(EbicsSecurityMediumError.GetErrorText(secMedium.SecurityMediumType, secMedium.SecurityMediumID, secMedium.LastError));
    }

    /// <summary>
    /// Gives the stored PIN one try and then falls back to secure entry. Secure entry is tried
    /// once, and it fails right away when the medium isn't a class-2 device reporting IsClass2.
    /// </summary>
    private void UnlockSmartCard(IEbicsSecurityMedium secMedium)
    {
        string? pin;
        if (_credentials.TryGet(out pin))
        {
            if (_context.SendToUiThread(() => secMedium.Authenticate(pin)))
            {
                return;
            }
            _credentials.Invalidate();
        }
        // Try "secure" PIN authentication if the secMedium supports it.
        if (secMedium is not IEbicsSecurityMediumClass2 { IsClass2: true } aClass2)
        {
            throw new InvalidCredentialsException(ZahlungResources.EbicsClient_ExecuteOrderInternal_Sichere_PIN_Eingabe_nicht_möglich_);
        }

        if (!_context.SendToUiThread(() => aClass2.AuthenticateSecure()))
        {
            throw new InvalidCredentialsException(ZahlungResources.EbicsClient_ExecuteOrderInternal_PIN_Fehler__ + EbicsSecurityMediumError.GetErrorText(secMedium.SecurityMediumType, secMedium.SecurityMediumID, secMedium.LastError));
        }
    }

    /// <summary>
    /// Dispatches by medium type. Undefined and KeyStore media always throw
    /// InvalidCredentialsException, and types not listed throw ArgumentOutOfRangeException.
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
            // Ddv and File media are both unlocked with a password.
            case EbicsSecurityMediumType.File:
                UnlockKeyFile(secMedium);
                break;
            // SmartCard
            case EbicsSecurityMediumType.SmartCard:
                UnlockSmartCard(secMedium);
                break;
            // KeyStore
            case EbicsSecurityMediumType.KeyStore:
                // Out of scope now
                throw new InvalidCredentialsException("EbicsSecurityMedium.KeyStore: " + EbicsSecurityMediumError.GetErrorText(secMedium.SecurityMediumType, secMedium.SecurityMediumID, secMedium.LastError));
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
