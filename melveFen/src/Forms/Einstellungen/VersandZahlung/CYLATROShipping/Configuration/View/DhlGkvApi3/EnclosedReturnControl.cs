/*
 * A WinForms user control for editing an EnclosedReturnViewModel, made of a checkable group box
 * that turns the feature on, a reference text box and a combo box of return EKP entries. Assigning
 * DataSource sets up the combo box and property bindings, subscribes to the view model's
 * PropertyChanged and then calls LoadEkp. A change notification for AvailableReturnEkpList
 * replaces the combo box's item list. The two "..." buttons open a template editor for the
 * reference and the EKP management for the shipper account, then write the result back to the view
 * model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using talteNor;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    [ToolboxItem(false)]
    public partial class EnclosedReturnControl : ValidatableControlBase, ILocalizable
    {
        private readonly Binder.SimpleViewModelBinder<EnclosedReturnViewModel> _binder;

        /// <summary>
        /// Combo box items are keyed by Id, and a null item maps to 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<EkpViewModel, int>
            _returnEkpListBindingHelper = new(e => e?.Id ?? 0);

        #region UI-Control-Instances

        public EnclosedReturnControl()
        {
            InitializeComponent();
            // _binder is created only outside design mode, so in the designer it stays null.
            if (!DesignMode)
            {
                _binder = new Binder.SimpleViewModelBinder<EnclosedReturnViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        #endregion

        #region Methods

        public override bool ValidateVm()
        {
            // The view model's enclosed-return check is attached to tbReference through SetError,
            // and the outcome of SetError is returned.
            return SetError(tbReference, DataSource.ValidateEnclosedReturn());
        }

        private void InitializeBindings()
        {
            // Each call pairs a view model property with a control-side property and the control
            // that shows it.
            _binder.Bind(
                () => DataSource.Enabled, () => EnclosedReturnEnabled,
                cbEnclosedReturn);

            _binder.Bind(
                () => DataSource.Reference, () => EnclosedReturnReference, tbReference);

            _binder.Bind(
                () => DataSource.ReturnEkp, () => SelectedReturnEkp, cbReturnEkp);
        }

        #region ComboBox bindings

        private void InitializeComboBoxBindings()
        {
            _returnEkpListBindingHelper.Bind(cbReturnEkp, nameof(EkpViewModel.DisplayName));
        }

        #endregion

        private void btnReference_Click(object sender, EventArgs e)
        {
            var form = new Classes.Templates.TemplateEditor.TemplateEditorFormController();
            // The editor opens with the current reference text, and only an OK result writes
            // anything back.
            if (form.ShowDialog(tbReference.Text) == System.Windows.Forms.DialogResult.OK)
            {
                tbReference.Text = form.DataSource;
                // Pushes the edited text into DataSource.Reference right away.
                _binder.ManualSyncToObject(() => DataSource.Reference);
            }
        }

        private void btnInvoiceNumber_Click(object sender, EventArgs e)
        {
            // A shipper account key of 0 or less means no account is chosen, so a message is shown
            // instead of opening the EKP management.
            if (DataSource.kShipperAccount > 0)
            {
                // The selected Id is remembered (-1 if nothing is selected) so the same EKP can be
                // reselected after the reload. For example, if Id 7 was selected and the reloaded
                // list no longer has 7, FirstOrDefault yields null and the selection is cleared.
                var prevSelectedReturnEkpId = (SelectedReturnEkp?.Id).GetValueOrDefault(-1);
                DataSource.OpenEkpManagementCommand?.Invoke(DataSource.kShipperAccount);
                DataSource.LoadEkp();
                SelectedReturnEkp = DataSource.AvailableReturnEkpList.FirstOrDefault(ekp => ekp.Id == prevSelectedReturnEkpId);
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    CYLATROShippingResources
                        .ShippingConfiguration_DhlGkvApi3_ProductControl_SelectUserAccountToEditEkp_MessageBox_Message_Text,
                    false);
            }
        }

        #endregion

        private EkpViewModel? SelectedReturnEkp
        {
            get => cbReturnEkp.SelectedItem as EkpViewModel;
            set
            {
                // The match is looked up by Id in the helper's current list, so an equal entry
                // from another instance still selects the bound item. If no Id matches, the
                // selection becomes null.
                if (value != null)
                {
                    var selectedEkp = _returnEkpListBindingHelper.DataSource
                        .FirstOrDefault(ekp => ekp.Id == value.Id);
                    cbReturnEkp.SelectedItem = selectedEkp;
                    return;
                }

                cbReturnEkp.SelectedItem = null;
            }
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnclosedReturnEnabled
        {
            get => cbEnclosedReturn.Checked;
            set => cbEnclosedReturn.Checked = value;
        }

        public void UncheckedEnclosedReturn()
        {
            cbEnclosedReturn.Checked = false;
            // Clears both the box and the view model flag directly, so the two agree at once.
            DataSource.Enabled = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EnclosedReturnReference
        {
            get => tbReference.Text;
            set => tbReference.Text = value;
        }

        #endregion

        #region UI-Binding-Methods

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EnclosedReturnViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Assigning the same instance does nothing, which avoids a second PropertyChanged
                // subscription and a repeated LoadEkp.
                if (value == _binder.DataSource)
                {
                    return;
                }

                // Detaches from the previous view model so its list changes no longer reach this
                // control.
                if (_binder.DataSource != null)
                {
                    _binder.DataSource.PropertyChanged -= ViewModelOnPropertyChanged;
                }

                // The bindings are set up again for every new view model. LoadEkp runs only after
                // the handler is attached, so any AvailableReturnEkpList change it raises updates
                // the combo box.
                InitializeComboBoxBindings();
                InitializeBindings();
                _binder.DataSource = value;
                _binder.DataSource.PropertyChanged += ViewModelOnPropertyChanged;
                _binder.DataSource.LoadEkp();
            }
        }

        private void ViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender is not EnclosedReturnViewModel viewModel)
            {
                return;
            }

            // This handler ignores every property name other than AvailableReturnEkpList.
            if (e.PropertyName.Equals(nameof(viewModel.AvailableReturnEkpList)))
            {
                _returnEkpListBindingHelper.DataSource =
                    viewModel.AvailableReturnEkpList;
            }
        }

        #endregion

        #region Localizations

        /// <summary>
        /// Called from the constructor after InitializeComponent, so the resource strings replace
        /// the texts set by the designer.
        /// </summary>
        public void InitializeLocalizations()
        {
            #region UI-Control-Localizations

            lblReference.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_lblReference_Text;

            cbEnclosedReturn.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_cbEnclosedReturn_Text;

            btnReference.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_EnclosedReturnControl_btnReference_Text;

            lblRetoureEkp.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_ProductControl_lblRetoureEkp_Text;

            #endregion
        }

        #endregion
    }
}
