/*
 * Shows the sales channels tab by hosting the content controller's view model in a
 * VerkaufskanaeleHostControl. The control is created and bound once in OnInitialize, and
 * OnInitializeAsync initializes the controller after the base setup.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Verkaufskanaele;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal sealed class ArtikelVerkaufskanaeleDetailsTabPage : ArtikelDetailsTabPageBase<VerkaufskanaeleHostControl>
{
    /// <summary>
    /// The base receives VerkaufkanaeleSeitenZusatzInfos as this page's identifier, spelled exactly
    /// as the enum member.
    /// </summary>
    public ArtikelVerkaufskanaeleDetailsTabPage(
        TabPage assignedTabPage,
        IArtikelDetailsContext sharedContext,
        IContentController verkaufskanaeleController)
        : base(ArtikeldetailsTabPage.VerkaufkanaeleSeitenZusatzInfos, assignedTabPage, sharedContext)
        => VerkaufskanaeleController = verkaufskanaeleController;

    #region Internal methods

    internal IContentController VerkaufskanaeleController { get; }

    protected override void OnInitialize()
    {
        if (MainControl == null)
        {
            MainControl = new VerkaufskanaeleHostControl();
            // The binding happens only on first creation, so it captures the ContentViewModel
            // present at that moment.
            MainControl.HostedControl = VerkaufskanaeleController.ContentViewModel;
            IntegrateControl(MainControl);
        }
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // Initialize runs before InitializeAsync; ConfigureAwait(false) affects nothing, since the
        // method ends with this call.
        VerkaufskanaeleController.Initialize();
        await VerkaufskanaeleController.InitializeAsync().ConfigureAwait(false);
    }

    #endregion
}
