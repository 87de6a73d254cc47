/*
 * Edits an Internetmarke V2 shipping configuration by attaching the view model passed to
 * DataSource to a SimpleObjectBinder. The binder links the model's label type, drop-shipping,
 * return, error-label and Einschreiben flags to the tree view and check boxes through the private
 * wrapper properties. The tree view lists the nodes in _nodes. Its selection feeds the bound label
 * type and, via RefreshSelectedText, the disabled text box above it. ValidateVm requires a real
 * label type and delegates account checks to the embedded account selector, whose
 * shipper-management event this control exposes as its own.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.InternetmarkeV2
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
	using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2;
	using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
	using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
	using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
	using CYLATRO.Common.Forms.ListView;
	using CYLATRO.Framework.Core.Tools.Reflection;
	using talteNor;
	using talteNor.Binding;
	using melveFen.Forms.Binder;
	using CYLATRO.Wawi.Contracts;

	public sealed partial class InternetmarkeV2ShippingControl : ShippingConfigurationControlBase, ILocalizable
	{
		private readonly SimpleObjectBinder<InternetmarkeV2ShippingConfigurationViewModel> _binder;
		private readonly TypedDataTreeView<InternetmarkeV2TreeNode> _typedDataTreeView;
		/// <summary>
		/// Turns a combo box item back into an age-check type by casting its Value; a null item,
		/// meaning nothing is selected, falls back to A16.
		/// </summary>
		private readonly ComboBoxBindingHelper<EnumValue, InternetmarkeV2VisualCheckOfAgeTypes> _visualCheckOfAgeTypeBinder =
			new ComboBoxBindingHelper<EnumValue, InternetmarkeV2VisualCheckOfAgeTypes>(item => item == null ? InternetmarkeV2VisualCheckOfAgeTypes.A16 : (InternetmarkeV2VisualCheckOfAgeTypes)item.Value);

		public InternetmarkeV2ShippingControl()
		{
			this.InitializeComponent();

			// The binder and the tree view wrapper are created only at runtime. _nodes already
			// exists at this point because field initializers run before the constructor body.
			if (!this.DesignMode)
			{
				this._binder = new SimpleObjectBinder<InternetmarkeV2ShippingConfigurationViewModel>(this, this.errorProvider1);
				this._typedDataTreeView = new TypedDataTreeView<InternetmarkeV2TreeNode>(this.tvServiceTypes);
				this.tvServiceTypes.DataSource = this._nodes;
				this.tvServiceTypes.ExpandAll();
			}

			this.InitializeBindings();
			// Localizations must load before the tooltip line below, because they fill
			// CbDropshipping_ToolTip_TextTemplate, which starts out empty; Environment.NewLine is
			// passed as the template's first format argument.
			this.InitializeLocalizations();

			this.ttDropShipping.SetToolTip(this.cbDropShipping, string.Format(this.CbDropshipping_ToolTip_TextTemplate, Environment.NewLine));

			this.SetPrintErrorLabelToolTip(this.ttPrintErrorLabel, this.imgPrintErrorLabel);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ShippingConfigurationViewModelBase DataSource
		{
			get => this.InternetmarkeV2DataSource;
			set
			{
				// Only the Internetmarke V2 view model is accepted; any other subtype of
				// ShippingConfigurationViewModelBase raises InvalidCastException naming the
				// expected property.
				if (value is not InternetmarkeV2ShippingConfigurationViewModel model)
				{
					throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName<InternetmarkeV2ShippingConfigurationViewModel>(() => this.InternetmarkeV2DataSource)}' konvertiert werden");
				}

				// The model is kept in the binder, and the bindings from InitializeBindings reach
				// it through InternetmarkeV2DataSource; the account selector is given the base
				// account separately.
				this.InternetmarkeV2DataSource = model;

				this.selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
				// From here on, the read-only text box follows every change of the tree selection.
				this.tvServiceTypes.SelectionChanged += this.RefreshSelectedText;
			}
		}

		private bool PrintErrorLabel
		{
			get => this.cbPrintErrorLabel.Checked;
			set => this.cbPrintErrorLabel.Checked = value;
		}

		private InternetmarkeV2ShippingConfigurationViewModel InternetmarkeV2DataSource
		{
			get => this._binder.DataSource;
			set => this._binder.DataSource = value;
		}

		private bool DropShipping
		{
			get => this.cbDropShipping.Checked;
			set => this.cbDropShipping.Checked = value;
		}

		/// <summary>
		/// Bridges the bound enum and the tree: with nothing selected, the getter reports None.
		/// </summary>
		private InternetmarkeV2LabelTypes SelectedLabelType
		{
			get
			{
				if (this._typedDataTreeView.SelectedItem != null)
				{
					return this._typedDataTreeView.SelectedItem.InternetmarkeV2LabelType;
				}

				return InternetmarkeV2LabelTypes.None;
			}

			// Selects the first node whose label type matches; if no node matches, FirstOrDefault
			// yields null and null is assigned as the selected item.
			set => this._typedDataTreeView.SelectedItem = this._nodes.FirstOrDefault(node => node.InternetmarkeV2LabelType == value);
		}

		private bool IsEnabledForReturn
		{
			get => this.cbReturnServiceEnabled.Checked;
			set => this.cbReturnServiceEnabled.Checked = value;
		}

		private readonly InternetmarkeV2TreeNodeDataSource _nodes = new InternetmarkeV2TreeNodeDataSource();

		private bool EinschreibenNormal
		{
			get => this.cbEinschreibenNormal.Checked;
			set => this.cbEinschreibenNormal.Checked = value;
		}

		private bool EinschreibenEinwurf
		{
			get => this.cbEinschreibenEinwurf.Checked;
			set => this.cbEinschreibenEinwurf.Checked = value;
		}

		private bool EinschreibenRueckschein
		{
			get => this.cbEinschreibenRueckschein.Checked;
			set => this.cbEinschreibenRueckschein.Checked = value;
		}
		
		/// <summary>
		/// Both start empty and are filled by InitializeLocalizations; the tooltip setup and
		/// ValidateVm read them.
		/// </summary>
		private string CbDropshipping_ToolTip_TextTemplate = string.Empty;
		private string SelectService_Error_NoServiceSelected_Message = string.Empty;
		public void InitializeLocalizations()
		{
			this.SelectService_Error_NoServiceSelected_Message = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_SelectService_Error_NoServiceSelected_Message;
			this.CbDropshipping_ToolTip_TextTemplate = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_cbDropshipping_ToolTip_TextTemplate;

			this.cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_cbDropShipping_Text;
			this.gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_gbUserAccount_Text;

			this.gbSonstiges.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_gbSonstiges_Text;
			this.cbReturnServiceEnabled.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_cbReturnServiceEnabled_Text;

			this.lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_lblPrintErrorLabel_Text;
			this.lblDropshipping.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_lblDropShipping_Text;
			this.lblRetoure.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_lblRetoure_Text;
			this.gbServiceType.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_gbServiceType_Text;
			this.tvServiceTypes.EmptyListMessage = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_tvServiceTypes_EmptyListMessage;
			this.cbEinschreibenNormal.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_rbEinschreibenNormal_Text;
			this.cbEinschreibenEinwurf.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_rbEinschreibenEinwurf_Text;
			this.cbEinschreibenRueckschein.Text = CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingControl_cbEinschreibenRueckschein_Text;
		}

		public override bool ValidateVm()
		{
			// Results are collected instead of returning early, so the account selector is still
			// validated, and can flag its own errors, when no service is chosen.
			var success = new List<bool>();

			// A node whose label type is None counts as no choice, the same as an empty selection;
			// the error appears on the service text box.
			if (this._typedDataTreeView.SelectedItem == null || this._typedDataTreeView.SelectedItem.InternetmarkeV2LabelType == InternetmarkeV2LabelTypes.None)
			{
				this.SetErrorInsideControl(this.tbSelectedServiceType, this.SelectService_Error_NoServiceSelected_Message);
				success.Add(false);
			}

			success.Add(this.selectCylatroShippingUserAccountControl.ValidateVm());

			// Example: no service chosen and a valid account give [false, true], so All returns
			// false; a chosen service and a valid account give [true], so it returns true.
			return success.All(a => a);
		}

		private void RefreshSelectedText(object sender, EventArgs e)
		{
			// Shows the node's DisplayName, or empty text under the same "nothing real selected"
			// rule that ValidateVm applies.
			this.tbSelectedServiceType.Text = this._typedDataTreeView.SelectedItem == null || this._typedDataTreeView.SelectedItem.InternetmarkeV2LabelType == InternetmarkeV2LabelTypes.None ? string.Empty : this._typedDataTreeView.SelectedItem.DisplayName;
		}

		private void InitializeBindings()
		{
			// Each call pairs a view model property with a wrapper property of this control and
			// the control that displays it. The label type goes through SelectedLabelType so that
			// a tree selection maps to an enum value.
			this._binder.Bind(() => this.InternetmarkeV2DataSource.InternetmarkeV2LabelType, () => this.SelectedLabelType, this.tvServiceTypes);
			this._binder.Bind(() => this.InternetmarkeV2DataSource.DropShipping, () => this.DropShipping, this.cbDropShipping);
			this._binder.Bind(() => this.InternetmarkeV2DataSource.IsEnabledForReturn, () => this.IsEnabledForReturn, this.cbReturnServiceEnabled);

			this._binder.Bind(() => this.InternetmarkeV2DataSource.PrintErrorLabel, () => this.PrintErrorLabel, this.cbPrintErrorLabel);
			this._binder.Bind(() => this.InternetmarkeV2DataSource.EinschreibenNormal, () => this.EinschreibenNormal, this.cbEinschreibenNormal);
			this._binder.Bind(() => this.InternetmarkeV2DataSource.EinschreibenEinwurf, () => this.EinschreibenEinwurf, this.cbEinschreibenEinwurf);
			this._binder.Bind(() => this.InternetmarkeV2DataSource.EinschreibenRueckschein, () => this.EinschreibenRueckschein, this.cbEinschreibenRueckschein);
		}

		public override event EventHandler OpenShipperManagementEvent
		{
			// Handlers are forwarded to the embedded account selector; with no backing field here,
			// only that control can raise the event.
			add => this.selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
			remove => this.selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
		}
    }
}
