using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.PPS.Facilities.Commands;
using CYLATRO.PPS.Facilities.Persistence;
using CYLATRO.PPS.Facilities.ViewModels;
using CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu;

namespace CYLATRO.PPS.Facilities;

/// <summary>
/// Adds the producers overview to the menu of the production area, with the overview and its producers' source.
/// </summary>
public class FacilitiesModule : ModuleBase
{
	public override void Configure(ITypeRegistrar typeRegistrar)
	{
		typeRegistrar.RegisterType<MenuItemCommandModelBase, FacilitiesOverviewCommandModel>();
		typeRegistrar.RegisterTypeInstance<IProducerlistRepository, ProducerlistRepository>();
		typeRegistrar.RegisterType<ProducersOverviewViewModel>();
	}
}
