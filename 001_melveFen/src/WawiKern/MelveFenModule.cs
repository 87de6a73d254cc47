using CYLATRO.Core.Contracts.ApplicationServices;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Authorization;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using CYLATRO.Wawi.Login.Contracts.ApplicationServices;
using CYLATRO.Wawi.UserManagement.Contracts;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Startup;
using melveFen.Classes.Update.Services;
using melveFen.Forms.DBTools;
using melveFen.Forms.Preiskalkulationslogbuch;
using melveFen.Services;
using melveFen.WPF.Login;
using Microsoft.Extensions.DependencyInjection;

namespace melveFen.WawiKern
{
    /// <summary>
    /// Registers the services that melveFen's own forms resolve from the container.
    /// </summary>
    public class MelveFenModule : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterTypeInstance<IPreiskalkulationLogbuchService, PreiskalkulationLogbuchService>();
            typeRegistrar.RegisterTypeInstance<IBenutzerRechtService, BenutzerRechtService>();
            // The database update and what its dialog and tasks use from the program.
            typeRegistrar.RegisterTypeInstance<IUpdateDatabaseService, UpdateDatabaseService>();
            typeRegistrar.RegisterTypeInstance<IDbToolService, DbToolService>();
            typeRegistrar.RegisterTypeInstance<IUpdateTaskService, UpdateTaskService>();
            typeRegistrar.RegisterTypeInstance<ICppConnectorService, CppConnectorService>();
            typeRegistrar.RegisterTypeInstance<IRechteService, RechteService>();
            typeRegistrar.RegisterTypeInstance<IRestoreDbService, RestoreDbService>();
            typeRegistrar.RegisterTypeInstance<IUserAccountService, UserAccountService>();
            typeRegistrar.RegisterTypeInstance<ILayoutDataGateway, LayoutDataGateway>();
            typeRegistrar.RegisterTypeInstance<IVersionClient, VersionClient>();
            // The start-up hooks of the program, run at login.
            foreach (var hook in AssemblyHelper.GetImplementationsOf<IStartupHook>(typeof(IStartupHook).Assembly))
            {
                typeRegistrar.AddTransient(typeof(IStartupHook), hook);
            }

            typeRegistrar.RegisterType<StartupHookRunner>();
        }
    }
}
