/*
 * Wraps the outcome of a translation check and turns it into user feedback or a boolean. Msg reads
 * the description text of the enum value, and both Alert and ErrorMsg reuse it.
 */
using System;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.ControllerClasses.Ebay;

public class ValidateTranslationResult
{
    public EValidateTranslationResult Result;

    /// <summary>
    /// Leer and Vorhanden show their description as an information message and return false;
    /// Erfolgreich returns true without a message; any other value throws.
    /// </summary>
    public bool Alert()
    {
        switch (Result)
        {
            case EValidateTranslationResult.Leer:
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(Msg(), null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information, false);
                break;
            case EValidateTranslationResult.Vorhanden:
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(Msg(), null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information, false);
                break;
            case EValidateTranslationResult.Erfolgreich:
                return true;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return false;
    }

    public string Msg()
    {
        return EnumHelper.GetEnumDescription(Result);
    }

    /// <summary>
    /// Returns null on success, so a non-null result signals a failure.
    /// </summary>
    public string ErrorMsg()
    {
        if (Result != EValidateTranslationResult.Erfolgreich)
            return Msg();

        return null;
    }
}
