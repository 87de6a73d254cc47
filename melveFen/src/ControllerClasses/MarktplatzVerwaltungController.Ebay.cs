using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;

namespace melveFen.ControllerClasses;

/// <summary>
/// The eBay members the controller's parts call and no file of the first commit holds: sending listings again after
/// their errors were fixed, opening a listing or template, and the message for a sale without a listing.
/// </summary>
public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
{
    /// <summary>Running listings are sent to eBay again as a whole: queued with every change group.</summary>
    private void EbayLaufendeAngeboteErneutÜbertragen(IEnumerable<EbayAngebotViewmodelBase> angebote)
    {
        if (EbayNeuVersendenTools.Einreihen(angebote.Select(angebot => (IEbayAngebotBase)angebot.Business), EbayNeuVersendenTools.AlleGruppen) == System.Windows.Forms.DialogResult.OK)
        {
            RefreshView();
        }
    }

    /// <summary>Listings to be listed are sent again by the sync once their listing errors are cleared (<see cref="EbayNeuVersendenTools"/>).</summary>
    private void EbayEinzustellendeAngeboteErneutÜbertragen(IEnumerable<EbayAngebotViewmodelBase> angebote)
    {
        EbayNeuVersendenTools.EinzustellendeErneutUebertragen(angebote.Select(angebot => (IEbayAngebotBase)angebot.Business));
        RefreshView();
    }

    /// <summary>
    /// Opens the listing or template in the eBay item form, as the main program's entry point does.
    /// </summary>
    private System.Windows.Forms.DialogResult EbayAngebotOeffnen(int kItem, EbayHelper.Mode mode)
    {
        mode.bLoadEbayItemFromDb = kItem > 0;
        using (var form = new melveFen.Forms.Ebay.EbayItemForm.EbayItemForm(kItem, mode))
        {
            return form.ShowDialog(CppConnector.Instance.MainWindow);
        }
    }

    /// <summary>Opens the listing's template (its <c>ebay_item.kTemplate</c>) in the eBay item form.</summary>
    private void EbayVorlageOeffnen(int kTemplate)
    {
        var mode = EbayGeneralTools.GetMarktplatzDefaultEbayMode();
        mode.bAngeboteVorlagen = true;
        EbayAngebotOeffnen(kTemplate, mode);
    }

    /// <summary>Tells the user that the sale has no listing in the Wawi to relist.</summary>
    private void ShowMessageNoEbayListing()
    {
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Zu dieser Bestellung gibt es kein eBay-Angebot in der Wawi.", false);
    }
}
