/*
 * A WinForms user control that edits an Internetmarke shipping configuration view model. The
 * constructor builds the designer controls, links the service-type tree to a typed wrapper and
 * node source, binds view-model properties to private properties backed by the checkboxes and tree
 * selection, then loads localized texts and tooltips. Setting DataSource hands the view model to
 * the binder and passes its base account to the account selector. ValidateVm combines the
 * tree-selection check with the account selector's own validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using talteNor.Binding;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke;
using talteNor;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Internetmarke
{
    public partial class InternetmarkeShippingControl : ShippingConfigurationControlBase, ILocalizable
    {
        #region Fields

        /// <summary>
        /// Carries values between the view model set through DataSource and the wrapper properties
        /// listed in InitializeBindings, and reports errors through errorProvider1.
        /// </summary>
        private readonly SimpleObjectBinder<InternetmarkeShippingConfigurationViewModel> _binder;

        /// <summary>
        /// Gives typed access to the selected InternetmarkeTreeNode of tvServiceTypes, which
        /// SelectedLabelType, ValidateVm and RefreshSelectedText read.
        /// </summary>
        private readonly TypedDataTreeView<InternetmarkeTreeNode> _typedDataTreeView;
        /// <summary>
        /// The nodes shown in the tree, searched by the SelectedLabelType setter to turn a label
        /// type back into a node.
        /// </summary>
        private readonly InternetmarkeTreeNodeDataSource _nodes = new();

        private readonly ComboBoxBindingHelper<EnumValue, InternetmarkeVisualCheckOfAgeTypes>
            _visualCheckOfAgeTypeBinder =
                new(
                    item => item is not null ? (InternetmarkeVisualCheckOfAgeTypes)item.Value : InternetmarkeVisualCheckOfAgeTypes.A16);
        
        /// <summary>
        /// Filled by InitializeLocalizations; stays empty until then.
        /// </summary>
        private string CbDropshipping_ToolTip_TextTemplate = string.Empty;

        private string SelectService_Error_NoServiceSelected_Message = string.Empty;
        #endregion

        #region Constructor

        public InternetmarkeShippingControl()
        {
            InitializeComponent();

            if (DesignMode is false)
            {
                // The binder and tree wrapper are created only at run time; in the designer they
                // stay unset.
                _binder = new SimpleObjectBinder<InternetmarkeShippingConfigurationViewModel>(this, errorProvider1);
                _typedDataTreeView = new TypedDataTreeView<InternetmarkeTreeNode>(tvServiceTypes);
                tvServiceTypes.DataSource = _nodes;
                // Expands every node once the data source is attached, so all service types are
                // visible without manual expanding.
                tvServiceTypes.ExpandAll();
            }

            // Bindings come before localization, and localization must come before the tooltip
            // below, because the tooltip template is only loaded there.
            InitializeBindings();
            InitializeLocalizations();
            // Environment.NewLine is the only format argument, so each {0} in the template becomes
            // a line break.
            ttDropShipping.SetToolTip(cbDropShipping, string.Format(CbDropshipping_ToolTip_TextTemplate, Environment.NewLine));
            SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);
        }

        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase? DataSource
        {
            get => InternetmarkeDataSource;
            set
            {
                // A view model of any other type raises InvalidCastException naming that type.
                if (value as InternetmarkeShippingConfigurationViewModel is not { } castedViewModel)
                {
                    throw new InvalidCastException(
                        $"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => InternetmarkeDataSource)}' konvertiert werden");
                }

                InternetmarkeDataSource = castedViewModel;
                // The account selector works on the base account of the same view model, not on
                // the Internetmarke view model itself.
                selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
                // Keeps the read-only text box in step with the tree selection from now on.
                tvServiceTypes.SelectionChanged += RefreshSelectedText;
            }
        }

        private bool PrintErrorLabel
        {
            get => cbPrintErrorLabel.Checked;
            set => cbPrintErrorLabel.Checked = value;
        }


        #endregion

        #region ViewModel

        /// <summary>
        /// Returns whatever the binder currently holds; before DataSource is set this can be null
        /// despite the null-forgiving operator.
        /// </summary>
        private InternetmarkeShippingConfigurationViewModel? InternetmarkeDataSource
        {
            get => _binder.DataSource!;
            set => _binder.DataSource = value!;
        }



        private bool DropShipping
        {
            get => cbDropShipping.Checked;
            set => cbDropShipping.Checked = value;
        }

        /// <summary>
        /// Maps the tree selection to a label type: no selection gives
        /// InternetmarkeLabelTypes.None. The setter selects the first node whose label type
        /// matches, or the default node value when none matches.
        /// </summary>
        private InternetmarkeLabelTypes SelectedLabelType
        {
            get
            {
                if (_typedDataTreeView.SelectedItem is { } selectedTreeNode)
                {
                    return selectedTreeNode.InternetmarkeLabelType;
                }

                return InternetmarkeLabelTypes.None;
            }
            set => _typedDataTreeView.SelectedItem = _nodes.FirstOrDefault(node => node.InternetmarkeLabelType == value);
        }

        private bool IsEnabledForReturn
        {
            get => cbReturnServiceEnabled.Checked;
            set => cbReturnServiceEnabled.Checked = value;
        }

        private bool EinschreibenNormal
        {
            get => cbEinschreibenNormal.Checked;
            set => cbEinschreibenNormal.Checked = value;
        }

        private bool EinschreibenEinwurf
        {
            get => cbEinschreibenEinwurf.Checked;
            set => cbEinschreibenEinwurf.Checked = value;
        }

        private bool EinschreibenRueckschein
        {
            get => cbEinschreibenRueckschein.Checked;
            set => cbEinschreibenRueckschein.Checked = value;
        }

        #endregion

        #region ILocalizable

        /// <summary>
        /// Overwrites the designer's texts with resource strings and loads the two message
        /// templates used elsewhere.
        /// </summary>
        public void InitializeLocalizations()
        {
            SelectService_Error_NoServiceSelected_Message = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_SelectService_Error_NoServiceSelected_Message;
            CbDropshipping_ToolTip_TextTemplate = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_cbDropshipping_ToolTip_TextTemplate;
            cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_cbDropShipping_Text;
            gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_gbUserAccount_Text;
            gbSonstiges.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_gbSonstiges_Text;
            cbReturnServiceEnabled.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_cbReturnServiceEnabled_Text;
            lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_lblPrintErrorLabel_Text;
            lblDropshipping.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_lblDropShipping_Text;
            lblRetoure.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_lblRetoure_Text;
            gbServiceType.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_gbServiceType_Text;
            tvServiceTypes.EmptyListMessage = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_tvServiceTypes_EmptyListMessage;
            cbEinschreibenNormal.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenNormal_Text;
            cbEinschreibenEinwurf.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenEinwurf_Text;
            cbEinschreibenRueckschein.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingControl_cbEinschreibenRueckschein_Text;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Collects every result instead of returning early, so the account selector is validated
        /// and can show its own errors even when no service is selected.
        /// </summary>
        public override bool ValidateVm()
        {
            List<bool> validationResults = [];

            if (_typedDataTreeView.SelectedItem is null || _typedDataTreeView.SelectedItem.InternetmarkeLabelType == InternetmarkeLabelTypes.None)
            {
                // The error is attached to the text box above the tree, since that is where the
                // selected service is shown.
                SetErrorInsideControl(tbSelectedServiceType, SelectService_Error_NoServiceSelected_Message);
                validationResults.Add(false);
            }

            validationResults.Add(selectCylatroShippingUserAccountControl.ValidateVm());

            // For example, no service selected and a valid account give [false, true], so the
            // result is false.
            return validationResults.All(a => a);
        }

        /// <summary>
        /// Shows the selected node's display name, or empty text when nothing or only the None type
        /// is selected, matching the rule ValidateVm checks.
        /// </summary>
        private void RefreshSelectedText(object? sender, EventArgs e)
        {
            tbSelectedServiceType.Text = _typedDataTreeView.SelectedItem is null || _typedDataTreeView.SelectedItem.InternetmarkeLabelType == InternetmarkeLabelTypes.None
                ? string.Empty
                : _typedDataTreeView.SelectedItem.DisplayName;
        }
        #endregion

        #region Bindings
        /// <summary>
        /// Each call pairs a view-model property with the wrapper property of the same meaning; the
        /// third argument is the control that binding belongs to.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => InternetmarkeDataSource.InternetmarkeLabelType, () => SelectedLabelType, tvServiceTypes);
            _binder.Bind(() => InternetmarkeDataSource.DropShipping, () => DropShipping, cbDropShipping);
            _binder.Bind(() => InternetmarkeDataSource.IsEnabledForReturn, () => IsEnabledForReturn, cbReturnServiceEnabled);
            _binder.Bind(() => InternetmarkeDataSource.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
            _binder.Bind(() => InternetmarkeDataSource.EinschreibenNormal, () => EinschreibenNormal, cbEinschreibenNormal);
            _binder.Bind(() => InternetmarkeDataSource.EinschreibenEinwurf, () => EinschreibenEinwurf, cbEinschreibenEinwurf);
            _binder.Bind(() => InternetmarkeDataSource.EinschreibenRueckschein, () => EinschreibenRueckschein, cbEinschreibenRueckschein);
        }
        #endregion



        #region Events

        /// <summary>
        /// Forwards subscriptions straight to the account selector, so its own event reaches the
        /// caller without this control raising anything.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
            remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
        }
        #endregion
    }
}
