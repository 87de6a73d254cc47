using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Kundenverwaltung.AppState;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository;
using CYLATRO.Wawi.Kundenverwaltung.Data;

namespace CYLATRO.Wawi.Kundenverwaltung;

/// <summary>
/// Registers the customer management's services with the container: one shared state for all windows, and the customer
/// gateway (the order that a return creates reads the customer's billing address through it).
/// </summary>
public class KundenverwaltungModule : ModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
        typeRegistrar.RegisterTypeInstance<IAppStateManager, AppStateManager>();
        typeRegistrar.RegisterTypeInstance<IKundeDataGateway, KundeDataGateway>();
    }
}
