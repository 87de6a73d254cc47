/*
 * Binds a warehouse-assignment view to an ILagerViewModel. Setting Datasource hands the model's
 * actions to the view, sets the buttons and moves the PropertyChanged subscription to the new
 * model. Every later property change re-evaluates the buttons from IsActive.
 */
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Controller
{
	using System.ComponentModel;
	using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
	using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views;

	public class LagerzuweisungController
	{
		private readonly LagerzuweisungView _lagerzuweisungView;

		private ILagerViewModel _datasource;

		public LagerzuweisungController(LagerzuweisungView lagerzuweisungView)
		{
			this._lagerzuweisungView = lagerzuweisungView;
		}

		public ILagerViewModel Datasource
		{
			get => this._datasource;
			set
			{
				// Assigning the same instance again returns early, so its handler is never
				// subscribed twice.
				if (ReferenceEquals(this._datasource, value))
				{
					return;
				}

				// A replaced view model has its PropertyChanged handler removed from this controller;
				// setting null throws on the next line.
				if (this._datasource != null)
				{
					this._datasource.PropertyChanged -= this.DatasourceOnPropertyChanged;
				}

				this._datasource = value;

				// The view's three actions are replaced by those of the new model.
				this._lagerzuweisungView.BestandsabgleichAction = this.Datasource.StartBestandsAbgleichAction;
				this._lagerzuweisungView.ZuweisenAction = this.Datasource.ZuweisenAction;
				this._lagerzuweisungView.ZuweisungAufhebenAction = this.Datasource.ZuweisungAufhebenAction;

				this.UpdateButtonVisibility();

				// The subscription comes after the first button update, so the view is already
				// right before any change event arrives.
				this._datasource.PropertyChanged += this.DatasourceOnPropertyChanged;
			}
		}

		private void DatasourceOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			this.UpdateButtonVisibility();
		}

		private void UpdateButtonVisibility()
		{
			// Exactly one of activate and deactivate is visible, and stock sync is enabled only
			// while active.
			this._lagerzuweisungView.BtnActivate.Visible = !this.Datasource.IsActive;
			this._lagerzuweisungView.BtnDeactivate.Visible = this.Datasource.IsActive;
			this._lagerzuweisungView.BtnBestandsabgleich.Enabled = this.Datasource.IsActive;
		}
	}
}
