/*
 * Defines a menu command that opens the producers overview content area. The constructor registers
 * it under the facilities menu key with a localized title, adds a user-rights claim, and binds a
 * license and a feature flag. Separately, OnCanExecute lets the command run only while the PPS
 * main service reports itself activated. Executing asks the area service to open a content area
 * for ProducersOverviewViewModel, passing no navigation callbacks.
 */
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Pps.Core.Contracts;
using CYLATRO.Pps.Core.Contracts.Services;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu;
using CYLATRO.Wawi.Bereiche.Shared.Contracts.NavigationTarget;
using CYLATRO.Wawi.Mvvm.NavigationTarget;
using CYLATRO.Wawi.Produktion.Contracts.Services;
using CYLATRO.PPS.Facilities.Contracts.Commands;
using CYLATRO.PPS.Facilities.Core.Contracts;
using CYLATRO.PPS.Facilities.Properties;
using CYLATRO.PPS.Facilities.ViewModels;

namespace CYLATRO.PPS.Facilities.Commands;

internal class FacilitiesOverviewCommandModel: MenuItemCommandModelBase
{
	private readonly IProductionAreaUiService _areaService;
	private readonly IPpsMainService          _ppsMainService;

	/// <inheritdoc />
	public override IconData Icon { get; } = new(
		source: "pack://application:,,,/CYLATRO.PPS.Facilities;component/Resources/Pps_MainArea_ManufactorsNode.svg",
		type: IconData.IconType.Svg);
	
	/// <inheritdoc />
	public override string Tooltip => PpsFacilitiesResource.Pps_MainArea_ManufactorNode_Tooltip;

	/// <inheritdoc />
	public FacilitiesOverviewCommandModel(IProductionAreaUiService areaService, IPpsMainService ppsMainService)
		: base(FacilitiesMenu.FacilitiesNodeMenuKey, new LocalizedString(() => PpsFacilitiesResource.Pps_MainArea_ManufactorNode_Title))
	{
		areaService.ArgumentNotNull();
		ppsMainService.ArgumentNotNull();

		_areaService    = areaService;
		_ppsMainService = ppsMainService;

		// The claim, license and feature flag are handed to the base class, which holds them
		// alongside the activation check in OnCanExecute.
		AddClaim(BenutzerRecht.PPS_Anbieter_uebersicht);

		BindLicense(new PlanAndProduceLicenseKey());
		BindFeatureFlag(Features.FacilitiesFeatureFlag);
	}

	/// <inheritdoc />
	protected override bool OnCanExecute() => _ppsMainService.IsActivated;

	/// <inheritdoc />
	protected override async Task OnExecuteAsync(CancellationToken cancellationToken)
	{
		// ConfigureAwait(true) resumes on the captured context, so code after the await returns to
		// the calling thread's context.
		await _areaService.OpenContentAreaAsync<ProducersOverviewViewModel>(onNavigating: null, onNavigationCompleting: null, cancellationToken).ConfigureAwait(true);
	}
}
