/*
 * Shows and edits the ident-check settings of an IdentCheckViewModel. A check group box switches
 * the check on or off, and two drop-down lists pick the check type and the minimum age. Assigning
 * DataSource fills both lists from their enums, pairs each view-model property with a private
 * property that reads or writes the matching control, and then hands the model to the binder.
 * Setting the type also enables the minimum-age list only for Alterssichtpruefung. ValidateVm
 * reports the view model's single rule against that list.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using talteNor.Binding;
using lanvaFen.Reflection;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    /// <summary>
    /// Creates the ident-check configuration control for the DHL GKV API 3 shippings
    /// </summary>
    [ToolboxItem(false)]
    public class IdentCheckControl : ValidatableControlBase, ILocalizable
    {
        #region Fields

        /// <summary>
        /// Holds all the databinding for the IdentCheckControl
        /// </summary>
        private readonly SimpleViewModelBinder<IdentCheckViewModel> _vmBinder;

        /// <summary>
        /// These controls are created in InitializeComponent; components is disposed in Dispose
        /// only when it is not null.
        /// </summary>
        private IContainer components;
        private talteNor.CheckGroupBox cbIdentCheck;
        private TableLayoutPanel tlpIdentCheck;
        private ComboBox cbMinAge;
        private Label lblIdentCheckType;
        private Label lblMinAge;
        private ComboBox cbIdentCheckType;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of an ident-check configuration object
        /// </summary>
        public IdentCheckControl()
        {
            // The controls must exist before the binder is created and before captions are written
            // to them.
            InitializeComponent();

            // The binder is created only outside design mode, so in the designer _vmBinder stays
            // null.
            if (!DesignMode)
            {
                this._vmBinder = new SimpleViewModelBinder<IdentCheckViewModel>(this, errorProvider1);
            }

            this.InitializeLocalizations();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the whole control for all changes made and returns whether it is valid
        /// </summary>
        public override bool ValidateVm()
        {
            // The rule is kept in the view model. Its message, empty when valid, is attached to
            // the minimum-age list because the rule concerns the age, and the result of SetError
            // is returned as the validity.
            return this.SetError(this.cbMinAge, this.DataSource.ValidateIdentCheck());
        }

        /// <summary>
        /// Binds the settings for the ident-check configuration
        /// </summary>
        private void BindIdentCheckSettings()
        {
            // Each call pairs a view-model property with the private property of this control that
            // reads or writes the given control.
            this._vmBinder.Bind(() => this.DataSource.Enabled, () => this.IdentCheckEnabled, this.cbIdentCheck);
            this._vmBinder.Bind(() => this.DataSource.Type, () => this.IdentCheckType, this.cbIdentCheckType);
            this._vmBinder.Bind(() => this.DataSource.MinAge, () => this.MinAge, this.cbMinAge);
        }

        /// <summary>
        /// Initializes all comboboxes
        /// </summary>
        private void InitializeDataSource()
        {
            // Both lists hold EnumValue items. The IdentCheckType and MinAge setters search these
            // lists, so the lists must be filled before any value is pushed into them.
            this.cbIdentCheckType.DataSource = EnumReader.GetValues<IdentCheckType>();
            this.cbMinAge.DataSource = EnumReader.GetValues<IdentCheckMinAge>();
        }

        /// <summary>
        /// Handles the enabled state of the min-age-combo-box
        /// </summary>
        private void HandleMinAgeVisibility(IdentCheckType identCheckType)
        {
            // Only Alterssichtpruefung needs an age. For IdentCheck the list is disabled but keeps
            // its current selection.
            this.cbMinAge.Enabled = identCheckType == IdentCheckType.Alterssichtpruefung;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the data-source for the IdentCheckControl
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IdentCheckViewModel DataSource
        {
            get
            {
                return this._vmBinder.DataSource;
            }
            set
            {
                // Assigning the same model again does nothing, so the lists are not refilled and
                // the bindings are not repeated.
                if (this._vmBinder.DataSource != value)
                {
                    // The order is lists first, then bindings, then the model, because the
                    // property setters used by the bindings look up items in the filled lists.
                    this.InitializeDataSource();
                    this.BindIdentCheckSettings();
                    this._vmBinder.DataSource = value;
                }
            }
        }

        /// <summary>
        /// Holds the selected type of the ident-check
        /// </summary>
        private IdentCheckType IdentCheckType
        {
            get
            {
                // This falls back to Alterssichtpruefung when nothing is selected or the selected
                // item is not an EnumValue.
                if (this.cbIdentCheckType.SelectedValue != null)
                {
                    var enumValue = this.cbIdentCheckType.SelectedItem as EnumValue;
                    if (enumValue != null)
                    {
                        return (IdentCheckType)enumValue.Value;
                    }
                }

                return IdentCheckType.Alterssichtpruefung;
            }
            set
            {
                // This finds the list entry whose enum matches value; if none matches, the first
                // entry is selected instead.
                var item = ((IEnumerable<EnumValue>)this.cbIdentCheckType.DataSource).FirstOrDefault(a => (IdentCheckType)a.EnumInstance == value);

                if (item != null)
                {
                    this.cbIdentCheckType.SelectedItem = item;
                }
                else
                {
                    this.cbIdentCheckType.SelectedIndex = 0;
                }

                // This runs on every assignment, so the enabled state of the age list follows the
                // type pushed into the control.
                this.HandleMinAgeVisibility(value);
            }
        }

        /// <summary>
        /// Holds the selected minimum age of the ident-check
        /// </summary>
        private IdentCheckMinAge MinAge
        {
            get
            {
                if (this.cbMinAge.SelectedValue != null)
                {
                    var enumValue = this.cbMinAge.SelectedItem as EnumValue;
                    if (enumValue != null)
                    {
                        return (IdentCheckMinAge)enumValue.Value;
                    }
                }

                // A16 is the fallback when no EnumValue is selected.
                return IdentCheckMinAge.A16;
            }
            set
            {
                // This uses the same lookup as the type setter; an age with no matching entry
                // selects the first entry.
                var item = ((IEnumerable<EnumValue>)this.cbMinAge.DataSource).FirstOrDefault(a => (IdentCheckMinAge)a.EnumInstance == value);

                if (item != null)
                {
                    this.cbMinAge.SelectedItem = item;
                }
                else
                {
                    this.cbMinAge.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Holds wheter the ident-check is enabled
        /// </summary>
        private bool IdentCheckEnabled
        {
            get
            {
                return this.cbIdentCheck.Checked;
            }
            set
            {
                this.cbIdentCheck.Checked = value;
            }
        }

        #endregion

        #region ILocalizable Members

        public void InitializeLocalizations()
        {
            // Captions come from the resource class and are set once from the constructor.
            this.cbIdentCheck.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_IdentCheckControl_cbIdentCheck_Text;
            this.lblIdentCheckType.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblIdentCheckType_Text;
            this.lblMinAge.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_IdentCheckControl_lblMinAge_Text;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box fills the control at a fixed height of 72, since minimum and maximum
        /// heights are both 72. Inside it, a two-column table puts the labels in an autosized
        /// column and the lists in the column that takes the remaining width, with a third row
        /// absorbing extra height. Both lists use DropDownList, so only entries from the enum lists
        /// can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbIdentCheck = new talteNor.CheckGroupBox();
            this.tlpIdentCheck = new TableLayoutPanel();
            this.cbMinAge = new ComboBox();
            this.lblIdentCheckType = new Label();
            this.lblMinAge = new Label();
            this.cbIdentCheckType = new ComboBox();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.cbIdentCheck.SuspendLayout();
            this.tlpIdentCheck.SuspendLayout();
            this.SuspendLayout();

            // cbIdentCheck
            this.cbIdentCheck.Controls.Add(this.tlpIdentCheck);
            this.cbIdentCheck.Dock = DockStyle.Fill;
            this.cbIdentCheck.Location = new System.Drawing.Point(0, 0);
            this.cbIdentCheck.Margin = new Padding(2);
            this.cbIdentCheck.MaximumSize = new System.Drawing.Size(0, 72);
            this.cbIdentCheck.MinimumSize = new System.Drawing.Size(188, 72);
            this.cbIdentCheck.Padding = new Padding(2);
            this.cbIdentCheck.Size = new System.Drawing.Size(388, 72);
            this.cbIdentCheck.TabIndex = 0;
            this.cbIdentCheck.TabStop = false;

            // tlpIdentCheck
            this.tlpIdentCheck.ColumnCount = 2;
            this.tlpIdentCheck.ColumnStyles.Add(new ColumnStyle());
            this.tlpIdentCheck.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpIdentCheck.Controls.Add(this.cbMinAge, 1, 1);
            this.tlpIdentCheck.Controls.Add(this.lblIdentCheckType, 0, 0);
            this.tlpIdentCheck.Controls.Add(this.lblMinAge, 0, 1);
            this.tlpIdentCheck.Controls.Add(this.cbIdentCheckType, 1, 0);
            this.tlpIdentCheck.Dock = DockStyle.Fill;
            this.tlpIdentCheck.Location = new System.Drawing.Point(2, 15);
            this.tlpIdentCheck.Margin = new Padding(2);
            this.tlpIdentCheck.Padding = new Padding(0, 2, 0, 0);
            this.tlpIdentCheck.RowCount = 3;
            this.tlpIdentCheck.RowStyles.Add(new RowStyle());
            this.tlpIdentCheck.RowStyles.Add(new RowStyle());
            this.tlpIdentCheck.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpIdentCheck.Size = new System.Drawing.Size(384, 55);
            this.tlpIdentCheck.TabIndex = 1;

            // cbMinAge
            this.cbMinAge.Dock = DockStyle.Fill;
            this.cbMinAge.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMinAge.FormattingEnabled = true;
            this.cbMinAge.Location = new System.Drawing.Point(73, 29);
            this.cbMinAge.Margin = new Padding(2);
            this.cbMinAge.Size = new System.Drawing.Size(309, 21);
            this.cbMinAge.TabIndex = 3;

            // lblIdentCheckType
            this.lblIdentCheckType.AutoSize = true;
            this.lblIdentCheckType.Dock = DockStyle.Fill;
            this.lblIdentCheckType.Location = new System.Drawing.Point(2, 2);
            this.lblIdentCheckType.Margin = new Padding(2, 0, 2, 0);
            this.lblIdentCheckType.Size = new System.Drawing.Size(67, 25);
            this.lblIdentCheckType.TabIndex = 0;
            this.lblIdentCheckType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblMinAge
            this.lblMinAge.AutoSize = true;
            this.lblMinAge.Dock = DockStyle.Fill;
            this.lblMinAge.Location = new System.Drawing.Point(2, 27);
            this.lblMinAge.Margin = new Padding(2, 0, 2, 0);
            this.lblMinAge.Size = new System.Drawing.Size(67, 25);
            this.lblMinAge.TabIndex = 1;
            this.lblMinAge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // cbIdentCheckType
            this.cbIdentCheckType.Dock = DockStyle.Fill;
            this.cbIdentCheckType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbIdentCheckType.FormattingEnabled = true;
            this.cbIdentCheckType.Location = new System.Drawing.Point(73, 4);
            this.cbIdentCheckType.Margin = new Padding(2);
            this.cbIdentCheckType.Size = new System.Drawing.Size(309, 21);
            this.cbIdentCheckType.TabIndex = 2;

            // IdentCheckControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbIdentCheck);
            this.Margin = new Padding(2);
            this.MaximumSize = new System.Drawing.Size(0, 72);
            this.MinimumSize = new System.Drawing.Size(0, 72);
            this.Size = new System.Drawing.Size(388, 72);
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.cbIdentCheck.ResumeLayout(false);
            this.cbIdentCheck.PerformLayout();
            this.tlpIdentCheck.ResumeLayout(false);
            this.tlpIdentCheck.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
