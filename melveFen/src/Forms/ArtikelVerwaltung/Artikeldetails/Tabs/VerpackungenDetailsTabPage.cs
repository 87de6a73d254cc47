/*
 * Shows the packaging tab by hosting the content controller's view model in a
 * VerpackungenHostControl. The control is created and bound once in OnInitialize, and the
 * controller is initialized in OnInitializeAsync after the base setup has finished.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Verpackungen;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal class VerpackungenDetailsTabPage : ArtikelDetailsTabPageBase<VerpackungenHostControl>
{
    #region Constructors

    public VerpackungenDetailsTabPage(
        TabPage tpVerpackungen,
        IArtikelDetailsContext artikelDetailsContext,
        IContentController verpackungenContentController)
        : base(ArtikeldetailsTabPage.Verpackungen, tpVerpackungen, artikelDetailsContext)
        => VerpackungenController = verpackungenContentController;

    #endregion

    #region Internal members

    /// <summary>
    /// The setter is public, but the host control takes the ContentViewModel only once, so a
    /// controller assigned after OnInitialize is not shown; however, OnInitializeAsync initializes
    /// whichever controller is set when it runs.
    /// </summary>
    public IContentController VerpackungenController { get; set; }

    #endregion

    #region Methods

    protected override void OnInitialize()
    {
        if (MainControl == null)
        {
            MainControl = new VerpackungenHostControl();
            MainControl.HostedControl = VerpackungenController.ContentViewModel;
            IntegrateControl(MainControl);
        }
    }

    /// <summary>
    /// The base async setup completes first, then the controller's synchronous Initialize runs,
    /// then its InitializeAsync.
    /// </summary>
    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        VerpackungenController.Initialize();
        await VerpackungenController.InitializeAsync().ConfigureAwait(false);
    }

    #endregion
}
