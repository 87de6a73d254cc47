using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Kundenverwaltung.AppState;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;

namespace CYLATRO.Wawi.Kundenverwaltung;

/// <summary>
/// Registers the customer management's services with the container: one shared state for all windows.
/// </summary>
public class KundenverwaltungModule : ModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
        typeRegistrar.RegisterTypeInstance<IAppStateManager, AppStateManager>();
    }
}
