/*
 * Shows the Hermes HSI shipping settings as three tabs, each holding one child control, and passes
 * the shared view model, validation and the shipper-management event on to those children. The
 * DataSource setter gives one typed view model to all three children. ValidateVm runs each child's
 * check and brings a failing tab to the front. The event accessors attach handlers to the general
 * and other-settings children only. The constructor must call InitializeComponent first, because
 * every member uses the child controls it creates.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi;

public class HermesHsiShippingControl
    : melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ShippingConfigurationControlBase
{
    #region Fields

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl tabHermesHsiSettingsPanel;
    private System.Windows.Forms.TabPage tabDeliveryOptionsPanel;
    private System.Windows.Forms.TabPage tabOtherSettingsPanel;
    private System.Windows.Forms.TabPage tabGeneralSettingsPanel;
    private HermesHsiGeneralControl _generalDataControl;
    private HermesHsiDeliveryOptionsControl _deliveryOptionsControl;
    private HermesHsiOtherSettingsControl _otherSettingsControl;
    #endregion

    #region General methods

    public HermesHsiShippingControl()
    {
        this.InitializeComponent();
    }
    #endregion

    #region Properties

    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    public override melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.ShippingConfigurationViewModelBase DataSource
    {
        // Reads only from the general child; the setter gives every child the same instance, so
        // this returns that shared model.
        get { return this._generalDataControl.DataSource; }
        set
        {
            var typedValue = value as melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.HermesHsiShippingConfigurationViewModel;
            // A null value also lands here, because `as` yields null for null, so null throws
            // instead of clearing the children.
            if (typedValue == null)
            {
                throw new System.InvalidCastException(
                    string.Format(
                        "Der Typ '{0}' kann nicht in den Typ '{1}' konvertiert werden",
                        value?.GetType(),
                        CYLATRO.Framework.Core.Tools.Reflection.PropertyAccessHelper.GetPropertyName<melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.ShippingConfigurationViewModelBase>(
                            () => this.DataSource)));
            }

            // The same instance goes to all three tabs, so edits made on any tab change one model.
            this._generalDataControl.DataSource = typedValue;
            this._otherSettingsControl.DataSource = typedValue;
            this._deliveryOptionsControl.DataSource = typedValue;
        }
    }
    #endregion

    #region External methods

    public override bool ValidateVm()
    {
        // Only false entries are ever added, so an empty list means no child failed, and All on an
        // empty list returns true.
        var validationsPassed = new System.Collections.Generic.List<bool>();

        // There is no early return, so all three children are validated even after one fails.
        if (this._generalDataControl.ValidateVm() == false)
        {
            validationsPassed.Add(item: false);
            // A later failure overwrites SelectedTab. If the general and other-settings children
            // both fail, the other-settings tab ends up shown.
            this.tabHermesHsiSettingsPanel.SelectedTab = this.tabGeneralSettingsPanel;
        }

        if (this._deliveryOptionsControl.ValidateVm() == false)
        {
            validationsPassed.Add(item: false);
            this.tabHermesHsiSettingsPanel.SelectedTab = this.tabDeliveryOptionsPanel;
        }

        if (this._otherSettingsControl.ValidateVm() == false)
        {
            validationsPassed.Add(item: false);
            this.tabHermesHsiSettingsPanel.SelectedTab = this.tabOtherSettingsPanel;
        }

        return System.Linq.Enumerable.All(
            source: validationsPassed,
            predicate: a => a);
    }
    #endregion

    #region Event handling

    /// <summary>
    /// The delivery-options child is not wired here, so a handler added to this event hears only
    /// the general and other-settings children.
    /// </summary>
    public override event System.EventHandler OpenShipperManagementEvent
    {
        add
        {
            this._generalDataControl.OpenShipperManagementEvent += value;
            this._otherSettingsControl.OpenShipperManagementEvent += value;
        }
        remove
        {
            this._generalDataControl.OpenShipperManagementEvent -= value;
            this._otherSettingsControl.OpenShipperManagementEvent -= value;
        }
    }
    #endregion

    #region Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container may be null, so Dispose is called on it only when it exists and
        // managed resources are being released.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this._generalDataControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi.HermesHsiGeneralControl();
        this.tabHermesHsiSettingsPanel = new System.Windows.Forms.TabControl();
        this.tabDeliveryOptionsPanel = new System.Windows.Forms.TabPage();
        this._deliveryOptionsControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi.HermesHsiDeliveryOptionsControl();
        this.tabOtherSettingsPanel = new System.Windows.Forms.TabPage();
        this._otherSettingsControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi.HermesHsiOtherSettingsControl();
        this.tabGeneralSettingsPanel = new System.Windows.Forms.TabPage();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tabGeneralSettingsPanel.SuspendLayout();
        this.tabHermesHsiSettingsPanel.SuspendLayout();
        this.tabDeliveryOptionsPanel.SuspendLayout();
        this.tabOtherSettingsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabGeneralSettingsPanel
        // 
        this.tabGeneralSettingsPanel.BackColor = System.Drawing.SystemColors.Control;
        this.tabGeneralSettingsPanel.Controls.Add(this._generalDataControl);
        this.tabGeneralSettingsPanel.Location = new System.Drawing.Point(4, 22);
        this.tabGeneralSettingsPanel.Name = "tabGeneralSettingsPanel";
        this.tabGeneralSettingsPanel.Padding = new System.Windows.Forms.Padding(3);
        this.tabGeneralSettingsPanel.Size = new System.Drawing.Size(619, 308);
        this.tabGeneralSettingsPanel.TabIndex = 0;
        this.tabGeneralSettingsPanel.Text = "Allgemein";
        // 
        // _generalDataControl
        // 
        this._generalDataControl.BackColor = System.Drawing.SystemColors.Control;
        this._generalDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._generalDataControl.Location = new System.Drawing.Point(3, 3);
        this._generalDataControl.Name = "_generalDataControl";
        this._generalDataControl.Size = new System.Drawing.Size(613, 302);
        this._generalDataControl.TabIndex = 0;
        // 
        // tabHermesHsiSettingsPanel
        // 
        this.tabHermesHsiSettingsPanel.Controls.Add(this.tabGeneralSettingsPanel);
        this.tabHermesHsiSettingsPanel.Controls.Add(this.tabDeliveryOptionsPanel);
        this.tabHermesHsiSettingsPanel.Controls.Add(this.tabOtherSettingsPanel);
        this.tabHermesHsiSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabHermesHsiSettingsPanel.Location = new System.Drawing.Point(0, 0);
        this.tabHermesHsiSettingsPanel.Name = "tabHermesHsiSettingsPanel";
        this.tabHermesHsiSettingsPanel.SelectedIndex = 0;
        this.tabHermesHsiSettingsPanel.Size = new System.Drawing.Size(627, 334);
        this.tabHermesHsiSettingsPanel.TabIndex = 0;
        // 
        // tabDeliveryOptionsPanel
        // 
        this.tabDeliveryOptionsPanel.BackColor = System.Drawing.SystemColors.Control;
        this.tabDeliveryOptionsPanel.Controls.Add(this._deliveryOptionsControl);
        this.tabDeliveryOptionsPanel.Location = new System.Drawing.Point(4, 22);
        this.tabDeliveryOptionsPanel.Name = "tabDeliveryOptionsPanel";
        this.tabDeliveryOptionsPanel.Padding = new System.Windows.Forms.Padding(3);
        this.tabDeliveryOptionsPanel.Size = new System.Drawing.Size(619, 308);
        this.tabDeliveryOptionsPanel.TabIndex = 1;
        this.tabDeliveryOptionsPanel.Text = "Zustelloptionen";
        // 
        // _deliveryOptionsControl
        // 
        this._deliveryOptionsControl.BackColor = System.Drawing.SystemColors.Control;
        this._deliveryOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._deliveryOptionsControl.Location = new System.Drawing.Point(3, 3);
        this._deliveryOptionsControl.Name = "_deliveryOptionsControl";
        this._deliveryOptionsControl.Size = new System.Drawing.Size(613, 302);
        this._deliveryOptionsControl.TabIndex = 0;
        // 
        // tabOtherSettingsPanel
        // 
        this.tabOtherSettingsPanel.BackColor = System.Drawing.SystemColors.Control;
        this.tabOtherSettingsPanel.Controls.Add(this._otherSettingsControl);
        this.tabOtherSettingsPanel.Location = new System.Drawing.Point(4, 22);
        this.tabOtherSettingsPanel.Name = "tabOtherSettingsPanel";
        this.tabOtherSettingsPanel.Padding = new System.Windows.Forms.Padding(3);
        this.tabOtherSettingsPanel.Size = new System.Drawing.Size(619, 308);
        this.tabOtherSettingsPanel.TabIndex = 2;
        this.tabOtherSettingsPanel.Text = "Sonstige";
        // 
        // _otherSettingsControl
        // 
        this._otherSettingsControl.BackColor = System.Drawing.SystemColors.Control;
        this._otherSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._otherSettingsControl.Location = new System.Drawing.Point(3, 3);
        this._otherSettingsControl.Name = "_otherSettingsControl";
        this._otherSettingsControl.Size = new System.Drawing.Size(613, 302);
        this._otherSettingsControl.TabIndex = 0;
        // 
        // HermesHsiShippingControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabHermesHsiSettingsPanel);
        this.Name = "HermesHsiShippingControl";
        this.Size = new System.Drawing.Size(647, 334);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tabGeneralSettingsPanel.ResumeLayout(false);
        this.tabHermesHsiSettingsPanel.ResumeLayout(false);
        this.tabDeliveryOptionsPanel.ResumeLayout(false);
        this.tabOtherSettingsPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
