/*
 * Two validation handlers for e-mail signature settings. Each casts the sender to a
 * SimpleValidator over cylatroEmaileinstellung and reads its data source. Each handler skips when
 * its feature is switched off or when no requested property name concerns it. A problem is
 * reported only by setting args.Error; nothing is thrown to the caller.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Validation;
using melveFen.Forms.Einstellungen.Resources;

namespace melveFen.Classes.Einstellungen.Firmen;

/// <summary>
/// Wiederverwendbare Validation-Delegates für die E-Mail-Signaturfunktionen.
/// </summary>
internal static class EMailSignaturValidator
{
    public static void ValidateSMIME(object sender, ValidatorValidateEventArgs args)
    {
        var ctrlEmail = ((SimpleValidator<cylatroEmaileinstellung>)sender).DataSource;
        if (ctrlEmail == null || !ctrlEmail.IstSMIMEAktiv)
        {
            return;
        }

        // An empty property name counts as a request to validate everything. So the check runs for
        // it as well as for any name containing "SMIME".
        if (!args.PropertyNames.Any(propName => propName == string.Empty || propName.Contains("SMIME")))
        {
            return;
        }

        if (!ctrlEmail.ZertifikatDateiVorhanden)
        {
            args.Error = new Exception(EMailSignaturEinstellungenResources.SMIME_Exception_Kein_Zertifikat);
            return;
        }

        try
        {
            // The certificate is built only to prove that the stored bytes load with the stored
            // password. It is disposed at once and nothing is kept.
            using var _ = new X509Certificate2(ctrlEmail.bSMIMEZertifikatData, ctrlEmail.cSMIMEPasswort);
        }
        catch (System.Security.Cryptography.CryptographicException ceEx)
        {
            // Cryptographic failures get a localized message with the original text inserted. Any
            // other exception is passed on unchanged below.
            args.Error = new Exception(string.Format(System.Globalization.CultureInfo.CurrentCulture, EMailSignaturEinstellungenResources.SMIME_Exception_Zertifikatsfehler, ceEx.Message));
        }
        catch (Exception ex)
        {
            args.Error = ex;
        }
    }

    public static void ValidateSignaturBefehl(object sender, ValidatorValidateEventArgs args)
    {
        var ctrlEmail = ((SimpleValidator<cylatroEmaileinstellung>)sender).DataSource;
        if (ctrlEmail == null || !ctrlEmail.IstSigBefehlAktiv)
        {
            return;
        }

        if (!args.PropertyNames.Any(propName => propName == string.Empty || propName.Contains("SigBefehl")))
        {
            return;
        }

        if (string.IsNullOrEmpty(ctrlEmail.cSigBefehlDateiname))
        {
            args.Error = new Exception(EMailSignaturEinstellungenResources.ExternerBefehl_Exception_Kein_Dateiname);
            return;
        }

        try
        {
            // Opening the file for reading proves that it exists and can be read. The stream is
            // closed immediately.
            using var _ = System.IO.File.OpenRead(ctrlEmail.cSigBefehlDateiname);
        }
        catch (Exception ex)
        {
            args.Error = ex;
        }
    }
}
