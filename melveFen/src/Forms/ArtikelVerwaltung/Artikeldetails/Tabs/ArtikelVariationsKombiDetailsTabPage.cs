/*
 * Shows the variation combinations tab by hosting the content controller's view model in a
 * VariationsKombinationenHostControl. The host control is built once in OnInitialize, and the
 * controller is initialized in OnInitializeAsync after the base async setup.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.VariationsKombinationen;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal sealed class ArtikelVariationsKombiDetailsTabPage : ArtikelDetailsTabPageBase<VariationsKombinationenHostControl>
{
    public ArtikelVariationsKombiDetailsTabPage(
        TabPage assignedTabPage,
        IArtikelDetailsContext sharedContext,
        IContentController varkombisVarkombisController)
        : base(ArtikeldetailsTabPage.VariationsKombinationen, assignedTabPage, sharedContext)
        => VarkombisController = varkombisVarkombisController;

    protected override void OnInitialize()
    {
        if (MainControl == null)
        {
            MainControl                = new VariationsKombinationenHostControl();
            // The view model is bound only when the host control is created, so replacing the
            // controller's ContentViewModel later does not update the host.
            MainControl.HostedControl = VarkombisController.ContentViewModel;
            IntegrateControl(MainControl);
        }
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // Initialize runs before InitializeAsync; both run only after the base class's async
        // initialization has completed.
        VarkombisController.Initialize();
        await VarkombisController.InitializeAsync().ConfigureAwait(false);
    }

    internal IContentController VarkombisController { get; }
}
