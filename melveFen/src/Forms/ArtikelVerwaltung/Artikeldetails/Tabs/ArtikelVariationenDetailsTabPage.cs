/*
 * Shows the variations tab. Unlike the controller-injected tabs, it builds its own stack on first
 * initialization: it creates an ArtikelVariationenView, a main view model from the article view
 * model, the context's default language and a resource mapper from the dependency resolver, and
 * then an ArtikelVariationenController over the context's article aggregate. The page owns these
 * objects and disposes them in OnDispose, together with the article view model passed in.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails.Variationen;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Variationen;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Variationen;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Shared;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Variationen;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal sealed class ArtikelVariationenDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelVariationenView>
{
    /// <summary>
    /// The page keeps this service only so it can pass it into the main view model when the view is
    /// first built.
    /// </summary>
    private readonly IVariationsTypService _variationsTypService;

    internal ArtikelVariationenDetailsTabPage(TabPage assignedTabPage,
                                              IArtikelVm artikelVm,
                                              IArtikelDetailsContext sharedContext,
                                              IVariationsTypService variationsTypService)
        : base(ArtikeldetailsTabPage.Variationen, assignedTabPage, sharedContext)
    {
        ArtikelVm = artikelVm;
        _variationsTypService = variationsTypService;
    }

    /// <summary>
    /// The page disposes this instance in OnDispose, so callers must not use it after the page is
    /// disposed.
    /// </summary>
    public IArtikelVm ArtikelVm { get; }

    /// <summary>
    /// Gets the variationen controller for this tab page.
    /// Available after initialization.
    /// </summary>
    public ArtikelVariationenController VariationenController { get; private set; }

    /// <summary>
    /// Before OnInitialize has created the view, this does nothing, because of the null-conditional
    /// call.
    /// </summary>
    public void CommitPendingEdits() => MainControl?.CommitPendingEdits();

    protected override void OnInitialize()
    {
        if (MainControl == null)
        {
            MainControl = new ArtikelVariationenView();
            IntegrateControl(MainControl);

            // The view is integrated before the controller is created, so the controller receives
            // a view that is already placed on the page.
            var artikelDetailsContext = SharedContext;
            // The resolver supplies one mapper instance, and both the view model and the
            // controller use it.
            var resourceMapper        = this.GetDependencyResolver()
                                            .GetInstance<ITransitionResourceMapper>();
            var viewModel             = new ArtikelVariationenHauptViewModel(ArtikelVm,
                                                                             artikelDetailsContext.ArtikelSelectorData
                                                                                                  .StandardSprache,
                                                                             artikelDetailsContext,
                                                                             resourceMapper,
                                                                             _variationsTypService);
            // Uses the aggregate from the same shared context that supplies the view model's
            // default language, so both work on one article's state.
            VariationenController = new ArtikelVariationenController(artikelDetailsContext.ArtikelAggregate,
                                                                     MainControl,
                                                                     viewModel,
                                                                     resourceMapper);
        }
    }

    /// <summary>
    /// Disposal runs controller, then view, then article view model, and only then the base class;
    /// every step uses a null check because OnInitialize may never have run.
    /// </summary>
    protected override void OnDispose()
    {
        VariationenController?.Dispose();
        MainControl?.Dispose();
        ArtikelVm?.Dispose();
        base.OnDispose();
    }
}
