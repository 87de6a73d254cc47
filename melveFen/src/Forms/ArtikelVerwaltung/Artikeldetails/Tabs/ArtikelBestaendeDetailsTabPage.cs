/*
 * Builds the stock overview tab of the article details. On first synchronous initialization it
 * creates an ArtikelBestandsuebersichtView, places it in the assigned tab page and binds it to an
 * ArtikelBestandsuebersichtController along with the shared context and the stock service.
 * Asynchronous initialization first drives the general, bill-of-materials and miscellaneous tabs
 * through their own InitializeAsync, only when Login.IsLoggedIn is true, and then runs the base
 * step. The controller lives as long as this tab and is disposed before the base disposes the view
 * and the tab page.
 */
using System.Windows.Forms;
using System.Threading.Tasks;
using melveFen.ControllerClasses.ArtikelDetails.Bestandsuebersicht;
using melveFen.ControllerClasses.ArtikelDetails.Shared;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bestandsuebersicht;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelBestand;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal class ArtikelBestaendeDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelBestandsuebersichtView>
    {
        /// <summary>
        /// The three sibling tabs are held only so OnInitializeAsync can initialize them, so they
        /// must already be constructed when this tab is created.
        /// </summary>
        public ArtikelBestaendeDetailsTabPage(TabPage assignedTabPage,
            IArtikelDetailsContext sharedContext,
            ArtikelAllgemeinDetailsTabPage allgemeinTabPage,
            ArtikelStuecklisteKonfiguratorDetailsTabPage stuecklisteDetailsTabPage,
            ArtikelSonstigesDetailsTabPage sonstigesDetailsTabPage,
            IArtikelLagerbestandService lagerbestandService)
            : base(ArtikeldetailsTabPage.Bestaende, assignedTabPage, sharedContext)
        {
            _allgemeinTabPage = allgemeinTabPage;
            _stuecklisteDetailsTabPage = stuecklisteDetailsTabPage;
            _sonstigesDetailsTabPage = sonstigesDetailsTabPage;
            _lagerbestandService = lagerbestandService;
        }

        protected override void OnInitialize()
        {
            var context = SharedContext;

            // The null check keeps a repeated call from creating a second view and controller, on
            // top of the base class running OnInitialize at most once.
            if (MainControl == null)
            {
                MainControl = new ArtikelBestandsuebersichtView();

                IntegrateControl(MainControl);

                _controller = new ArtikelBestandsuebersichtController(context, MainControl, _lagerbestandService);
            }

            base.OnInitialize();
        }

        protected override async Task OnInitializeAsync()
        {
            if (Login.IsLoggedIn)
            {
                // Die folgenden Tabs müssen vorher erst initialisiert werden, um Lagerbestandsupdates im FulfillmentNetzwerk durchzuführen
                await _allgemeinTabPage.InitializeAsync();
                // Each call returns at once if that tab's InitializeAsync has already been
                // started, so the order Allgemein, Stueckliste, Sonstiges applies only to tabs not
                // yet initialized.
                await _stuecklisteDetailsTabPage.InitializeAsync();
                await _sonstigesDetailsTabPage.InitializeAsync();
            }

            await base.OnInitializeAsync();
        }

        protected override void OnDispose()
        {
            _controller?.Dispose();
            base.OnDispose();
        }

        private ArtikelBestandsuebersichtController? _controller;
        private readonly ArtikelAllgemeinDetailsTabPage _allgemeinTabPage;
        private readonly ArtikelSonstigesDetailsTabPage _sonstigesDetailsTabPage;
        private readonly ArtikelStuecklisteKonfiguratorDetailsTabPage _stuecklisteDetailsTabPage;
        private readonly IArtikelLagerbestandService _lagerbestandService;
    }
}
