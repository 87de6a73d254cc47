/*
 * Shows the Sonstiges tab of the article details by wrapping an ArtikelSonstigesViewNeu around the
 * view model of an injected content controller. The view is built once, and the controller is
 * initialized after the base class finishes its own async setup.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal class ArtikelSonstigesDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelSonstigesViewNeu>
{
    public ArtikelSonstigesDetailsTabPage(
        TabPage assignedTabPage,
        IArtikelDetailsContext sharedContext,
        IContentController artikelSonstigesController)
        : base(ArtikeldetailsTabPage.Sonstiges, assignedTabPage, sharedContext)
    {
        Controller = artikelSonstigesController;
    }

    public IContentController Controller { get; }

    protected override void OnInitialize()
    {
        // The null check makes repeated calls harmless: an existing view is kept and not bound to
        // the view model again.
        if (MainControl == null)
        {
            MainControl = new ArtikelSonstigesViewNeu();
            MainControl.ViewModel = Controller.ContentViewModel;
            IntegrateControl(MainControl);
        }
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // The synchronous Initialize runs before InitializeAsync; ConfigureAwait(false) is
        // harmless here because nothing after it needs the UI thread.
        Controller.Initialize();
        await Controller.InitializeAsync().ConfigureAwait(false);
    }

}
