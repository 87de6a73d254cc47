/*
 * Hosts a WinForms tab control with three pages (general data, product, returns), each holding one
 * child configuration control. Setting DataSource checks the view-model type and then passes the
 * model down: the whole model goes to the general and returns controls, and only its
 * ProductViewModel goes to the product control. Handlers for the shipper-management event are
 * attached to both the general and the returns child. Validation asks all three children and shows
 * one error message naming every failed tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using static CYLATRO.Framework.Core.Tools.Reflection.PropertyAccessHelper;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    /// <summary>
    /// Represents the shipping control, DHL user interface for setting up and configuring shipping settings for DHL.
    /// </summary>
    [ToolboxItem(false)]
    public class Gkv4ShippingControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// Backing field read by both DataSource and DhlDataSource; it stays null until DataSource
        /// is first assigned.
        /// </summary>
        private Gkv4ShippingConfigurationViewModel _dataSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="Gkv4ShippingControl"/> class.
        /// </summary>
        public Gkv4ShippingControl()
        {
            // InitializeComponent must come first because InitializeLocalizations sets Text on tab
            // pages created there; the localized texts then replace the designer defaults.
            InitializeComponent();
            InitializeLocalizations();
        }

        [SuppressMessage(
            "ReSharper",
            "LocalizableElement",
            Justification = "Exception is only shown to developers and does not need to be translated."
        )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get => _dataSource;
            set
            {
                // Only a Gkv4ShippingConfigurationViewModel gets through; any other view-model
                // type raises an InvalidCastException whose message names the actual type.
                if (value is not Gkv4ShippingConfigurationViewModel value2)
                    throw new InvalidCastException(
                        $"Der Typ '{value.GetType()}' kann nicht in den Typ '{GetPropertyName(() => DhlDataSource)}' konvertiert werden"
                    );
                // Routing through DhlDataSource binds the product and returns controls before the
                // general control gets its model.
                DhlDataSource = value2;

                // The general control takes the base-typed reference, which is the same object as
                // value2.
                generalDataControl.DataSource = value;
            }
        }

        private Gkv4ShippingConfigurationViewModel DhlDataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The product tab sees only the nested product view model, while the returns tab
                // gets the whole configuration.
                productControl.DataSource = value.ProductViewModel;
                retourenControl.DataSource = value;
            }
        }

        /// <summary>
        /// There is no backing delegate here, so one subscription attaches the handler to both
        /// children and either tab can raise it. Removing the same delegate detaches it from both.
        /// </summary>
        public override event System.EventHandler OpenShipperManagementEvent
        {
            add
            {
                generalDataControl.OpenShipperManagementEvent += value;
                retourenControl.OpenShipperManagementEvent += value;
            }
            remove
            {
                generalDataControl.OpenShipperManagementEvent -= value;
                retourenControl.OpenShipperManagementEvent -= value;
            }
        }

        /// <summary>
        /// Member of ILocalizable; the constructor also calls it to replace the designer's fixed
        /// tab captions.
        /// </summary>
        public void InitializeLocalizations()
        {
            tpGeneral.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ShippingControl_tpGeneral_Text;
            tpProduct.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ShippingControl_tpProduct_Text;
            tpRetoure.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ShippingControl_tpRetoure_Text;
        }

        /// <inheritdoc cref="ShippingConfigurationControlBase.ValidateVm" />
        [SuppressMessage(
            "ReSharper",
            "LocalizableElement",
            Justification = "Exception is only shown to developers and does not need to be translated."
        )]
        public override bool ValidateVm()
        {
            // All three validations run before any result is checked, so every tab validates even
            // when an earlier one has already failed.
            var generalValidationResult = generalDataControl.ValidateVm();
            var productValidationResult = productControl.ValidateVm();
            var returnValidationResult = retourenControl.ValidateVm();
            // Names are added in general, product, returns order. For example, if product and
            // returns fail, the message is the header, a blank line, and then those two names on
            // separate lines.
            var tabErrors = new List<string>();
            if (!generalValidationResult)
            {
                tabErrors.Add(generalDataControl.DisplayName);
            }

            if (!productValidationResult)
            {
                tabErrors.Add(productControl.DisplayName);
            }

            if (!returnValidationResult)
            {
                tabErrors.Add(retourenControl.DisplayName);
            }

            if (tabErrors.Any())
            {
                var message =
                    $"{CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ShippingControl_ValidateVm_TabErrorMessage_Text} " + Environment.NewLine + Environment.NewLine +
                    string.Join(Environment.NewLine, tabErrors);
                // The message service is resolved from the DI container at the moment of the call,
                // not held by the control.
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                           .ShowMessage(
                               message,
                               CYLATROShippingResources.ShippingConfiguration_DhlVersendenShippingControl_ValidationError_MessageBox_Caption,
                               MessageBoxButton.Ok,
                               MessageBoxIcon.Error
                           );
            }

            // True only when no child reported a failure.
            return !tabErrors.Any();
        }

        /// <inheritdoc cref="IDisposable.Dispose" />
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and the base class
            // is always called afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tpProduct = new TabPage();
            productControl = new ProductControl();
            tpRetoure = new TabPage();
            tpGeneral = new TabPage();
            generalDataControl = new GeneralControl();
            tabControl1 = new TabControl();
            retourenControl = new RetourenControl();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tpProduct.SuspendLayout();
            tpGeneral.SuspendLayout();
            tabControl1.SuspendLayout();
            SuspendLayout();
            //
            // tpRetoure
            //
            tpRetoure.Controls.Add(retourenControl);
            tpRetoure.Location = new Point(4, 22);
            tpRetoure.Name = "tpRetoure";
            tpRetoure.Padding = new Padding(3);
            tpRetoure.Size = new Size(755, 624);
            tpRetoure.TabIndex = 0;
            tpRetoure.Text = "Retoure";
            //
            // retourenControl
            //
            retourenControl.Dock = DockStyle.Fill;
            retourenControl.Location = new Point(3, 3);
            retourenControl.Margin = new Padding(2);
            retourenControl.Name = "retourenControl";
            retourenControl.Size = new Size(749, 618);
            retourenControl.TabIndex = 0;
            //
            // tpProduct
            //
            tpProduct.Controls.Add(productControl);
            tpProduct.Location = new Point(4, 22);
            tpProduct.Name = "tpProduct";
            tpProduct.Padding = new Padding(3);
            tpProduct.Size = new Size(755, 624);
            tpProduct.TabIndex = 0;
            tpProduct.Text = "Produkt";
            //
            // productControl
            //
            productControl.Dock = DockStyle.Fill;
            productControl.Location = new Point(3, 3);
            productControl.Margin = new Padding(2);
            productControl.Name = "productControl";
            productControl.Size = new Size(749, 618);
            productControl.TabIndex = 0;
            //
            // tpGeneral
            //
            tpGeneral.Controls.Add(generalDataControl);
            tpGeneral.Location = new Point(4, 22);
            tpGeneral.Name = "tpGeneral";
            tpGeneral.Padding = new Padding(3);
            tpGeneral.Size = new Size(755, 634);
            tpGeneral.TabIndex = 0;
            tpGeneral.Text = "Allgemein";
            //
            // generalDataControl
            //
            generalDataControl.Dock = DockStyle.Fill;
            generalDataControl.Location = new Point(3, 3);
            generalDataControl.Margin = new Padding(4);
            generalDataControl.Name = "generalDataControl";
            generalDataControl.Size = new Size(749, 628);
            generalDataControl.TabIndex = 0;
            //
            // tabControl1
            //
            tabControl1.Controls.Add(tpGeneral);
            tabControl1.Controls.Add(tpProduct);
            tabControl1.Controls.Add(tpRetoure);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(763, 660);
            tabControl1.TabIndex = 1;
            //
            // Gkv4ShippingControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Name = "Gkv4ShippingControl";
            Size = new Size(763, 770);
            ((ISupportInitialize)errorProvider1).EndInit();
            tpProduct.ResumeLayout(false);
            tpGeneral.ResumeLayout(false);
            tpRetoure.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private RetourenControl retourenControl;
        private TabPage tpProduct;
        private ProductControl productControl;
        private TabPage tpRetoure;
        private TabPage tpGeneral;
        private GeneralControl generalDataControl;
        /// <summary>
        /// The tab order follows the Controls.Add calls in InitializeComponent: general first, then
        /// product, then returns.
        /// </summary>
        private TabControl tabControl1;
    }
}
