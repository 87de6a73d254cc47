/*
 * Runs an action under the "EbayAbgleich" session. When the session starts, the action runs and
 * the session is ended; otherwise a warning dialog is shown and the action is skipped. Any
 * exception ends the session before it is rethrown.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.UniqueSessionManager
{
    internal sealed class UniqueEbaySessionManager : UniqueSessionManager
    {
        internal UniqueEbaySessionManager()
        {
        }

        internal UniqueEbaySessionManager(string info)
            : base(info)
        {
        }

        internal void Run(Action action)
        {
            try
            {
                if(StartSession())
                {
                    action();
                    // This line is reached only if the action returns normally; the catch below
                    // covers the case where it throws.
                    EndSession();
                }
                else
                {
                    // A blank or whitespace-only Info is passed to the dialog as null.
                    var projectName = string.IsNullOrWhiteSpace(Info) ? null :  Info;
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Die Aktion kann aktuell nicht gestartet werden!\r\n\r\n"
                        + "Mögliche Ursachen:\r\n\r\n"
                        + "1) Es wird bereits eine andere Aktion auf einem anderen Lagerwerk-Client ausgeführt, "
                        + "bei der die Kommunikationstabellen bearbeitet werden.\r\n"
                        + "2) Eine Aktion wurde auf einem beliebigen Lagerwerk-Client irregulär beendet. "
                        + "Bitte warten Sie eine Minute. Die Aktion kann dann in diesem Fall wieder ausgeführt werden.\r\n"
                        + "3) Der Abgleich wird gerade per Worker ausgeführt, obwohl bereits die Einstellung dafür "
                        + "deaktiviert wurde. Bitte warten Sie, bis die Durchführung beendet ist.",
                        projectName,
                        MessageBoxButton.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch
            {
                // Ends the session when the action or the dialog throws, then rethrows with the
                // original stack trace.
                EndSession();
                throw;
            }
        }

        protected override string Context => "EbayAbgleich";
    }
}
