/*
 * Builds the description tab of the article details. On initialization it creates an
 * ArtikelBeschreibungView, passes it to IntegrateControl, and creates an
 * ArtikelBeschreibungController from the article view model, the shared context and that view.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.ControllerClasses.ArtikelDetails.Beschreibungen;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung;
using melveFen.Models.MVCModels.ArtikelDetails.Context;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal class ArtikelBeschreibungDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelBeschreibungView>
{
    private ArtikelBeschreibungController _controller;

    public ArtikelBeschreibungDetailsTabPage(TabPage assignedTabPage, IArtikelVm artikelVm,
        ArtikelDetailsContext sharedContext) : base(ArtikeldetailsTabPage.Beschreibung, assignedTabPage, artikelVm,
        sharedContext)
    {
    }

    protected override void OnInitialize()
    {
        var artikelVm = ArtikelVm;
        var context = SharedContext;
        // The null check means the view and controller are created only once per instance, so a
        // later OnInitialize call keeps the existing ones.
        if (MainControl == null)
        {
            MainControl = new ArtikelBeschreibungView();
            IntegrateControl(MainControl);
            _controller = new ArtikelBeschreibungController(artikelVm, context, MainControl);
        }
    }
}
