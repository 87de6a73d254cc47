/*
 * Hosts the supplier assignment content supplied by an external IContentController: the first
 * synchronous initialization wraps the controller's ContentViewModel in a LieferantenHostControl
 * and places it in the tab page. Asynchronous initialization then runs the base step, followed by
 * the controller's synchronous setup and then its asynchronous setup.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Lieferantenzuordnung;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal class ArtikelLieferantenDetailsTabPageNeu : ArtikelDetailsTabPageBase<LieferantenHostControl>
    {
        public IContentController LieferantenController { get; }

        public ArtikelLieferantenDetailsTabPageNeu(TabPage tpLieferantenNeu, IArtikelDetailsContext artikelDetailsContext, IContentController lieferantenController)
            : base(ArtikeldetailsTabPage.Lieferanten, tpLieferantenNeu, artikelDetailsContext)
        {
            LieferantenController = lieferantenController;
        }

        protected override void OnInitialize()
        {
            if (MainControl == null)
            {
                // The hosted content is taken from the controller when the host is created, and
                // the base InitializeAsync runs this before OnInitializeAsync, so the host exists
                // before the controller is initialized.
                MainControl = new LieferantenHostControl
                {
                    HostedControl = LieferantenController.ContentViewModel
                };

                IntegrateControl(MainControl);
            }
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            // Vorher bereits Initialize aufrufen, da eventuell EventHandler
            // zugewiesen werden und das mit den Async Calls zu Problemen führt
            LieferantenController.Initialize();
            await LieferantenController.InitializeAsync().ConfigureAwait(false);
        }
    }
}
