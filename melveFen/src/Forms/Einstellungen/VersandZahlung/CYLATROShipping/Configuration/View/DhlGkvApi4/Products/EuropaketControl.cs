/*
 * Edits a product's delivery and shipping settings: a bulky-goods checkbox bound through the
 * inherited binder, plus insurance and export-document child controls that receive sub view models
 * of the same object. The first DataSource assignment wires the binding, and every assignment
 * hands the model to the binder and both children.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    [ToolboxItem(false)]
    public partial class EuropaketControl : ProductControlBase
    {
        /// <summary>
        /// Set after the first DataSource assignment, so InitializeBindings runs once per control
        /// instance.
        /// </summary>
        private bool _bindingsInitialized;

        public EuropaketControl()
        {
            InitializeComponent();
            InitializeLocalizations();
        }

        private void InitializeBindings()
        {
            _binder
                .Bind(() => DataSource.BulkFreight, () => BulkyGoods,
                      cbBulkyGoods);
        }

        /// <summary>
        /// The list is filled before All runs, so every entry's ValidateVm executes even after a
        /// false one; with its single entry the result equals the export-document check.
        /// </summary>
        public override bool ValidateVm()
            => new List<bool>
                {
                    ctrlExportDocuments.ValidateVm()
                }.All(a => a);

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are registered once, on the first assignment, before the binder receives
                // the view model.
                if (!_bindingsInitialized)
                {
                    InitializeBindings();
                    _bindingsInitialized = true;
                }
                _binder.DataSource = value;
                // value must not be null here, because both child assignments read members of it.
                ctrlInsurance.DataSource = value.InsuranceViewModel;
                ctrlExportDocuments.DataSource = value.ExportDocumentsViewModel;
            }
        }

        public override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EuropaketControl_gbDeliveryOptions_Text;
            cbBulkyGoods.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EuropaketControl_cbBulkyGoods_Text;
        }
        
        /// <summary>
        /// Holds no state of its own: it reads and writes the checkbox directly, giving the binder
        /// a bool property to pair with BulkFreight.
        /// </summary>
        private bool BulkyGoods { get => cbBulkyGoods.Checked; set => cbBulkyGoods.Checked = value; }
    }
}
