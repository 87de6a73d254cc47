/*
 * Shows the storage-cost overview per storage place from the settings service, filterable by place
 * text and place type. Deleting an exception removes the article from the selected rows, sends
 * them back as a preview update and reloads the list. OnPreviewUpdateded gives outside code a way
 * to reload the same list.
 */
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Controller
{
	using System.Collections.Generic;
	using System.Linq;
	using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
	using talteNor.Actions;
	using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models;
	using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views;
	using melveFen.Forms.TorveTo.Contoller;
	using prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen;
	using prireTec.classes.solsaTec.FulfillmentNetwork;
	using prireTec.classes.solsaTec.FulfillmentNetwork.HaendlerEinstellungen;

	public class LagerkostenUebersichtController : TorveToControllerBase<LagerkostenUebersichtListDatasource, LagerkostenUebersichtItem, LagerkostenRegelnFilter>
	{
		public LagerkostenUebersichtController(LagerkostenUebersichtListView fulfillmentNetworkLogForm)
			: base(fulfillmentNetworkLogForm, false)
		{
		}

		/// <summary>
		/// With as, a form of another type yields null, and SettingsService() then throws
		/// NullReferenceException.
		/// </summary>
		private LagerkostenUebersichtListView LagerkostenUebersichtListView => this.FulfillmentNetworkForm as LagerkostenUebersichtListView;

		public void OnPreviewUpdateded()
		{
			this.Datasource.Refresh();
		}

		protected override void InitDatasource()
		{
			this.Datasource = new LagerkostenUebersichtListDatasource(this.SettingsService());
		}

		protected override void AddFilterControls()
		{
			this.FilterControl.AddTextboxFilter("Platz", "PlatzFilter", t => t.Platz);
			// The combo box options come from the datasource's filter, so the datasource must be
			// set before this runs.
			this.FilterControl.AddComboBoxFilter(
				"Platztyp",
				"PlatztypFilter",
				t => t.PlatztypForBinding,
				this.Datasource.Filter.AllePlatztyps,
				true);
		}

		protected override void AddDetailControl()
		{
		}

		protected override void AddButtons()
		{
			// The button is enabled only when RemoveRegelCondition accepts the current selection.
			this.DataViewControl
				.AddButtonAndMenuItem("btnDeleteRegel", "&Ausnahme löschen", this.RemoveRegelCondition)
				.Run += this.RemoveRegel;
		}

		private IDraderioFulfillerSettingsService SettingsService()
		{
			return this.LagerkostenUebersichtListView.SettingsService;
		}

		private void RemoveRegel(object sender, ActionRunEventArgs<IList<LagerkostenUebersichtItem>> actionRunEventArgs)
		{
			// The selection is copied into a new list, which is both changed and mapped, so the
			// mapped rows are the ones just changed.
			var list = actionRunEventArgs.Element.ToList();
			foreach (var item in list)
			{
				// Each row is flagged MultiUpdate and loses its article key and number before it
				// is mapped into the preview update.
				item.MultiUpdate = true;
				item.ArtikelKey = null;
				item.Artikelnummer = null;
			}

			this.SettingsService().UpdatePreviewPlatz(LagerkostenMapper.MapToLagerkostenRegelnDto(list).ToList());
			// The refresh after the preview update makes the list show the changed rows.
			this.Datasource.Refresh();
		}

		private bool RemoveRegelCondition(IList<LagerkostenUebersichtItem> lagerkostenUebersichtItems)
		{
			// Every selected row must bill by storage prices; an empty non-null list also passes,
			// since All over no items is true.
			return lagerkostenUebersichtItems != null && lagerkostenUebersichtItems.All(a => a.AbrechnungLagerplatzModus == cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus.Einlagerungspreise);
		}
	}
}
