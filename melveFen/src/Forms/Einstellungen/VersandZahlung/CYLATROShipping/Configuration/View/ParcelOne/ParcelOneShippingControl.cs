/*
 * Hosts the ParcelOne shipping configuration on two tabs: one holds the general control and one
 * the delivery-options control. Setting DataSource requires a
 * ParcelOneShippingConfigurationViewModel and hands that one instance to both children, while
 * reading it returns the general control's DataSource. Validation asks both children in turn and
 * brings the failing one's tab to the front. The shipper-management event has no storage of its
 * own and is routed to the general control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Common.Rulegroup;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    public partial class ParcelOneShippingControl : ShippingConfigurationControlBase, ILocalizable
    {
        #region events
        /// <summary>
        /// Handlers are attached to and removed from the general control's
        /// OpenShipperManagementView event, so they run whenever that control raises it.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            add => _parcelOneGeneralControl.OpenShipperManagementView += value;
            remove => _parcelOneGeneralControl.OpenShipperManagementView -= value;
        }
        #endregion

        #region constructors and destructors
        public ParcelOneShippingControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the tab captions that the
            // designer code set.
            InitializeLocalizations();
        }
        #endregion

        #region methods
        /// <summary>
        /// Both children are always validated, with no early exit, so each can show its own errors.
        /// If both fail, the delivery-options tab stays selected because it is selected last.
        /// </summary>
        public override bool ValidateVm()
        {
            var result = new List<bool>();

            if (!_parcelOneGeneralControl.ValidateVm())
            {
                result.Add(false);
                tcParcelOne.SelectedTab = tpGeneral;
            }

            if (!_deliveryOptionsControl.ValidateVm())
            {
                result.Add(false);
                tcParcelOne.SelectedTab = tpDeliveryOptions;
            }

            // All on an empty list gives true, so the result is false only when at least one child
            // added false.
            return result.All(static a => a);
        }
        #endregion

        #region localization
        public void InitializeLocalizations()
        {
            tpGeneral.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneShippingControl_tpGeneral_Text;
            tpDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneShippingControl_tpDeliveryOptions_Text;
        }
        #endregion

        #region binding props
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get => _parcelOneGeneralControl.DataSource;
            set
            {
                // A null value also fails this pattern, so null throws as well, just like a view
                // model of another type.
                if (value is not ParcelOneShippingConfigurationViewModel vm)
                {
                    throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => DataSource)}' konvertiert werden");
                }

                // Both children receive the same view-model object, so edits made on either tab
                // change one shared instance.
                _parcelOneGeneralControl.DataSource = vm;
                _deliveryOptionsControl.DataSource = vm;
            }
        }
        #endregion
    }
}
