/*
 * A WinForms control that splits one shipping configuration across three tabs, each holding a
 * child editor for general, delivery and other settings. Setting DataSource type-checks the view
 * model and gives the same instance to all three children, while reading it returns the general
 * child's copy. ValidateVm asks every child in turn, and the shipper-management event is forwarded
 * to two children. The constructor must run InitializeComponent first, since every member uses the
 * child controls it creates.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel;
using lanvaFen.Reflection;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View
{
    public class HermesHsiShippingControl : ShippingConfigurationControlBase
    {
        private IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageBaseConfig;
        private TabPage tabPageDeliveryOptions;
        private TabPage tabPageOtherSettings;
        private HermesHsiGeneralControl hermesHsiGeneralControl1;
        private HermesHsiDeliveryOptionsControl hermesHsiDeliveryOptionsControl1;
        private HermesHsiOtherSettingsControl hermesHsiOtherSettingsControl1;

        public HermesHsiShippingControl()
        {
            this.InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get { return this.hermesHsiGeneralControl1.DataSource; }
            set
            {
                // Any value that is not a HermesHsiShippingConfigurationViewModel fails this
                // pattern test, and no child is updated.
                if (!(value is HermesHsiShippingConfigurationViewModel vm))
                {
                    throw new System.InvalidCastException(
                        $@"Conversion of type {value.GetType()} to {PropertyAccessHelper.GetPropertyName<ShippingConfigurationViewModelBase>(() => this.DataSource)} failed. Expected type {nameof(HermesHsiShippingConfigurationViewModel)}");
                }

                // All three children receive one shared instance, so edits on any tab change the
                // same model.
                this.hermesHsiGeneralControl1.DataSource = vm;
                this.hermesHsiOtherSettingsControl1.DataSource = vm;
                this.hermesHsiDeliveryOptionsControl1.DataSource = vm;
            }
        }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override bool ValidateVm()
        {
            // Every child is validated without stopping at the first failure, so each can show its
            // own errors. The last failing tab is the one left selected: if general and other
            // settings both fail, "Sonstige Einstellungen" is shown. With no failures the list
            // stays empty and All returns true.
            var validation = new List<bool>();
            if (!this.hermesHsiGeneralControl1.ValidateVm())
            {
                validation.Add(false);
                this.tabControlMain.SelectedTab = this.tabPageBaseConfig;
            }

            if (!this.hermesHsiDeliveryOptionsControl1.ValidateVm())
            {
                validation.Add(false);
                this.tabControlMain.SelectedTab = this.tabPageDeliveryOptions;
            }

            if (!this.hermesHsiOtherSettingsControl1.ValidateVm())
            {
                validation.Add(false);
                this.tabControlMain.SelectedTab = this.tabPageOtherSettings;
            }

            return validation.All(x => x);
        }

        /// <inheritdoc />
        public override event System.EventHandler OpenShipperManagementEvent
        {
            // Only the general and other-settings children raise this event; the delivery options
            // child is not subscribed.
            add
            {
                this.hermesHsiGeneralControl1.OpenShipperManagementEvent += value;
                this.hermesHsiOtherSettingsControl1.OpenShipperManagementEvent += value;
            }
            remove
            {
                this.hermesHsiGeneralControl1.OpenShipperManagementEvent -= value;
                this.hermesHsiOtherSettingsControl1.OpenShipperManagementEvent -= value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        protected override void Dispose(bool disposing)
        {
            // No line here assigns components, so it stays null and only the base disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// errorProvider1 comes from the base class and is only wrapped in BeginInit/EndInit here.
        /// </summary>
        private void InitializeComponent()
        {
            this.hermesHsiGeneralControl1 = new HermesHsiGeneralControl();
            this.tabControlMain = new TabControl();
            this.tabPageBaseConfig = new TabPage();
            this.hermesHsiDeliveryOptionsControl1 = new HermesHsiDeliveryOptionsControl();
            this.tabPageDeliveryOptions = new TabPage();
            this.hermesHsiOtherSettingsControl1 = new HermesHsiOtherSettingsControl();
            this.tabPageOtherSettings = new TabPage();
            ((ISupportInitialize) this.errorProvider1).BeginInit();
            this.tabPageBaseConfig.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageDeliveryOptions.SuspendLayout();
            this.tabPageOtherSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // hermesHsiGeneralControl1
            // 
            this.hermesHsiGeneralControl1.BackColor = System.Drawing.SystemColors.Control;
            this.hermesHsiGeneralControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hermesHsiGeneralControl1.Location = new System.Drawing.Point(3, 3);
            this.hermesHsiGeneralControl1.Name = "hermesHsiGeneralControl1";
            this.hermesHsiGeneralControl1.Size = new System.Drawing.Size(613, 302);
            this.hermesHsiGeneralControl1.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageBaseConfig);
            this.tabControlMain.Controls.Add(this.tabPageDeliveryOptions);
            this.tabControlMain.Controls.Add(this.tabPageOtherSettings);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(627, 334);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageBaseConfig
            // 
            this.tabPageBaseConfig.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBaseConfig.Controls.Add(this.hermesHsiGeneralControl1);
            this.tabPageBaseConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageBaseConfig.Name = "tabPageBaseConfig";
            this.tabPageBaseConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBaseConfig.Size = new System.Drawing.Size(619, 308);
            this.tabPageBaseConfig.TabIndex = 0;
            this.tabPageBaseConfig.Text = "Basiseinstellungen";
            // 
            // hermesHsiDeliveryOptionsControl1
            // 
            this.hermesHsiDeliveryOptionsControl1.BackColor = System.Drawing.SystemColors.Control;
            this.hermesHsiDeliveryOptionsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hermesHsiDeliveryOptionsControl1.Location = new System.Drawing.Point(3, 3);
            this.hermesHsiDeliveryOptionsControl1.Name = "hermesHsiDeliveryOptionsControl1";
            this.hermesHsiDeliveryOptionsControl1.Size = new System.Drawing.Size(613, 302);
            this.hermesHsiDeliveryOptionsControl1.TabIndex = 0;
            // 
            // tabPageDeliveryOptions
            // 
            this.tabPageDeliveryOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDeliveryOptions.Controls.Add(this.hermesHsiDeliveryOptionsControl1);
            this.tabPageDeliveryOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeliveryOptions.Name = "tabPageDeliveryOptions";
            this.tabPageDeliveryOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeliveryOptions.Size = new System.Drawing.Size(619, 308);
            this.tabPageDeliveryOptions.TabIndex = 1;
            this.tabPageDeliveryOptions.Text = "Liefermethode";
            // 
            // hermesHsiOtherSettingsControl1
            // 
            this.hermesHsiOtherSettingsControl1.BackColor = System.Drawing.SystemColors.Control;
            this.hermesHsiOtherSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hermesHsiOtherSettingsControl1.Location = new System.Drawing.Point(3, 3);
            this.hermesHsiOtherSettingsControl1.Name = "hermesHsiOtherSettingsControl1";
            this.hermesHsiOtherSettingsControl1.Size = new System.Drawing.Size(613, 302);
            this.hermesHsiOtherSettingsControl1.TabIndex = 0;
            // 
            // tabPageOtherSettings
            // 
            this.tabPageOtherSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageOtherSettings.Controls.Add(this.hermesHsiOtherSettingsControl1);
            this.tabPageOtherSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtherSettings.Name = "tabPageOtherSettings";
            this.tabPageOtherSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtherSettings.Size = new System.Drawing.Size(619, 308);
            this.tabPageOtherSettings.TabIndex = 2;
            this.tabPageOtherSettings.Text = "Sonstige Einstellungen";
            // 
            // HermesHsiShippingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "HermesHsiShippingControl";
            this.Size = new System.Drawing.Size(627, 334);
            ((ISupportInitialize) this.errorProvider1).EndInit();
            this.tabPageBaseConfig.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageDeliveryOptions.ResumeLayout(false);
            this.tabPageOtherSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
