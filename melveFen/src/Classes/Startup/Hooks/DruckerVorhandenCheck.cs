/*
 * Looks up the default printer during startup and, when none resolves, returns an action that
 * shows a warning message box; otherwise it returns an action that does nothing.
 */
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.Startup.Hooks;

internal class DruckerVorhandenCheck : IStartupHook
{
    public bool StartWithWorker => false;

    /// <summary>
    /// Zero is lower than the int.MaxValue used by several other hooks, so this hook sorts ahead of
    /// them.
    /// </summary>
    public int SortOrder => 0;

    /// <summary>
    /// The printer lookup runs right away; only the warning is put off into the returned action.
    /// </summary>
    public System.Action Run()
    {
        var standardDrucker = DruckerRepository.Instance.Resolve(Drucker.Standarddrucker);

        // A null or empty default printer is treated as no printer being installed.
        if (string.IsNullOrEmpty(standardDrucker))
        {
            return () =>
            {
                // The service is resolved only when the returned action runs, not during the
                // lookup.
                var messageBoxService = DiContainer.Instance.GetInstance<IMessageWindowService>();

                // With DeactivatableWithKey, the user can switch this warning off under the fixed
                // key passed as autoHideKey.
                messageBoxService.ShowMessage(
                    caption: "Keine Drucker gefunden",
                    message: "Auf diesem System wurde kein Drucker gefunden. Entweder ist kein Drucker installiert (dann kann dieser Hinweis ignoriert werden),  der Dienst \"Druckwarteschlange\" wurde nicht gestartet" +
                           " oder der Zugriff der CYLATRO-Wawi auf lokale Ressourcen wurde durch ein Firewall- oder Sandbox-Programm geblockt. Wenn Sie fortfahren ist kein Druck aus der CYLATRO-Wawi möglich.",
                    button: MessageBoxButton.OK,
                    icon: MessageBoxIcon.Warning,
                    defaultResult: DialogResult.Close,
                    autoHideMode: MessageBoxAutoHideMode.DeactivatableWithKey,
                    autoHideKey: new MessageBoxAutoHideKey("NOPRINTERWARNING_HideKey")
                );
            };
        }

        // A default printer name was found, so there is nothing to show.
        return () => { };
    }
}
