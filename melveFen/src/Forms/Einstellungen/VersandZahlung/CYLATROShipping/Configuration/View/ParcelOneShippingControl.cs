/*
 * A tabbed WinForms control that hosts three sub-controls (general settings, delivery options and
 * customs export documents) and hands one view model to all of them. The DataSource getter reads
 * back from the general control, so it reflects whatever the setter last forwarded. Validation
 * runs the general and delivery-options controls and brings the tab of a failing one to the front.
 * Shipper-management requests are relayed straight from the general control's event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne;
using lanvaFen.Reflection;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View
{
    public class ParcelOneShippingControl : ShippingConfigurationControlBase
    {
        private IContainer components;

        public ParcelOneShippingControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ViewModel.ShippingConfigurationViewModelBase DataSource
        {
            get => General.DataSource;
            set
            {
                // Only a ParcelOneShippingConfigurationViewModel is accepted; any other view model
                // type raises InvalidCastException naming the actual type and this property.
                var vm = value as ParcelOneShippingConfigurationViewModel;
                if (vm == null)
                    throw new InvalidCastException(string.Format(Strings.ExceptionShippingControlDatasourceType, value.GetType(), PropertyAccessHelper.GetPropertyName(() => DataSource)));

                General.DataSource          = vm;
                DeliveryOptions.DataSource  = vm;
                ExportDocuments.DataSource  = vm;
            }
        }

        public override bool ValidateVm()
        {
            var valid = new List<bool>();

            // Both checks always run, so each sub-control reports its own errors; when both fail,
            // the delivery-options tab ends up selected because it is set last.
            if (!General.ValidateVm())
            {
                valid.Add(false);
                TabControl.SelectedTab = TabPageGeneral;
            }
            if (!DeliveryOptions.ValidateVm())
            {
                valid.Add(false);
                TabControl.SelectedTab = TabPageDeliveryOptions;
            }
            // All over an empty list is true, so the result is false only if some check added a
            // failure.
            return valid.All(x => x);
        }

        public override event EventHandler OpenShipperManagementEvent
        {
            // No backing field here: handlers live on the general control's event, so removing
            // needs the same delegate instance that was added.
            add => General.OpenShipperManagementView += value;
            remove => General.OpenShipperManagementView -= value;
        }

        #region View

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabPageGeneral = new System.Windows.Forms.TabPage();
            this.General = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.ParcelOneGeneralControl();
            this.TabPageDeliveryOptions = new System.Windows.Forms.TabPage();
            this.DeliveryOptions = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.ParcelOneDeliveryOptionsControl();
            this.TabPageExportDocuments = new System.Windows.Forms.TabPage();
            this.ExportDocuments = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.ParcelOneExportDocumentsControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.TabControl.SuspendLayout();
            this.TabPageGeneral.SuspendLayout();
            this.TabPageDeliveryOptions.SuspendLayout();
            this.TabPageExportDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabPageGeneral);
            this.TabControl.Controls.Add(this.TabPageDeliveryOptions);
            this.TabControl.Controls.Add(this.TabPageExportDocuments);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(682, 322);
            this.TabControl.TabIndex = 0;
            // 
            // TabPageGeneral
            // 
            this.TabPageGeneral.Controls.Add(this.General);
            this.TabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.TabPageGeneral.Name = "TabPageGeneral";
            this.TabPageGeneral.Size = new System.Drawing.Size(674, 328);
            this.TabPageGeneral.TabIndex = 0;
            this.TabPageGeneral.Text = "Allgemein";
            this.TabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // General
            // 
            this.General.BackColor = System.Drawing.SystemColors.Control;
            this.General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.General.Location = new System.Drawing.Point(0, 0);
            this.General.Name = "General";
            this.General.Reference = "";
            this.General.Reference2 = "";
            this.General.Size = new System.Drawing.Size(674, 328);
            this.General.TabIndex = 0;
            // 
            // TabPageDeliveryOptions
            // 
            this.TabPageDeliveryOptions.Controls.Add(this.DeliveryOptions);
            this.TabPageDeliveryOptions.Location = new System.Drawing.Point(4, 22);
            this.TabPageDeliveryOptions.Name = "TabPageDeliveryOptions";
            this.TabPageDeliveryOptions.Size = new System.Drawing.Size(674, 296);
            this.TabPageDeliveryOptions.TabIndex = 1;
            this.TabPageDeliveryOptions.Text = "Optionen";
            this.TabPageDeliveryOptions.UseVisualStyleBackColor = true;
            // 
            // DeliveryOptions
            // 
            this.DeliveryOptions.BackColor = System.Drawing.SystemColors.Control;
            this.DeliveryOptions.DimensionHeight = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DeliveryOptions.DimensionLength = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DeliveryOptions.DimensionWidth = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeliveryOptions.Location = new System.Drawing.Point(0, 0);
            this.DeliveryOptions.Name = "DeliveryOptions";
            this.DeliveryOptions.Size = new System.Drawing.Size(674, 296);
            this.DeliveryOptions.TabIndex = 0;
            // 
            // TabPageExportDocuments
            // 
            this.TabPageExportDocuments.BackColor = System.Drawing.SystemColors.Control;
            this.TabPageExportDocuments.Controls.Add(this.ExportDocuments);
            this.TabPageExportDocuments.Location = new System.Drawing.Point(4, 22);
            this.TabPageExportDocuments.Name = "TabPageExportDocuments";
            this.TabPageExportDocuments.Size = new System.Drawing.Size(674, 328);
            this.TabPageExportDocuments.TabIndex = 2;
            this.TabPageExportDocuments.Text = "Zoll";
            // 
            // ExportDocuments
            // 
            this.ExportDocuments.BackColor = System.Drawing.SystemColors.Control;
            this.ExportDocuments.CertificateNumber = "";
            this.ExportDocuments.Comments = "";
            this.ExportDocuments.CreateExportDocuments = true;
            this.ExportDocuments.CustomsReference = "";
            this.ExportDocuments.ExportTypeDescription = "";
            this.ExportDocuments.InvoiceNumber = "";
            this.ExportDocuments.LicenceNumber = "";
            this.ExportDocuments.Location = new System.Drawing.Point(0, 0);
            this.ExportDocuments.Name = "ExportDocuments";
            this.ExportDocuments.Size = new System.Drawing.Size(660, 213);
            this.ExportDocuments.TabIndex = 0;
            // 
            // ParcelOneShippingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl);
            this.MinimumSize = new System.Drawing.Size(682, 322);
            this.Name = "ParcelOneShippingControl";
            this.Size = new System.Drawing.Size(682, 322);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.TabPageGeneral.ResumeLayout(false);
            this.TabPageDeliveryOptions.ResumeLayout(false);
            this.TabPageExportDocuments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TabControl TabControl;
        private TabPage TabPageGeneral;
        private TabPage TabPageDeliveryOptions;
        private ParcelOneGeneralControl General;
        private ParcelOneDeliveryOptionsControl DeliveryOptions;
        private TabPage TabPageExportDocuments;
        private ParcelOneExportDocumentsControl ExportDocuments;

        #endregion
    }
}
