/*
 * Hosts the article image-maintenance view on an assigned tab page as the Bilder details tab.
 * Initialization creates the view once, integrates it into the tab and binds a controller to it
 * with the shared context; disposal releases that controller before base cleanup.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Controls;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal sealed class ArtikelBilderDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelbildpflegeView>
    {
        private ArtikelBilderController? _controller;

        public ArtikelBilderDetailsTabPage(TabPage assignedTabPage, IArtikelDetailsContext? sharedContext)
            : base(ArtikeldetailsTabPage.Bilder, assignedTabPage, sharedContext)
        {
        }

        protected override void OnInitialize()
        {
            var context = SharedContext;
            // Repeated initialization is a no-op, so view and controller are created once.
            if (MainControl is null)
            {
                MainControl = new ArtikelbildpflegeView();
                IntegrateControl(MainControl);
                _controller = new ArtikelBilderController(context!, MainControl);
            }
        }

        protected override void OnDispose()
        {
            // The controller is null when OnInitialize never created it.
            _controller?.Dispose();
            base.OnDispose();
        }
    }
}
