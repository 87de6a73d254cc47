/*
 * Shows the images tab by placing the content controller's view model into a BilderViewHost. The
 * host is built and bound once in OnInitialize, and the controller is initialized after the base
 * class's async setup.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal sealed class BilderTabPage : ArtikelDetailsTabPageBase<BilderViewHost>
{
    public BilderTabPage(TabPage assignedTabPage, IArtikelDetailsContext sharedContext, IContentController bilderController)
        : base(ArtikeldetailsTabPage.Bilder, assignedTabPage, sharedContext)
    {
        Controller = bilderController;
    }

    protected override void OnInitialize()
    {
        if (MainControl == null)
        {
            // The null guard stops a second initialization from replacing the host or binding it
            // again.
            MainControl = new BilderViewHost();
            MainControl.ViewModel = Controller.ContentViewModel;
            IntegrateControl(MainControl);
        }
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // Initialize runs before InitializeAsync, and both come after the base async
        // initialization.
        Controller.Initialize();
        await Controller.InitializeAsync().ConfigureAwait(false);
    }

    public IContentController Controller { get; }
}
