/*
 * Hosts the special prices view: the first initialization creates ArtikelSonderpreiseView, places
 * it in the assigned tab page and connects it, with the shared context, to an
 * ArtikelSonderpreiseController exposed as Controller.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails.Sonderpreise;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonderpreise;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal class ArtikelSonderpreiseDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelSonderpreiseView>
    {
        public ArtikelSonderpreiseDetailsTabPage(TabPage assignedTabPage, IArtikelDetailsContext sharedContext)
            : base(ArtikeldetailsTabPage.Sonderpreise, assignedTabPage, sharedContext)
        {
        }

        internal ArtikelSonderpreiseController? Controller { get; private set; }

        protected override void OnInitialize()
        {
            // The null check prevents a second view and controller; Controller remains null until
            // the tab is first initialized.
            if (MainControl == null)
            {
                MainControl = new ArtikelSonderpreiseView();
                IntegrateControl(MainControl);

                Controller = new ArtikelSonderpreiseController(SharedContext, MainControl);
            }
        }

        /// <summary>
        /// The controller is released first, then the base disposes the view and the page.
        /// </summary>
        protected override void OnDispose()
        {
            Controller?.Dispose();
            base.OnDispose();
        }
    }
}
