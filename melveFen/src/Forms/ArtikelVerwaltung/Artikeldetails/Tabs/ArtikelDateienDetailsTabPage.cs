/*
 * Hosts the article files view: the first initialization creates ArtikelDateienView, docks it into
 * the assigned tab page and hands it, with the shared context, to an ArtikelDateienController that
 * is disposed together with the tab.
 */
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Dateien;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal class ArtikelDateienDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelDateienView>
    {
        public ArtikelDateienDetailsTabPage(TabPage assignedTabPage, IArtikelDetailsContext sharedContext)
            : base(ArtikeldetailsTabPage.Dateien, assignedTabPage, sharedContext)
        {
        }

        protected override void OnInitialize()
        {
            var context = SharedContext;

            // Guards against building a second view and controller if OnInitialize runs again.
            if (MainControl == null)
            {
                MainControl = new ArtikelDateienView();
                IntegrateControl(MainControl);

                _controller = new ControllerClasses.ArtikelDetails.ArtikelDateien.ArtikelDateienController(context, MainControl);
            }
        }

        /// <summary>
        /// The controller is released first, then the base disposes the view and the tab page.
        /// </summary>
        protected override void OnDispose()
        {
            _controller?.Dispose();
            base.OnDispose();
        }

        private ControllerClasses.ArtikelDetails.ArtikelDateien.ArtikelDateienController? _controller;
    }
}
