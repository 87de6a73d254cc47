/*
 * Shows and edits the identity-check settings of a view model through an enable check group, a
 * check-type combo box and a minimum-age combo box. Assigning DataSource fills both combo boxes
 * with enum entries, registers three bindings between view-model properties and the private
 * properties below, and then gives the model to the binder. The private properties translate
 * between the selected EnumValue items and enum values, falling back to a default when nothing
 * matches. ValidateVm asks the view model to check itself and shows any error at the minimum-age
 * combo box.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    [ToolboxItem(false)]
    public partial class PersonenbezogeneZustellvorgabenControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<PersonenbezogeneZustellvorgabenViewModel> _binder;

        public PersonenbezogeneZustellvorgabenControl()
        {
            InitializeComponent();

            // The binder is only created at runtime, so in the designer _binder stays null and
            // DataSource cannot be used.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<PersonenbezogeneZustellvorgabenViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        /// <summary>
        /// Validation is done by the view model; its result is attached to cbMinAge, not to the
        /// control that caused it.
        /// </summary>
        public override bool ValidateVm()
        {
            return SetError(cbMinAge, DataSource.ValidateIdentCheck());
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.Enabled, () => IdentCheckEnabled, cbIdentCheck);
            _binder.Bind(() => DataSource.Type, () => IdentCheckType, cbIdentCheckType);
            _binder.Bind(() => DataSource.MinAge, () => MinAge, cbMinAge);
        }

        private void InitializeComboBoxBindings()
        {
            cbIdentCheckType.DataSource = EnumReader.GetValues<PersonenbezogeneZustellvorgabenType>();
            cbMinAge.DataSource = EnumReader.GetValues<IdentCheckMinAge>();
        }

        private void SetMinAgeDataSource(PersonenbezogeneZustellvorgabenType identCheckType)
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PersonenbezogeneZustellvorgabenViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Reassigning the same instance returns early, so the combo lists and bindings are
                // not rebuilt.
                if (_binder.DataSource == value)
                {
                    return;
                }

                // The combo lists must be filled before binding, because the IdentCheckType and
                // MinAge setters search the combo DataSource lists for a matching entry.
                InitializeComboBoxBindings();
                InitializeBindings();
                
                _binder.DataSource = value;
            }
        }

        private PersonenbezogeneZustellvorgabenType IdentCheckType
        {
            get
            {
                // With no selection, or with an item that is not an EnumValue, the getter reports
                // Alterssichtpruefung instead of failing.
                if (cbIdentCheckType.SelectedValue != null && cbIdentCheckType.SelectedItem is EnumValue selectedEnumValue)
                {
                    return (PersonenbezogeneZustellvorgabenType)selectedEnumValue.Value;
                }

                return PersonenbezogeneZustellvorgabenType.Alterssichtpruefung;
            }
            set
            {
                // Entries are matched by EnumInstance; a value that is not in the list selects the
                // first entry instead.
                EnumValue entry = ((IEnumerable<EnumValue>)cbIdentCheckType.DataSource).FirstOrDefault(a => (PersonenbezogeneZustellvorgabenType)a.EnumInstance == value);

                if (entry != null)
                {
                    cbIdentCheckType.SelectedItem = entry;
                }
                else
                {
                    // set default value
                    cbIdentCheckType.SelectedIndex = 0;
                }

                SetMinAgeDataSource(value);
            }
        }

        private IdentCheckMinAge MinAge
        {
            get
            {
                if (cbMinAge.SelectedValue != null && cbMinAge.SelectedItem is EnumValue selectedEnumValue)
                {
                    return (IdentCheckMinAge)selectedEnumValue.Value;
                }

                // With no valid selection the getter reports A16.
                return IdentCheckMinAge.A16;
            }
            set
            {
                // As with the check type, an unknown value falls back to the first entry of the
                // list.
                EnumValue entry = ((IEnumerable<EnumValue>)cbMinAge.DataSource).FirstOrDefault(a => (IdentCheckMinAge)a.EnumInstance == value);

                if (entry != null)
                {
                    cbMinAge.SelectedItem = entry;
                }
                else
                {
                    // set default value
                    cbMinAge.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Maps to the checked state of the group box, which is bound to DataSource.Enabled.
        /// </summary>
        private bool IdentCheckEnabled
        {
            get => cbIdentCheck.Checked;
            set => cbIdentCheck.Checked = value;
        }

        /// <summary>
        /// Overwrites the texts set in the designer with resource strings; the constructor calls it
        /// after the controls exist.
        /// </summary>
        public void InitializeLocalizations()
        {
            cbIdentCheck.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_IdentCheckControl_cbIdentCheck_Text;
            lblIdentCheckType.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_IdentCheckControl_lblIdentCheckType_Text;
            lblMinAge.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_IdentCheckControl_lblMinAge_Text;
        }
    }
}
