/*
 * Edits a view model's certified-letter settings through a checkbox and an insurance-type
 * drop-down. Assigning DataSource registers two bindings that each pair a view-model property with
 * a private control-side property, then fills the drop-down from the ParcelOneLetterInsuranceTypes
 * enum, and only then gives the view model to the binder, which also receives errorProvider1.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;
using lanvaFen.Reflection;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    public partial class ParcelOneCertifiedControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<IParcelOneCertifiedViewModel> _binder;

        public ParcelOneCertifiedControl()
        {
            InitializeComponent();
            // In design mode _binder stays null, so DataSource works only in a running control.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneCertifiedViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        /// <summary>
        /// Kept out of designer serialization and the property grid, so the designer neither stores
        /// nor shows it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public IParcelOneCertifiedViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The order matters: the drop-down's item list must exist before anything writes
                // SelectedLetterInsuranceType, because that setter searches
                // cmbInsuranceType.DataSource. Each assignment also replaces the list with a newly
                // read one.
                InitializeBindings();
                InitializeComboBoxBindings();
                _binder.DataSource = value;
            }
        }

        private bool Certified
        {
            get => cbxCertified.Checked; 
            set => cbxCertified.Checked = value;
        }

        private ParcelOneLetterInsuranceTypes SelectedLetterInsuranceType
        {
            get
            {
                // Having no selection, or having an item that is not an EnumValue, both yield
                // None.
                if (cmbInsuranceType.SelectedValue == null)
                {
                    return ParcelOneLetterInsuranceTypes.None;
                }

                if (cmbInsuranceType.SelectedItem is EnumValue insurenceType)
                {
                    return (ParcelOneLetterInsuranceTypes)insurenceType.Value;
                }

                return ParcelOneLetterInsuranceTypes.None;
            }
            set
            {
                // Matches on EnumInstance, while the getter reads Value. If no entry matches,
                // index 0 is selected, so the list needs at least one entry.
                var entry = ((IEnumerable<EnumValue>)cmbInsuranceType.DataSource).FirstOrDefault(a => (ParcelOneLetterInsuranceTypes)a.EnumInstance == value);

                if (entry != null)
                {
                    cmbInsuranceType.SelectedItem = entry;
                    return;
                }

                cmbInsuranceType.SelectedIndex = 0;
            }
        }

        public void InitializeLocalizations()
        {
            // Resource strings replace the designer's fixed texts. The constructor calls this
            // after InitializeComponent.
            cbxCertified.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_EinschreibenControl_cbEinschreiben_Text;
            lblInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_EinschreibenControl_lblInsurance_Text;
        }

        private void InitializeBindings()
        {
            // Each call links a view-model property to the control-side property that the binder
            // reads and writes, and names the control it belongs to.
            _binder.Bind(() => DataSource.Certified,
                () => Certified,
                cbxCertified);

            _binder.Bind(() => DataSource.LetterInsuranceType,
                () => SelectedLetterInsuranceType,
                cmbInsuranceType);
        }

        private void InitializeComboBoxBindings()
        {
            cmbInsuranceType.DataSource = EnumReader.GetValues<ParcelOneLetterInsuranceTypes>();
        }
    }
}
