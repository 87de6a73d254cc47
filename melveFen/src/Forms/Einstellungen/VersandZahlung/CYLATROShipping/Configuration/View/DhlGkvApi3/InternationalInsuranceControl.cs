/*
 * Shows an insurance option group with three parts: a check group box that switches the option on,
 * two radio buttons that choose automatic calculation or manual selection, and a combo box listing
 * the DhlGkvInsuranceTypes values from EnumReader. A SimpleViewModelBinder links
 * InsuranceViewModel properties to private properties, and each of those wraps one control.
 * Assigning DataSource fills the list, registers the bindings and then passes the view model to
 * the binder. Amount and the insurance type are both stored as the combo's single selection.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Properties;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
	[ToolboxItem(false)]
	public class InternationalInsuranceControl : ValidatableControlBase, ILocalizable
	{
		/// <summary>
		/// Stays null when the control is created in design mode, because only the runtime path of
		/// the constructor assigns it.
		/// </summary>
		private readonly SimpleViewModelBinder<InsuranceViewModel> _binder;
		/// <summary>
		/// Owns the tooltip component and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private talteNor.CheckGroupBox cbAdditionalInsurance;
		private System.Windows.Forms.TableLayoutPanel tblAdditionalInsurancePanel;
		private System.Windows.Forms.RadioButton rbAdditionalInsuranceSelfeSelection;
		private System.Windows.Forms.RadioButton rbAdditionalInsuranceAutoCalc;
		private System.Windows.Forms.ComboBox cbAdditionalInsuranceAmount;
		private System.Windows.Forms.PictureBox imgAdditionalInsuranceInfo;
		private System.Windows.Forms.ToolTip ttInfo;
		/// <summary>
		/// A null item maps to the default insurance type instead of throwing.
		/// </summary>
		private readonly ComboBoxBindingHelper<EnumValue, DhlGkvInsuranceTypes> _nationalInsuranceTypHelper = new ComboBoxBindingHelper<EnumValue, DhlGkvInsuranceTypes>((EnumValue value) => (object)value == null ? default(DhlGkvInsuranceTypes) : (DhlGkvInsuranceTypes)value.Value);

		/// <summary>
		/// Runs on every DataSource assignment, so the same properties are registered with the
		/// binder again each time.
		/// </summary>
		private void InitializeBindings()
		{
			// Amount's getter reads this helper's Value, so the helper has to be bound to the
			// combo before the binder reads Amount.
			_nationalInsuranceTypHelper.Bind(cbAdditionalInsuranceAmount, () => _nationalInsuranceTypHelper.SelectedItem.DisplayName);
			// The Enabled flag maps to the Checked state of the check group box.
			_binder.Bind(() => DataSource.Enabled, () => InsuranceEnabled, (Control)(object)cbAdditionalInsurance);
			_binder.Bind(() => DataSource.AutoCalc, () => AutoCalc, (Control)(object)rbAdditionalInsuranceAutoCalc);
			_binder.Bind(() => DataSource.SelfSelection, () => SelfSelection, (Control)(object)rbAdditionalInsuranceSelfeSelection);
			// Amount and DhlGkvInsuranceType are both bound to the same combo, so changing either
			// one on the view model moves the one shared selection.
			_binder.Bind(() => DataSource.Amount, () => Amount, (Control)(object)cbAdditionalInsuranceAmount);
			_binder.Bind(() => DataSource.DhlGkvInsuranceType, () => SelectedDhlGkvInsuranceType, (Control)(object)cbAdditionalInsuranceAmount);
		}

		private void InitializeComboBoxBindings()
		{
			// The list holds EnumValue items, which is why the type getter can cast SelectedItem
			// to EnumValue.
			cbAdditionalInsuranceAmount.DataSource = (object)EnumReader.GetValues<DhlGkvInsuranceTypes>();
		}

		/// <summary>
		/// The title and text are attached to the info image, and the constructor calls this only
		/// outside design mode.
		/// </summary>
		private void SetAutoCalcToolTip(ToolTip toolTip, Control control)
		{
			toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcTitel_Text;
			// The resource text expects three line breaks, filled into format slots 0 to 2.
			toolTip.SetToolTip(control, string.Format(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_AutoCalcInfo_Text, Environment.NewLine, Environment.NewLine, Environment.NewLine));
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public InsuranceViewModel DataSource
		{
			get
			{
				return ((SimpleViewModelBinder<InsuranceViewModel>)(object)_binder).DataSource;
			}
			set
			{
				// The list and the bindings are set up before the view model reaches the binder.
				// The Amount and SelectedDhlGkvInsuranceType setters do nothing while the combo
				// has no DataSource, so the first values pushed in would otherwise be lost.
				InitializeComboBoxBindings();
				InitializeBindings();
				((SimpleViewModelBinder<InsuranceViewModel>)(object)_binder).DataSource = value;
			}
		}

		private bool InsuranceEnabled
		{
			get
			{
				return cbAdditionalInsurance.Checked;
			}
			set
			{
				cbAdditionalInsurance.Checked = value;
			}
		}

		/// <summary>
		/// Both radio buttons sit in the same table panel, so checking one unchecks the other.
		/// AutoCalc and SelfSelection therefore change together.
		/// </summary>
		private bool AutoCalc
		{
			get
			{
				return rbAdditionalInsuranceAutoCalc.Checked;
			}
			set
			{
				rbAdditionalInsuranceAutoCalc.Checked = value;
			}
		}

		private bool SelfSelection
		{
			get
			{
				return rbAdditionalInsuranceSelfeSelection.Checked;
			}
			set
			{
				rbAdditionalInsuranceSelfeSelection.Checked = value;
			}
		}

		private decimal Amount
		{
			get
			{
				// Value is produced by the helper's conversion lambda, so the amount is the
				// numeric value of the insurance type it yields.
				return Convert.ToDecimal(_nationalInsuranceTypHelper.Value);
			}
			set
			{
				if (cbAdditionalInsuranceAmount.DataSource != null)
				{
					// The amount is matched against the numeric value of each insurance type. An
					// amount with no matching type selects the first list entry.
					EnumValue enumValue = Enumerable.FirstOrDefault(EnumReader.GetValues<DhlGkvInsuranceTypes>(), (EnumValue a) => (decimal)a.Value == value);
					if (enumValue != null)
					{
						// FindStringExact returns -1 when the display name is not in the list, and
						// an index of -1 clears the selection.
						int selectedIndex = cbAdditionalInsuranceAmount.FindStringExact(enumValue.DisplayName);
						((ListControl)cbAdditionalInsuranceAmount).SelectedIndex = selectedIndex;
					}
					else
					{
						((ListControl)cbAdditionalInsuranceAmount).SelectedIndex = 0;
					}
				}
			}
		}

		private DhlGkvInsuranceTypes SelectedDhlGkvInsuranceType
		{
			get
			{
				// The getter checks SelectedValue and then SelectedItem, so a cleared selection
				// and a missing item both reach the fallback.
				if (((ListControl)cbAdditionalInsuranceAmount).SelectedValue != null)
				{
					EnumValue enumValue = (EnumValue)cbAdditionalInsuranceAmount.SelectedItem;
					if (enumValue != null)
					{
						return (DhlGkvInsuranceTypes)enumValue.Value;
					}
				}
				// When nothing is selected, this reads as UpTo2500 rather than null or the enum
				// default.
				return DhlGkvInsuranceTypes.UpTo2500;
			}
			set
			{
				if (cbAdditionalInsuranceAmount.DataSource != null)
				{
					// Types are matched by their integer value. An unknown value falls back to the
					// first entry, as Amount does.
					EnumValue enumValue = Enumerable.FirstOrDefault(from a in EnumReader.GetValues<DhlGkvInsuranceTypes>()
					where a.Value == (int)value
					select a);
					if (enumValue != null)
					{
						int selectedIndex = cbAdditionalInsuranceAmount.FindStringExact(enumValue.DisplayName);
						((ListControl)cbAdditionalInsuranceAmount).SelectedIndex = selectedIndex;
					}
					else
					{
						((ListControl)cbAdditionalInsuranceAmount).SelectedIndex = 0;
					}
				}
			}
		}

		public InternationalInsuranceControl()
		{
			InitializeComponent();
			// In the designer the binder is never created and the list stays empty, so DataSource
			// must not be used at design time.
			if (!base.DesignMode)
			{
				// The list is filled here and filled again by the DataSource setter. Before any
				// view model is assigned, the combo already offers the types.
				_binder = new SimpleViewModelBinder<InsuranceViewModel>(this, errorProvider1);
				cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();
				SetAutoCalcToolTip(ttInfo, imgAdditionalInsuranceInfo);
			}
			// Runs in design mode as well, so the designer captions are replaced even when no
			// binder exists.
			InitializeLocalizations();
		}

		/// <summary>
		/// Both radio buttons share this handler. The amount list can only be edited while
		/// automatic calculation is off.
		/// </summary>
		private void rbAdditionalInsurance_CheckedChanged(object sender, EventArgs e)
		{
			((Control)cbAdditionalInsuranceAmount).Enabled = !rbAdditionalInsuranceAutoCalc.Checked;
		}

		/// <summary>
		/// Only three captions are localized here. The combo entries show the display names
		/// supplied by EnumReader.
		/// </summary>
		public void InitializeLocalizations()
		{
			((Control)cbAdditionalInsurance).Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_cbAdditionalInsurance_Text;
			((Control)rbAdditionalInsuranceAutoCalc).Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_rbAdditionalInsuranceAutoCalc_Text;
			((Control)rbAdditionalInsuranceSelfeSelection).Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InternationalInsuranceControl_rbAdditionalInsuranceSelfSelection_Text;
		}

		/// <summary>
		/// Disposing components releases the tooltip, and the base call handles the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The group box fills the control and holds a three-column table. The
		/// radio buttons sit in column 0, rows 0 and 1, and the info image and combo sit in column
		/// 1. Both radio buttons' CheckedChanged events go to the shared handler. The combo uses
		/// DropDownList, so only list entries can be chosen, and that is why the setters select by
		/// index. Layout stays suspended until every property has been set.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ttInfo = new System.Windows.Forms.ToolTip(components);
			cbAdditionalInsurance = new talteNor.CheckGroupBox();
			tblAdditionalInsurancePanel = new System.Windows.Forms.TableLayoutPanel();
			rbAdditionalInsuranceSelfeSelection = new System.Windows.Forms.RadioButton();
			rbAdditionalInsuranceAutoCalc = new System.Windows.Forms.RadioButton();
			cbAdditionalInsuranceAmount = new System.Windows.Forms.ComboBox();
			imgAdditionalInsuranceInfo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
			((System.Windows.Forms.Control)cbAdditionalInsurance).SuspendLayout();
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)imgAdditionalInsuranceInfo).BeginInit();
			SuspendLayout();
			((System.Windows.Forms.Control)cbAdditionalInsurance).Controls.Add((System.Windows.Forms.Control)(object)tblAdditionalInsurancePanel);
			((System.Windows.Forms.Control)cbAdditionalInsurance).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)cbAdditionalInsurance).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)cbAdditionalInsurance).Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			((System.Windows.Forms.Control)cbAdditionalInsurance).Name = "cbAdditionalInsurance";
			((System.Windows.Forms.Control)cbAdditionalInsurance).Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			((System.Windows.Forms.Control)cbAdditionalInsurance).Size = new System.Drawing.Size(383, 53);
			((System.Windows.Forms.Control)cbAdditionalInsurance).TabIndex = 6;
			((System.Windows.Forms.GroupBox)cbAdditionalInsurance).TabStop = false;
			((System.Windows.Forms.Control)cbAdditionalInsurance).Text = "Transportversicherung";
			tblAdditionalInsurancePanel.ColumnCount = 3;
			tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60f));
			tblAdditionalInsurancePanel.Controls.Add((System.Windows.Forms.Control)(object)rbAdditionalInsuranceAutoCalc, 0, 0);
			tblAdditionalInsurancePanel.Controls.Add((System.Windows.Forms.Control)(object)rbAdditionalInsuranceSelfeSelection, 0, 1);
			tblAdditionalInsurancePanel.Controls.Add((System.Windows.Forms.Control)(object)imgAdditionalInsuranceInfo, 1, 0);
			tblAdditionalInsurancePanel.Controls.Add((System.Windows.Forms.Control)(object)cbAdditionalInsuranceAmount, 1, 1);
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).Location = new System.Drawing.Point(3, 17);
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).Name = "tblAdditionalInsurancePanel";
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			tblAdditionalInsurancePanel.RowCount = 3;
			tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).Size = new System.Drawing.Size(377, 34);
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).TabIndex = 1;
			((System.Windows.Forms.Control)rbAdditionalInsuranceSelfeSelection).Size = new System.Drawing.Size(300, 45);
			rbAdditionalInsuranceSelfeSelection.CheckedChanged += new System.EventHandler(rbAdditionalInsurance_CheckedChanged);
			((System.Windows.Forms.Control)rbAdditionalInsuranceAutoCalc).Size = new System.Drawing.Size(300, 45);
			rbAdditionalInsuranceAutoCalc.CheckedChanged += new System.EventHandler(rbAdditionalInsurance_CheckedChanged);
			((System.Windows.Forms.Control)cbAdditionalInsuranceAmount).Dock = System.Windows.Forms.DockStyle.Fill;
			cbAdditionalInsuranceAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			((System.Windows.Forms.ListControl)cbAdditionalInsuranceAmount).FormattingEnabled = true;
			((System.Windows.Forms.Control)cbAdditionalInsuranceAmount).Location = new System.Drawing.Point(69, 9);
			((System.Windows.Forms.Control)cbAdditionalInsuranceAmount).Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
			((System.Windows.Forms.Control)cbAdditionalInsuranceAmount).Name = "cbAdditionalInsuranceAmount";
			((System.Windows.Forms.Control)cbAdditionalInsuranceAmount).Size = new System.Drawing.Size(221, 24);
			((System.Windows.Forms.Control)cbAdditionalInsuranceAmount).TabIndex = 1;
			((System.Windows.Forms.Control)imgAdditionalInsuranceInfo).Dock = System.Windows.Forms.DockStyle.Left;
			imgAdditionalInsuranceInfo.Image = (System.Drawing.Image)(object)melveFen.Properties.Resources.info;
			((System.Windows.Forms.Control)imgAdditionalInsuranceInfo).Location = new System.Drawing.Point(306, 8);
			((System.Windows.Forms.Control)imgAdditionalInsuranceInfo).Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			((System.Windows.Forms.Control)imgAdditionalInsuranceInfo).Name = "imgAdditionalInsuranceInfo";
			((System.Windows.Forms.Control)imgAdditionalInsuranceInfo).Size = new System.Drawing.Size(27, 33);
			imgAdditionalInsuranceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			imgAdditionalInsuranceInfo.TabIndex = 3;
			imgAdditionalInsuranceInfo.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add((System.Windows.Forms.Control)(object)cbAdditionalInsurance);
			base.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			base.Name = "InsuranceControl";
			base.Size = new System.Drawing.Size(383, 53);
			((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
			((System.Windows.Forms.Control)cbAdditionalInsurance).ResumeLayout(false);
			((System.Windows.Forms.Control)cbAdditionalInsurance).PerformLayout();
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).ResumeLayout(false);
			((System.Windows.Forms.Control)tblAdditionalInsurancePanel).PerformLayout();
			((System.ComponentModel.ISupportInitialize)imgAdditionalInsuranceInfo).EndInit();
			ResumeLayout(false);
		}
	}
}
