/*
 * Queries the license service for the multishop status while Run itself executes and stores the
 * result's validity in the static ConnectorMultiShopLicence flag. The returned action does
 * nothing, so all the work happens before it.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using prireTec.classes.ConnectorClasses.AdditionalClasses;

namespace melveFen.Classes.Startup.Hooks;

internal class ConnectorLicence : IStartupHook
{
    public bool StartWithWorker => false;
    
    public Action Run()
    {
        ConnectorMultiShopLicence.MultishopLizenzAktiv = this.GetDependencyResolver().GetInstance<ILicenseService>()
            .Request<MultishopResponse>(new MultishopRequest().Status()).IsValid;

        return () => { };
    }

    public int SortOrder => int.MaxValue;
}
