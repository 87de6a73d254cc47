/*
 * Connects the storage-cost rules list view to a datasource built on the view's settings service.
 * Add and delete buttons pass their work to that datasource, while Save and closing the form act
 * on the settings service. Whenever the view's warehouse view model raises PropertyChanged, the
 * controller copies the current supplier and warehouse into the settings service filter.
 */
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Controller
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
	using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
	using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models;
	using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views;
	using talteNor.Actions;
	using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
	using melveFen.Forms.TorveTo.Contoller;
	using prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen;

	public class LagerkostenRegelnController : TorveToControllerBase<LagerkostenRegelnListDatasource, LagerkostenRegelnItem, LagerkostenRegelnFilter>
	{
		public LagerkostenRegelnController(LagerkostenRegelnListView fulfillmentNetworkLogForm)
			: base(fulfillmentNetworkLogForm, false)
		{
			// Closing the form always ends the settings service's preview, whether or not Save was
			// called.
			fulfillmentNetworkLogForm.FormClosedAction += FormClosedAction;
			// The handler is on the view's own datasource, and any property name on the warehouse
			// view model triggers the filter resync.
			fulfillmentNetworkLogForm.Datasource.LagerViewModel.PropertyChanged += DatasourceOnPropertyChanged;
		}

		public Action PreviewUpdatededAction
		{
			get => Datasource.PreviewUpdatededAction;
			set => Datasource.PreviewUpdatededAction = value;
		}

		/// <summary>
		/// A direct cast, so a form of another type throws InvalidCastException here.
		/// </summary>
		public LagerkostenRegelnListView LagerkostenRegelnListView => (LagerkostenRegelnListView)FulfillmentNetworkForm;

		private IDraderioFulfillerSettingsService SettingsService => LagerkostenRegelnListView.SettingsService;

		private ILagerViewModel LagerViewModel => LagerkostenRegelnListView.Datasource.LagerViewModel;

		private ILieferantenEinstellungenViewModel MainViewModel => LagerkostenRegelnListView.Datasource;

		public void Save()
		{
			this.SettingsService.Save();
		}

		protected override void InitDatasource()
		{
			// The datasource gets the same settings service instance as the view, so Save and
			// EndPreview act on the data it edits.
			this.Datasource = new LagerkostenRegelnListDatasource(this.SettingsService);
		}

		protected override void AddFilterControls()
		{
		}

		protected override void AddDetailControl()
		{
		}

		protected override void AddButtons()
		{
			this.DataViewControl.AddButtonAndMenuItem("btnAddRegel", "Regel &hinzufügen", regeln => true).Run += this.AddRegel;
			// Add is always enabled; delete needs a non-null selection with at least one row.
			this.DataViewControl.AddButtonAndMenuItem("btnDeleteRegel", "Regel &löschen", regeln => regeln != null && regeln.Count > 0).Run += this.RemoveRegeln;
		}

		private void DatasourceOnPropertyChanged(object o, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			var mainViewModel = this.MainViewModel;
			FulfillmentLieferantKey lieferantKey;
			// The supplier filter is written only when a supplier exists and its key differs: with
			// supplier 5 already in the filter, selecting supplier 5 writes nothing.
			if (mainViewModel != null
				&& (lieferantKey = mainViewModel.Lieferant) != null
				&& SettingsService.Filter.SelectedLieferant != lieferantKey.kLieferant)
			{
				SettingsService.Filter.SelectedLieferant = mainViewModel.Lieferant.kLieferant;
			}

			var lagerViewModel = this.LagerViewModel;
			// A null warehouse selection leaves the previous warehouse filter in place.
			if (lagerViewModel != null
				&& lagerViewModel.SelectedLager != null
				&& SettingsService.Filter.SelectedLager != lagerViewModel.SelectedLager.Id)
			{
				SettingsService.Filter.SelectedLager = lagerViewModel.SelectedLager.Id;
			}
		}

		private void FormClosedAction()
		{
			this.SettingsService.EndPreview();
		}

		private void RemoveRegeln(object sender, ActionRunEventArgs<IList<LagerkostenRegelnItem>> actionRunEventArgs)
		{
			// The datasource receives exactly the rows selected when the button ran.
			this.Datasource.RemoveRegeln(actionRunEventArgs.Element);
		}

		private void AddRegel(object o, ActionRunEventArgs<IList<LagerkostenRegelnItem>> actionRunEventArgs)
		{
			this.Datasource.AddNewRegel();
		}
	}
}
