/*
 * Configures a warehouse-overview screen. It creates the datasource, then registers three
 * combo-box filters and two buttons on the base class's filter and data-view controls. The filter
 * registrations read Datasource.Filter, so the datasource must exist before AddFilterControls
 * runs.
 */
using melveFen.Forms.TorveTo.Forms;
using melveFen.Forms.TorveTo.Models.Lager;
using prireTec.BusinessLayer.TorveTo.Lager;
using System;
using System.Linq.Expressions;

namespace melveFen.Forms.TorveTo.Contoller
{
	public class LagerUbersichtController : TorveToControllerBase<LagerUbersichtDatasource, LagerUebersichtItem, LagerUebersichtFilter>
	{
		#region Methods

		/// <summary>
		/// Each call assigns a new datasource instance, replacing any earlier one along with its
		/// filter state.
		/// </summary>
		protected override void InitDatasource()
		{
			this.Datasource = new LagerUbersichtDatasource();
		}

		protected override void AddFilterControls()
		{
			FilterControlBase<LagerUebersichtFilter> filterControl = this.FilterControl;
			string name = "$this.FulfillmentLieferanten$";
			string filterId = "$this.FulfillmentLieferanten$";
			ParameterExpression parameterExpression;
			// Builds the lambda x => x.FulfillmentLieferantenForBinding by hand from the
			// property's getter method. If no getter by that name exists, GetMethod returns null
			// and Expression.Property throws. The fourth argument passes the filter's current
			// value.
			filterControl.AddComboBoxFilter(name, filterId, Expression.Lambda<Func<LagerUebersichtFilter, object>>(Expression.Property(parameterExpression = Expression.Parameter(typeof(LagerUebersichtFilter), "x"), typeof(LagerUebersichtFilter).GetMethod("get_FulfillmentLieferantenForBinding")), new ParameterExpression[]
			{
				parameterExpression
			}), this.Datasource.Filter.FulfillmentLieferanten, false);
			filterControl = this.FilterControl;
			name = "$this.Jahre$";
			filterId = "$this.Jahre$";
			// This follows the same pattern for the year and month filters. In each registration,
			// the name and the filter id use the same key.
			filterControl.AddComboBoxFilter(name, filterId, Expression.Lambda<Func<LagerUebersichtFilter, object>>(Expression.Property(parameterExpression = Expression.Parameter(typeof(LagerUebersichtFilter), "x"), typeof(LagerUebersichtFilter).GetMethod("get_AlleJahreForBinding")), new ParameterExpression[]
			{
				parameterExpression
			}), this.Datasource.Filter.Jahre, false);
			filterControl = this.FilterControl;
			name = "$this.Monate$";
			filterId = "$this.Monate$";
			filterControl.AddComboBoxFilter(name, filterId, Expression.Lambda<Func<LagerUebersichtFilter, object>>(Expression.Property(parameterExpression = Expression.Parameter(typeof(LagerUebersichtFilter), "x"), typeof(LagerUebersichtFilter).GetMethod("get_AlleMonateForBinding")), new ParameterExpression[]
			{
				parameterExpression
			}), this.Datasource.Filter.Monate, false);
		}

		/// <summary>
		/// No detail control is added for this view.
		/// </summary>
		protected override void AddDetailControl()
		{
		}

		protected override void AddButtons()
		{
			// Only the second button gets a Run handler here.
			this.DataViewControl.AddButton("$this.BtnClearSelection$", "$this.im_undo_16$");
			this.DataViewControl.AddButton("$VersandLagerbestand$", "$move$").Run += delegate (object sender, EventArgs e)
			{
				// SelectedLieferant is read each time the button runs, not when the handler is
				// attached, so it reflects the current selection.
				this.ShowLieferant(this.Datasource.Filter.SelectedLieferant);
			};
		}

		#endregion Methods

		#region Constructors

		public LagerUbersichtController(FormBase fulfillmentNetworkLogForm) : base(fulfillmentNetworkLogForm, true)
		{
		}

		#endregion Constructors
	}
}
