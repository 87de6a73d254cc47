/*
 * Declares an otherwise empty form on FormBase with a settings service set from outside and,
 * unlike the rules view, no view model; construction only creates a component container and sets
 * font-based scaling.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using melveFen.Forms.TorveTo.Forms;

#endregion

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    public class LagerkostenUebersichtListView : FormBase
    {
        private IContainer components;
        #region Services

        public IDraderioFulfillerSettingsService SettingsService { get; set; }

        #endregion

        #region constructors

        /// <inheritdoc />
        public LagerkostenUebersichtListView()
        {
            InitializeComponent();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The null check covers disposal that happens before InitializeComponent has assigned
            // the container.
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
