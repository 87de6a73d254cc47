/*
 * Hosts the article custom fields view: the first initialization creates ArtikelEigeneFelderView,
 * places it in the assigned tab page and binds a controller set up for the Freifelder attribute
 * output path, which loads its data from the shared context. The controller is exposed through
 * Controller and disposed before the base releases the view and the page.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails.Events;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Freifelder;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    /// <inheritdoc />
    internal class ArtikelEigeneFelderDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelEigeneFelderView>
    {
        public ArtikelEigeneFelderDetailsTabPage(TabPage assignedTabPage, IArtikelDetailsContext sharedContext)
            : base(ArtikeldetailsTabPage.EigeneFelder, assignedTabPage, sharedContext)
        {
        }

        public ArtikelEigeneFelderController? Controller { get; private set; }

        protected override void OnInitialize()
        {
            var context = SharedContext;

            if (MainControl == null)
            {
                MainControl = new ArtikelEigeneFelderView();
                IntegrateControl(MainControl);

                var artikelEigeneFelderController = new ArtikelEigeneFelderController(MainControl, cylatroAttributBase.AttributAusgabeweg.Freifelder);
                // Controller is assigned only after LoadFrom returns, so it stays null while
                // loading or if loading throws.
                artikelEigeneFelderController.LoadFrom(context);

                Controller = artikelEigeneFelderController;
            }
        }

        protected override void OnDispose()
        {
            Controller?.Dispose();
            base.OnDispose();
        }
    }
}
