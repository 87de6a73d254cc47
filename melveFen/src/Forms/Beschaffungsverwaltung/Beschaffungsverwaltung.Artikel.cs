using System.Linq;
using melveFen.ControllerClasses.ArtikelDetails;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Beschaffungsverwaltung;

public partial class Beschaffungsverwaltung
{
    /// <summary>
    /// Opens the first selected line's article on the lead-time tab; does nothing when the
    /// selection is empty.
    /// </summary>
    public static void OpenArtikelAusPositionen(talteNor.cylatroListViewEx.cylatroListViewEx oListView)
    {
        if (oListView.SelectedCYLATROObjects.Any())
        {
            // A missing or non-positive kArtikel (default -1) means the line has no article, so a
            // message is shown instead.
            if (oListView.SelectedCYLATROObjects.First().GetInt32OrDefault("kArtikel", -1) > 0)
            {
                ArtikelDetailsController.Edit(oListView.SelectedCYLATROObjects.First().GetInt32OrDefault("kArtikel", -1), ArtikeldetailsTabPage.Vorlaufzeiten);
                // Refreshes the list after the article dialog closes, because lead times may have
                // changed there.
                oListView.refreshData();
                return;
            }

            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(Resources.EinkaufResources.Beschaffungsverwaltung_OpenArtikelAusPositionen_);
        }
    }
}
