/*
 * Builds a settings panel that lets the user pick one endorsement type for a view model. The
 * constructor creates the layout and applies resource texts, while the first real assignment of
 * DataSource fills the dropdown with the enum's values and registers a binding. That binding links
 * the model's EndorsementType to the private EndorsementType property, which translates between
 * enum values and combo box items.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.Binding;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

/// <summary>
/// A dropdown of EndorsementType values bound two-way to an EndorsementViewModel; hidden from the
/// toolbox because it only works once DataSource is assigned.
/// </summary>
[ToolboxItem(false)]
public class EndorsementControl : ValidatableControlBase, ILocalizable
{
    private readonly Forms.Binder.SimpleViewModelBinder<EndorsementViewModel> _binder;
    /// <summary>
    /// Set after the first real DataSource assignment, so the combo list is filled and Bind is
    /// called only once even when models are swapped later.
    /// </summary>
    private bool _bindingsInitialized;
    private IContainer? components;
    private GroupBox? gbEndorsement;
    private TableLayoutPanel? tableLayoutPanel1;
    private Label? lblEndorsementType;
    private ComboBox? cbEndorsementType;

    public EndorsementControl()
    {
        this.InitializeComponent();
        if (!this.DesignMode)
        {
            // In design mode the binder stays null, so DataSource must not be touched by the
            // designer.
            this._binder = new Forms.Binder.SimpleViewModelBinder<EndorsementViewModel>(this, this.errorProvider1);
        }

        // Runs after InitializeComponent because it writes into the label and group box created
        // there, replacing their designer texts with resource strings.
        this.InitializeLocalizations();
    }

    /// <summary>
    /// The view model's EndorsementType is paired with this control's private EndorsementType
    /// property, and the combo box is handed to the binder as the control tied to that pair.
    /// </summary>
    private void InitializeBindings() => this._binder
        .Bind(() => this.DataSource!.EndorsementType, () => this.EndorsementType, new Control?[] { this.cbEndorsementType });

    /// <summary>
    /// Each list item is an EnumValue, which is why both the getter and setter of EndorsementType
    /// cast items to that type.
    /// </summary>
    private void InitializeComboBoxBindings() => this.cbEndorsementType!.DataSource = EnumReader.GetValues<EndorsementType>();

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public EndorsementViewModel DataSource
    {
        get => this._binder.DataSource!;
        set
        {
            // Reassigning the same model is skipped.
            if (ReferenceEquals(this._binder.DataSource, value))
            {
                return;
            }

            // The combo list must be filled before binding, because the EndorsementType setter
            // searches that list.
            if (!this._bindingsInitialized)
            {
                this.InitializeComboBoxBindings();
                this.InitializeBindings();
                this._bindingsInitialized = true;
            }

            this._binder.DataSource = value;
        }
    }

    private EndorsementType EndorsementType
    {
        get
        {
            // With no selection, such as an empty list, the value read back to the model is
            // Return.
            if (this.cbEndorsementType!.SelectedValue is null)
            {
                return EndorsementType.Return;
            }

            // The selected item, not SelectedValue, supplies the result through its Value. An item
            // that is not an EnumValue also falls back to Return.
            return this.cbEndorsementType.SelectedItem is EnumValue selectedItem
                ? (EndorsementType)selectedItem.Value
                : EndorsementType.Return;
        }

        set
        {
            // A value missing from the list selects the first item rather than leaving the
            // previous selection.
            var item = ((IEnumerable<EnumValue>)this.cbEndorsementType!.DataSource!).FirstOrDefault(a => (EndorsementType)a.EnumInstance! == value);
            if (item is not null)
            {
                this.cbEndorsementType.SelectedItem = item;
            }
            else
            {
                this.cbEndorsementType.SelectedIndex = 0;
            }
        }
    }

    public void InitializeLocalizations()
    {
        this.lblEndorsementType!.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EndorsementControl_lblEndorsementType_Text;
        this.gbEndorsement!.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EndorsementControl_gbEndorsement_Text;
    }

    /// <summary>
    /// Only designer components are disposed here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// A group box fills the control and holds a two-column table: the label's column sizes to its
    /// text and the combo box takes the remaining width. DropDownList blocks typed input, so the
    /// combo box shows either a list item or nothing.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbEndorsement = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.lblEndorsementType = new System.Windows.Forms.Label();
        this.cbEndorsementType = new System.Windows.Forms.ComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.gbEndorsement.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbEndorsement
        // 
        this.gbEndorsement.Controls.Add(this.tableLayoutPanel1);
        this.gbEndorsement.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbEndorsement.Location = new System.Drawing.Point(0, 0);
        this.gbEndorsement.Margin = new System.Windows.Forms.Padding(2);
        this.gbEndorsement.Name = "gbEndorsement";
        this.gbEndorsement.Padding = new System.Windows.Forms.Padding(2);
        this.gbEndorsement.Size = new System.Drawing.Size(200, 46);
        this.gbEndorsement.TabIndex = 13;
        this.gbEndorsement.TabStop = false;
        this.gbEndorsement.Text = "Vorausverfügung";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.lblEndorsementType, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.cbEndorsementType, 1, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 15);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(196, 29);
        this.tableLayoutPanel1.TabIndex = 12;
        // 
        // lblEndorsementType
        // 
        this.lblEndorsementType.AutoSize = true;
        this.lblEndorsementType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblEndorsementType.Location = new System.Drawing.Point(2, 0);
        this.lblEndorsementType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblEndorsementType.Name = "lblEndorsementType";
        this.lblEndorsementType.Size = new System.Drawing.Size(23, 25);
        this.lblEndorsementType.TabIndex = 0;
        this.lblEndorsementType.Text = "Art:";
        this.lblEndorsementType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbEndorsementType
        // 
        this.cbEndorsementType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbEndorsementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbEndorsementType.FormattingEnabled = true;
        this.cbEndorsementType.Location = new System.Drawing.Point(29, 4);
        this.cbEndorsementType.Margin = new System.Windows.Forms.Padding(2);
        this.cbEndorsementType.Name = "cbEndorsementType";
        this.cbEndorsementType.Size = new System.Drawing.Size(165, 21);
        this.cbEndorsementType.TabIndex = 1;
        // 
        // EndorsementControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbEndorsement);
        this.Margin = new System.Windows.Forms.Padding(2);
        this.Name = "EndorsementControl";
        this.Size = new System.Drawing.Size(200, 46);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.gbEndorsement.ResumeLayout(false);
        this.gbEndorsement.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);

    }
}
