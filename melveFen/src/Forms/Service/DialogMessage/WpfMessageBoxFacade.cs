/*
 * Implements IDialogMessageFacade on an IMessageWindowService that is resolved once in the
 * constructor and reused for every message. Each ShowMessage call passes true as its last
 * argument. Errors without a caption get the fixed default title and a Stop icon, while captioned
 * errors use the Error icon. AccessViolationMessageBuilder turns a missing right into message text
 * before it is shown. Question converts the service's result into a Windows Forms DialogResult.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.UserManagement.Contracts;
using DialogResult = System.Windows.Forms.DialogResult;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Forms.Service.DialogMessage;

public class WpfMessageBoxFacade : IDialogMessageFacade
{
    private readonly IMessageWindowService _messageWindowService;
    /// <summary>
    /// This caption is used by ShowError(message) and Question when the caller gives none. Show
    /// calls the two-argument overload and passes no title.
    /// </summary>
    private readonly string defaultTitle            = "Warendesk";

    public WpfMessageBoxFacade()
    {
        // The service is resolved once here, so it must be registered before this facade is
        // constructed. That same instance then serves every later call.
        _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
    }

    public void Show(string message)
    {
        _messageWindowService.ShowMessage(message, true);
    }

    public void ShowError(string message)
    {
        _messageWindowService.ShowMessage(message, defaultTitle, MessageBoxButton.Default, MessageBoxIcon.Stop, true);
    }

    public void ShowError(string caption, string message)
    {
        _messageWindowService.ShowMessage(message, caption, MessageBoxButton.Default, MessageBoxIcon.Error, true);
    }

    public void ShowRightsError(BenutzerRecht rechtEnum)
    {
        // The builder takes a list, so the single right is wrapped in a one-element list. The box
        // gets its own fixed caption instead of defaultTitle.
        string messageText = AccessViolationMessageBuilder.CreateAccessViolationMessageText(new List<BenutzerRecht>() { rechtEnum });
        _messageWindowService.ShowMessage(messageText, "Fehlendes Recht", MessageBoxButton.Default, MessageBoxIcon.Stop, true);
    }

    public DialogResult Question(string message)
    {
        WawiDialogResult result = _messageWindowService.ShowMessage(message, defaultTitle, MessageBoxButton.YesNo, MessageBoxIcon.Question, true);
        // Yes and No map directly. Any other result throws ArgumentOutOfRangeException, whereas
        // the other facade turns it into No.
        return result switch
        {
            WawiDialogResult.Yes => DialogResult.Yes,
            WawiDialogResult.No  => DialogResult.No,
            _                    => throw new ArgumentOutOfRangeException()
        };
    }
}
