/*
 * A WinForms control that edits an identity check: a checkable group box switches it on, and two
 * drop-down lists pick the check type and the minimum age. Assigning a new view model to
 * DataSource fills both lists with enum values, registers three bindings between view-model
 * properties and the private control-backed properties, and then passes the model to the binder.
 * ValidateVm asks the view model to validate the check and shows any error next to the minimum-age
 * list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    [ToolboxItem(false)]
    public partial class PersonenbezogeneZustellvorgabenControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Created only outside design mode, so in the designer it stays null.
        /// </summary>
        private readonly SimpleViewModelBinder<PersonenbezogeneZustellvorgabenViewModel> _binder;

        public PersonenbezogeneZustellvorgabenControl()
        {
            InitializeComponent();

            if (DesignMode == false)
            {
                _binder = new SimpleViewModelBinder<PersonenbezogeneZustellvorgabenViewModel>(this, errorProvider1);
            }

            // Runs in both modes and replaces the designer's texts with the resource strings.
            InitializeLocalizations();
        }

        public override bool ValidateVm()
        {
            // The error from ValidateIdentCheck is attached to the minimum-age list, not to the
            // type list, and the result of SetError becomes the validation outcome.
            return SetError(cbMinAge, DataSource.ValidateIdentCheck());
        }

        private void InitializeBindings()
        {
            // Each binding pairs a view-model property with a private property that reads and
            // writes the control, plus the control itself.
            _binder.Bind<bool>(() => DataSource.Enabled, () => IdentCheckEnabled, cbIdentCheck);
            _binder.Bind(() => DataSource.Type, () => IdentCheckType, cbIdentCheckType);
            _binder.Bind(() => DataSource.MinAge, () => MinAge, cbMinAge);
        }

        private void InitializeComboBoxBindings()
        {
            // Both lists must be filled before the bindings and the model are set, because the
            // IdentCheckType and MinAge setters search the items of these data sources.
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
                // Assigning the same instance again does nothing; each new instance refills the
                // lists and registers the bindings again.
                if (_binder.DataSource != value)
                {
                    InitializeComboBoxBindings();
                    InitializeBindings();
                    _binder.DataSource = value;
                }
            }
        }

        private PersonenbezogeneZustellvorgabenType IdentCheckType
        {
            get
            {
                if (cbIdentCheckType.SelectedValue != null)
                {
                    // The getter reads EnumValue.Value, while the setter matches on EnumInstance.
                    var selected = (EnumValue)cbIdentCheckType.SelectedItem;

                    if (selected != null)
                    {
                        return (PersonenbezogeneZustellvorgabenType)selected.Value;
                    }
                }

                // Returned when nothing is selected, for example before the list has been filled.
                return PersonenbezogeneZustellvorgabenType.Alterssichtpruefung;
            }
            set
            {
                var selectedItem = ((IEnumerable<EnumValue>)cbIdentCheckType.DataSource).FirstOrDefault(a => (PersonenbezogeneZustellvorgabenType)a.EnumInstance == value);

                if (selectedItem != null)
                {
                    cbIdentCheckType.SelectedItem = selectedItem;
                }
                else
                {
                    // A value that has no matching list item selects the first entry instead.
                    cbIdentCheckType.SelectedIndex = 0;
                }

                SetMinAgeDataSource(value);
            }
        }

        private IdentCheckMinAge MinAge
        {
            get
            {
                if (cbMinAge.SelectedValue != null)
                {
                    var selected = (EnumValue)cbMinAge.SelectedItem;

                    if (selected != null)
                    {
                        return (IdentCheckMinAge)selected.Value;
                    }
                }

                // Returned when no age is selected.
                return IdentCheckMinAge.A16;
            }
            set
            {
                var selectedItem = ((IEnumerable<EnumValue>)cbMinAge.DataSource).FirstOrDefault(a => (IdentCheckMinAge)a.EnumInstance == value);

                if (selectedItem != null)
                {
                    cbMinAge.SelectedItem = selectedItem;
                }
                else
                {
                    cbMinAge.SelectedIndex = 0;
                }
            }
        }

        private bool IdentCheckEnabled
        {
            // The enabled flag is the checked state of the group box.
            get => cbIdentCheck.Checked;
            set => cbIdentCheck.Checked = value;
        }

        public void InitializeLocalizations()
        {
            cbIdentCheck.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_IdentCheckControl_cbIdentCheck_Text;
            lblIdentCheckType.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblIdentCheckType_Text;
            lblMinAge.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblMinAge_Text;
        }
    }
}
