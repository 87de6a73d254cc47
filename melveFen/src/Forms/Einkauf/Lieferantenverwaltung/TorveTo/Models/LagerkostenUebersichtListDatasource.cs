/*
 * Loads the storage cost overview from the settings service and wraps each DTO as a row that
 * reports its changes back here. GetData and GetCount each call GetLagerkostenUebersicht on their
 * own, so rows and count come from separate calls. A row whose ArtikelKey changes while
 * MultiUpdate is false is mapped back to a single DTO and sent to UpdatePreviewPlatz, and then the
 * view refreshes. All other property changes are ignored. The article picker sets the number
 * before the key, so the mapped DTO already carries the new number.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using melveFen.ControllerClasses.Browser;
using melveFen.Forms.TorveTo.Models;
using prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    /// <summary>
    /// Source for the storage cost overview (in no file; written from its controller): the bins of the warehouse shown, each
    /// with the rule that the settings' preview gives it. A bin given another billing article goes into the preview as its
    /// own price at once.
    /// </summary>
    public class LagerkostenUebersichtListDatasource : FulfillmentDatasource<LagerkostenUebersichtItem, LagerkostenRegelnFilter>
    {
        private readonly IDraderioFulfillerSettingsService _settingsService;

        public LagerkostenUebersichtListDatasource(IDraderioFulfillerSettingsService settingsService)
        {
            _settingsService = settingsService;
            Filter = settingsService.Filter;
        }

        public override void InitFilter()
        {
        }

        public override IEnumerable<LagerkostenUebersichtItem> GetData()
        {
            // Each fetch builds new row objects, and each new row gets its own subscription.
            return _settingsService.GetLagerkostenUebersicht().Select(Item).ToList();
        }

        public override int GetCount()
        {
            return _settingsService.GetLagerkostenUebersicht().Count;
        }

        private LagerkostenUebersichtItem Item(CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen.LagerkostenRegelnDto platz)
        {
            var item = new LagerkostenUebersichtItem(platz, SelectArtikelAction);
            item.PropertyChanged += ItemOnPropertyChanged;
            return item;
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var item = (LagerkostenUebersichtItem)sender;
            // Picking an article raises ArtikelKey and then Abrechnungsposition. Only the first
            // passes this check, so the preview is updated once per pick.
            if (item.MultiUpdate || propertyChangedEventArgs.PropertyName != nameof(LagerkostenUebersichtItem.ArtikelKey))
            {
                return;
            }

            _settingsService.UpdatePreviewPlatz(new List<CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen.LagerkostenRegelnDto> { item.MapToLagerkostenRegelnDto() });
            Refresh();
        }

        private void SelectArtikelAction(LagerkostenUebersichtItem item)
        {
            var controller = new GenericObjectBrowserController(typeof(jallaZa), string.Empty, false);
            if (controller.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var artikel = controller.SelectedObjects.OfType<jallaZa>().FirstOrDefault();
                // An OK with no article selected leaves the row unchanged.
                if (artikel != null)
                {
                    item.Artikelnummer = artikel.cArtNr;
                    item.ArtikelKey = new ArtikelKey(artikel.kArtikel);
                }
            }
        }
    }
}
