/*
 * Builds the supplier assignment tab of the article details. On the first initialization it
 * creates the view, integrates it, and creates a controller from the article's Model, the shared
 * context and that view. The controller is exposed through Controller and stays null until
 * OnInitialize has run.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.ControllerClasses.ArtikelDetails.Lieferantenzuordnung;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Lieferantenzuordnung;
using melveFen.Models.MVCModels.ArtikelDetails.Context;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;

internal class ArtikelLieferantenDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelLieferantenzuordnungView>
{
    private ArtikelLieferantenzuordnungController _controller;

    public ArtikelLieferantenDetailsTabPage(TabPage assignedTabPage, IArtikelVm artikelVm,
        ArtikelDetailsContext sharedContext) : base(ArtikeldetailsTabPage.Lieferant, assignedTabPage, artikelVm,
        sharedContext)
    {
    }

    public ArtikelLieferantenzuordnungController Controller => _controller;

    protected override void OnInitialize()
    {
        var artikelVm = ArtikelVm;
        var context = SharedContext;
        if (MainControl == null)
        {
            MainControl = new ArtikelLieferantenzuordnungView();
            IntegrateControl(MainControl);
            _controller = new ArtikelLieferantenzuordnungController(artikelVm.Model, context, MainControl);
            // Supplier changes are turned off when IsDRADERIOFremdArtikel or IsStuecklistenVater
            // is set on the model, and turned on otherwise. The choice is made only when the view
            // is first created, so a later flag change does not switch it.
            if (artikelVm.Model.IsDRADERIOFremdArtikel || artikelVm.Model.IsStuecklistenVater)
            {
                _controller.DeactivateLieferantChanges();
            }
            else
            {
                _controller.ActivateLieferantChanges();
            }
        }
    }
}
