using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Authorization;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Preiskalkulationslogbuch;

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
        }
    }
}
