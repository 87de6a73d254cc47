/*
 * Edits the basic-letter product of ParcelOne with three delivery-option checkboxes and a nested
 * ctrlEinschreiben control. Each checkbox is exposed as a bool property. When DataSource is set,
 * the binder pairs each property with the matching view-model member, and the same view model is
 * also passed to ctrlEinschreiben. Captions come from resource strings after designer
 * initialization.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using talteNor.Binding;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using talteNor;


namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    public partial class LetterBasicControl : ProductBaseControl<IParcelOneBasicLetterViewModel>
    {
        #region constructors and destructors

        public LetterBasicControl()
        {
            InitializeComponent();
            InitializeLocalizations();
        }
        #endregion

        #region localization
        /// <summary>
        /// Replaces the German captions written by the designer with resource strings. The
        /// constructor calls it after InitializeComponent so these texts take effect.
        /// </summary>
        public override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text              = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterBasicControl_gbDeliveryOptions_Text;
            cbxHubConfirmation.Text             = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterBasicControl_cbxHubConfirmation_Text;
            cbxCountryConfirmation.Text         = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterBasicControl_cbxCountryConfirmation_Text;
            cbxPackageElimination.Text          = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterBasicControl_cbxPackageElimination_Text;
        }
        #endregion
        /// <summary>
        /// Each Bind call links a view-model member, a property of this control and the checkbox
        /// that displays it.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.HubConfirmation, () => HubConfirmation, cbxHubConfirmation);
            _binder.Bind(() => DataSource.CountryConfirmation, () => CountryConfirmation, cbxCountryConfirmation);
            _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);
        }

        #region binding props
        public override IParcelOneBasicLetterViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The bindings are registered before the binder's DataSource is assigned. This
                // step runs on every set, not just the first one.
                InitializeBindings();
                _binder.DataSource = value;
                // ctrlEinschreiben gets the view model directly rather than through this control's
                // binder.
                ctrlEinschreiben.DataSource = value;
            }
        }

        /// <summary>
        /// Hidden stops the designer from writing this runtime value into InitializeComponent. The
        /// property reads and writes the checkbox's Checked state directly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PackageElimination 
        { 
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value; 
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CountryConfirmation 
        { 
            get => cbxCountryConfirmation.Checked; 
            set => cbxCountryConfirmation.Checked = value; 
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HubConfirmation 
        { 
            get => cbxHubConfirmation.Checked; 
            set => cbxHubConfirmation.Checked = value; 
        }
        #endregion
    }
}
