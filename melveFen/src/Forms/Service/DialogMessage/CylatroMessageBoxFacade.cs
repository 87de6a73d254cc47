/*
 * Implements IDialogMessageFacade by passing each call to an IMessageWindowService that is
 * resolved anew on every call, so nothing is kept between calls. Messages have an empty caption
 * except in the two-argument ShowError. Every ShowMessage call here passes false as its last
 * argument.
 */
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.UserManagement.Contracts;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Forms.Service.DialogMessage;

public class CylatroMessageBoxFacade : IDialogMessageFacade
{
    public void Show(string message)
    {
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, "", MessageBoxButton.Default, MessageBoxIcon.None, false);
    }

    public void ShowError(string message)
    {
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, "", MessageBoxButton.Default, MessageBoxIcon.Error, false);
    }

    public void ShowError(string caption, string message)
    {
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, caption, MessageBoxButton.Default, MessageBoxIcon.Error, false);
    }

    public void ShowRightsError(BenutzerRecht rechtEnum)
    {
        // Unlike the other members, this one resolves the service through GetDependencyResolver
        // rather than DiContainer.Instance. The wording of the missing-right message is left to
        // ShowMissingAccessAuthorization.
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(rechtEnum);
    }

    public DialogResult Question(string message)
    {
        // Only a Yes result maps to Yes. Any other value the service returns becomes No, so
        // callers only ever get one of the two.
        return DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, "", MessageBoxButton.YesNo, MessageBoxIcon.Question, false) == WawiDialogResult.Yes ? DialogResult.Yes : DialogResult.No;
    }
}
