/*
 * A user control for choosing how a cash-on-delivery amount is distributed, bound to a
 * PostAtShippingConfigurationViewModel. The constructor builds the layout, creates a binder only
 * outside design mode and applies localized texts. Setting DataSource fills the combo box with
 * enum values, registers the binding, and only then hands the view model to the binder.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt
{
    public partial class PostAtCodControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<PostAtShippingConfigurationViewModel> _binder;

        public PostAtCodControl()
        {
            InitializeComponent();

            // In design mode _binder stays null, so DataSource must not be read or set there.
            if (!DesignMode)
                _binder = new SimpleViewModelBinder<PostAtShippingConfigurationViewModel>(this, errorProvider1);

            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PostAtShippingConfigurationViewModel DataSource
        {
            get => _binder.DataSource;
            // The combo box items are filled first, so the item lookup in the
            // CodAmountDistributionType setter has a list to search before the binder gets the
            // view model.
            set
            {
                InitializeComboBoxBindings();
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Converts between the combo box selection and the enum value that the binder reads and
        /// writes.
        /// </summary>
        private CodAmountDistributionTypes CodAmountDistributionType
        {
            get
            {
                if (cbCodAmountDistributionType.SelectedValue != null)
                {
                    EnumValue selectedValue = (EnumValue)cbCodAmountDistributionType.SelectedItem;
                    if (selectedValue != null)
                        return (CodAmountDistributionTypes)selectedValue.Value;
                }

                // With no selection, EqualDistributed is returned.
                return CodAmountDistributionTypes.EqualDistributed;
            }
            set
            {
                // This needs the list from InitializeComboBoxBindings. If no item's EnumInstance
                // equals the value, the first entry is selected instead.
                EnumValue enumValue = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => (CodAmountDistributionTypes)a.EnumInstance == value);
                if (enumValue != null)
                    cbCodAmountDistributionType.SelectedItem = enumValue;
                else
                    cbCodAmountDistributionType.SelectedIndex = 0;
            }
        }

        public void InitializeLocalizations()
        {
            gbCod.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_gbCod_Text;
            lblCodAmountDistributionType.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_lblCodAmountDistributionType_Text;
        }

        private void InitializeComboBoxBindings()
        {
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>();
        }

        private void InitializeBindings()
        {
            // Pairs the view model's CodAmountDistributionType with the local property, using the
            // combo box as the edited control.
            _binder.Bind(() => DataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
        }
    }
}
