/*
 * Shows the bill-of-materials configurator tab by placing the content controller's view model
 * inside a StuecklisteKonfiguratorHostControl. The host control is created and bound once in
 * OnInitialize, and the controller is initialized in OnInitializeAsync after the base class's
 * async setup.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.StuecklisteKonfiguratorNeu;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal sealed class ArtikelStuecklisteKonfiguratorDetailsTabPage : ArtikelDetailsTabPageBase<StuecklisteKonfiguratorHostControl>
{
    #region Constructors

    /// <summary>
    /// The base call ties this page to the StuecklistenKonfigurator entry, and the expression body
    /// only stores the injected controller.
    /// </summary>
    public ArtikelStuecklisteKonfiguratorDetailsTabPage(
        TabPage assignedTabPage,
        IArtikelDetailsContext sharedContext,
        IContentController stuecklistenStuecklistenController)
        : base(ArtikeldetailsTabPage.StuecklistenKonfigurator, assignedTabPage, sharedContext)
        => StuecklistenController = stuecklistenStuecklistenController;

    #endregion

    #region Internal methods

    protected override void OnInitialize()
    {
        if (MainControl == null)
        {
            MainControl = new StuecklisteKonfiguratorHostControl();
            // HostedControl takes the controller's ContentViewModel directly, so the host shows
            // whatever content object the controller exposes.
            MainControl.HostedControl = StuecklistenController.ContentViewModel;
            IntegrateControl(MainControl);
        }
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // Initialize must finish before InitializeAsync starts; the awaited call ends the method,
        // so leaving the UI context afterwards has no effect.
        StuecklistenController.Initialize();
        await StuecklistenController.InitializeAsync().ConfigureAwait(false);
    }

    #endregion

    #region Private members

    internal IContentController StuecklistenController { get; }

    #endregion
}
