/*
 * Supplies the storage-cost rule rows for a list view and keeps a preview in the settings service
 * in step with them. GetData reloads every DTO from the service, drops those with Modus 1, and
 * wraps the rest as rows whose PropertyChanged events report back here. Adding, removing or
 * editing a row maps the whole current row list to DTOs, hands it to the service's UpdatePreview,
 * then invokes PreviewUpdatededAction. GetCount asks the service rather than counting the rows
 * held here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using melveFen.ControllerClasses.Browser;
using melveFen.Forms.TorveTo.Models;
using prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using lanvaFen.Linq;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    public class LagerkostenRegelnListDatasource : FulfillmentDatasource<LagerkostenRegelnItem,
        LagerkostenRegelnFilter>
    {
        #region private fields

        /// <summary>
        /// The rows currently shown. AddNewRegel and RemoveRegeln change it in place, and the next
        /// GetData replaces its contents with the service's list.
        /// </summary>
        private readonly BindingList<LagerkostenRegelnItem> _regelnItems;
        private readonly IDraderioFulfillerSettingsService _settingsService;
        /// <summary>
        /// The last DTO list read from the service; it is used only by the filter step in
        /// UpdateDatasource.
        /// </summary>
        private ObservableCollection<LagerkostenRegelnDto> _allLagerkostenRegelnItems;

        #endregion

        public LagerkostenRegelnListDatasource(IDraderioFulfillerSettingsService settingsService)
        {
            _settingsService = settingsService;
            // The filter comes from the service and is cast to this type; AddNewRegel reads the
            // selected lager and lieferant from it.
            Filter = (LagerkostenRegelnFilter)settingsService.Filter;
            _regelnItems = new BindingCollection<LagerkostenRegelnItem>();
        }

        public Action PreviewUpdatededAction { get; set; }

        public override void InitFilter()
        {
        }

        public override IEnumerable<LagerkostenRegelnItem> GetData()
        {
            UpdateDatasource();

            return _regelnItems;
        }

        public override int GetCount()
        {
            return _settingsService.LagerkostenRegelnItemCount();
        }

        /// <summary>
        /// A new row gets the filter's lager and lieferant and calculation value 4, but no RegelNr,
        /// so it shows number 0. The preview is updated and the view refreshed before the row is
        /// returned.
        /// </summary>
        public LagerkostenRegelnItem AddNewRegel()
        {
            // This row gets the same PropertyChanged handler as loaded rows, so editing it updates
            // the preview.
            var lagerkostenRegelnItem = new LagerkostenRegelnItem(new LagerkostenRegelnDto
                                                                  {
                                                                      WarenlagerKey = new WarenlagerKey(Filter.SelectedLager),
                                                                      LieferantKey = new LieferantKey(Filter.SelectedLieferant),
                                                                      LagerkostenBerechnung = 4
                                                                  }
                                                                  , _settingsService
                                                                  , SelectArtikelAction);
            lagerkostenRegelnItem.PropertyChanged += LagerkostenRegelnItemOnPropertyChanged;
            _regelnItems.Add(lagerkostenRegelnItem);
            
            UpdatePreview();
            
            Refresh();

            return lagerkostenRegelnItem;
        }

        /// <summary>
        /// Rows are removed by reference, and BindingList.Remove ignores any item not in the list;
        /// one preview update and one refresh follow the whole batch.
        /// </summary>
        public void RemoveRegeln(IList<LagerkostenRegelnItem> items)
        {
            foreach (var regelnItem in items)
            {
                _regelnItems.Remove(regelnItem);
            }

            UpdatePreview();

            Refresh();
        }

        private void UpdateDatasource()
        {
            _allLagerkostenRegelnItems = _settingsService.LagerkostenRegelnItems;

            // Clearing before AddRange keeps a reload from duplicating rows.
            _regelnItems.Clear();

            // DTOs with Modus 1 are left out; every other DTO becomes a row through the factory
            // below, which subscribes it for preview updates.
            _regelnItems.AddRange(_allLagerkostenRegelnItems.Where(a => a.Modus != 1).Select(LagerkostenRegelnItem));
        }

        private LagerkostenRegelnItem LagerkostenRegelnItem(LagerkostenRegelnDto item)
        {
            var lagerkostenRegelnItem = new LagerkostenRegelnItem(item, _settingsService, SelectArtikelAction);
            lagerkostenRegelnItem.PropertyChanged += LagerkostenRegelnItemOnPropertyChanged;

            return lagerkostenRegelnItem;
        }

        /// <summary>
        /// Opens an article browser. On OK with at least one article picked, the first one sets the
        /// row's number and key and the view refreshes; cancel or an empty selection leaves the row
        /// unchanged.
        /// </summary>
        private void SelectArtikelAction(LagerkostenRegelnItem lagerkostenRegelnItem)
        {
            var controller = new GenericObjectBrowserController(typeof(jallaZa), string.Empty, false);

            if (controller.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var artikel = controller.SelectedObjects.OfType<jallaZa>().FirstOrDefault();

                if (artikel != null)
                {
                    lagerkostenRegelnItem.Artikelnummer = artikel.cArtNr;
                    // ArtikelKey is set after Artikelnummer, so anything reacting to its change
                    // notifications already sees the new number.
                    lagerkostenRegelnItem.ArtikelKey = new ArtikelKey(artikel.kArtikel);

                    Refresh();
                }
            }
        }

        /// <summary>
        /// Any property change on any row, whatever the property, triggers a full preview update.
        /// </summary>
        private void LagerkostenRegelnItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            // Snapshot of the full row list, not just the changed row, so the service receives the
            // complete current set of rules.
            var items = _regelnItems.ToList();

            _settingsService.UpdatePreview(items.MapToLagerkostenRegelnDto().ToList());

            PreviewUpdatededAction?.Invoke();
        }
    }
}
