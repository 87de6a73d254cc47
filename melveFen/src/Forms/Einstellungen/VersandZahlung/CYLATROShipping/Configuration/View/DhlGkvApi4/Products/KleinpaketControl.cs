/*
 * Shows two delivery-option checkboxes for a product view model and pairs each with a view-model
 * flag through the inherited binder. The first DataSource assignment registers both bindings, and
 * every assignment then passes the model to the binder, which the getter reads back. Captions are
 * set from the resource file right after the designer layout is built, overriding the designer
 * texts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    public partial class KleinpaketControl : ProductControlBase
    {
        public KleinpaketControl()
        {
            InitializeComponent();
            InitializeLocalizations();
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, so the controls it writes to
        /// already exist.
        /// </summary>
        public override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_WarenpostNationalControl_gbDeliveryOptions_Text;
            cbParcelOutletRouting.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_WarenpostNationalControl_cbParcelOutletRouting_Text;
            cbGoGreen.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbGoGreen_Text;
        }
        
        private bool _bindingsInitialized;

        /// <summary>
        /// Each Bind call pairs a view-model flag with the matching private checkbox property below
        /// and the checkbox itself.
        /// </summary>
        private void InitializeBindings()
        {
            _binder
                .Bind(() => DataSource.ParcelOutletRouting, () => ParcelOutletRouting, cbParcelOutletRouting);
            _binder
                .Bind(() => DataSource.GoGreen, () => GoGreen, cbGoGreen);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are added once, on the first assignment, before the view model is set.
                // Later assignments reuse the existing checkbox bindings.
                if (!_bindingsInitialized)
                {
                    InitializeBindings();
                    _bindingsInitialized = true;
                }
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Both properties hold no state of their own; they read and write the Checked value of
        /// their checkbox.
        /// </summary>
        private bool ParcelOutletRouting { get => cbParcelOutletRouting.Checked; set => cbParcelOutletRouting.Checked = value; }
        private bool GoGreen { get => cbGoGreen.Checked; set => cbGoGreen.Checked = value; }
        
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true; base.Dispose runs either
            // way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
