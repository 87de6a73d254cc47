/*
 * Shows the subscription start-up dialog inside the returned action, so the service is resolved
 * and the dialog shown only when that action runs, not during Run.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;

namespace melveFen.Classes.Startup.Hooks;

internal class AbonnementsFaelligCheck : IStartupHook
{
    public bool StartWithWorker => false;

    public int SortOrder => int.MaxValue;

    public Action Run()
    {
        return () =>
        {
            var dialogService = this.GetDependencyResolver().GetInstance<IAbonnementStartUpDialogService>();
            dialogService.Show();
        };
    }
}
