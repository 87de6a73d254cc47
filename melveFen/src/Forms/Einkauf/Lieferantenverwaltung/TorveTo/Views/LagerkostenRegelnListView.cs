/*
 * Declares an otherwise empty form on FormBase whose settings service and view model are set from
 * outside; the constructor only builds a component container and sets font-based scaling.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using melveFen.Forms.TorveTo.Forms;

#endregion

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    public class LagerkostenRegelnListView : FormBase
    {
        private IContainer components;
        #region Services

        public IDraderioFulfillerSettingsService SettingsService { get; set; }

        #endregion

        #region props

        public ILieferantenEinstellungenViewModel Datasource { get; set; }

        #endregion
        
        #region constructors

        /// <inheritdoc />
        public LagerkostenRegelnListView()
        {
            InitializeComponent();
        }

        #endregion
        
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, not from the finalizer path,
            // and only if InitializeComponent created the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components   = new Container();
            AutoScaleMode= AutoScaleMode.Font;
        }
    }
}
