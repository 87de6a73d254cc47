/*
 * A Windows Forms control for the DHL shipping configuration that holds six tab pages, each
 * hosting a child control, and spreads one view model across them. Setting DataSource gives the
 * whole view model to the general, weight/size and COD children, and its identification,
 * international and return sub view models to the other three. ValidateVm runs every child's
 * validation, shows one warning naming the failing tabs, and returns whether all passed. The
 * shipper-management event is relayed by subscribing handlers to the general and return children.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using static melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden
{
    public partial class DhlVersendenShippingControl : melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ShippingConfigurationControlBase, ILocalizable
    {
        #region Private Fields
        /// <summary>
        /// Created only when not in design mode, so the DataSource accessors rely on runtime
        /// construction.
        /// </summary>
        private readonly SimpleViewModelBinder<DhlVersendenShippingConfigurationViewModel> _binder;
        
        private string _validationError_Listing_Message_Caption_Text = string.Empty;
        private string _validationError_MessageBox_Caption_Text = string.Empty;
        #endregion
        #region Public Ctor
        public DhlVersendenShippingControl()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                _binder = new SimpleViewModelBinder<DhlVersendenShippingConfigurationViewModel>(this, errorProvider1);
            }

            // Must run after InitializeComponent, because it reads DisplayName from child controls
            // created there.
            InitializeLocalizations();
        }
        #endregion

        #region Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get { return this.DhlVersendenDataSource; }
            set
            {
                // Null passes through and clears the binding; any other subclass of
                // ShippingConfigurationViewModelBase raises InvalidCastException.
                if (value is not null and not DhlVersendenShippingConfigurationViewModel)
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{nameof(DhlVersendenDataSource)}' konvertiert werden");
                }
                this.DhlVersendenDataSource = value as DhlVersendenShippingConfigurationViewModel;
            }
        }

        private DhlVersendenShippingConfigurationViewModel DhlVersendenDataSource
        {
            get { return _binder.DataSource; }
            set
            {
                _binder.DataSource = value;
                dhlVersendenGeneralControl.DataSource = value;
                dhlVersendenWieghtAndSizeControl.DataSource = value;
                dhlVersendenCodControl.DataSource = value;
                // On null, only the binder and the first three children are cleared; the other
                // three keep their previous view models, as sub view models can't be read from
                // null.
                if (value is not null)
                {
                    dhlVersendenIdentificationControl.DataSource = value.IdentificationViewModel;
                    dhlVersendenInternationalControl.DataSource = value.InternationalViewModel;
                    dhlVersendenRetourenControl.DataSource = value.ReturnViewModel;
                }
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Localizes the tab captions and the validation message texts
        /// </summary>
        public void InitializeLocalizations()
        {
            tpRetouren.Text = dhlVersendenRetourenControl.DisplayName;
            tpIdentification.Text = dhlVersendenIdentificationControl.DisplayName;
            tpInternational.Text = dhlVersendenInternationalControl.DisplayName;
            tpCOD.Text = dhlVersendenCodControl.DisplayName;
            tpWeigthAndSize.Text = dhlVersendenWieghtAndSizeControl.DisplayName;
            tpGeneral.Text = dhlVersendenGeneralControl.DisplayName;

            // These texts are later read by ValidateVm for the warning's header and title.
            _validationError_Listing_Message_Caption_Text = ShippingConfiguration_DhlVersendenShippingControl_ValidationError_Listing_Caption_Text;
            _validationError_MessageBox_Caption_Text = ShippingConfiguration_DhlVersendenShippingControl_ValidationError_MessageBox_Caption;
        }

        public override bool ValidateVm()
        {
            // All six ValidateVm calls run while the dictionary is built, so every child validates
            // even after an earlier one fails; two children sharing a DisplayName would make Add
            // throw.
            var validationStates = new Dictionary<string, bool>
            {
                { dhlVersendenGeneralControl.DisplayName, dhlVersendenGeneralControl.ValidateVm() },
                { dhlVersendenInternationalControl.DisplayName, dhlVersendenInternationalControl.ValidateVm() },
                { dhlVersendenIdentificationControl.DisplayName, dhlVersendenIdentificationControl.ValidateVm() },
                { dhlVersendenRetourenControl.DisplayName, dhlVersendenRetourenControl.ValidateVm() },
                { dhlVersendenWieghtAndSizeControl.DisplayName, dhlVersendenWieghtAndSizeControl.ValidateVm() },
                { dhlVersendenCodControl.DisplayName, dhlVersendenCodControl.ValidateVm() }
            };

            if (validationStates.Values.Any(a => a is false))
            {
                var sb = new StringBuilder();
                // The message is the header, a blank line, then one failing tab caption per line;
                // for example, failures in International and COD give a header followed by those
                // two names.
                sb.AppendLine(_validationError_Listing_Message_Caption_Text);
                sb.AppendLine();
                foreach (var element in validationStates.Where(a => a.Value is false))
                {
                    sb.AppendLine(element.Key);
                }

                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(sb.ToString(), _validationError_MessageBox_Caption_Text,
                    MessageBoxButton.OK, MessageBoxIcon.Warning, false);
            }

            // True only when all six entries are true, which is the opposite of the Any check
            // above, so the warning appears exactly when false is returned.
            return validationStates.Values.All(a => a is true);
        }

        public override event EventHandler OpenShipperManagementEvent
        {
            // A handler is attached to both children, so it fires when either raises the event;
            // remove mirrors this to detach it from both.
            add
            {
                this.dhlVersendenGeneralControl.OpenShipperManagementEvent += value;
                this.dhlVersendenRetourenControl.OpenShipperManagementEvent += value;
            }
            remove
            {
                this.dhlVersendenGeneralControl.OpenShipperManagementEvent -= value;
                this.dhlVersendenRetourenControl.OpenShipperManagementEvent -= value;
            }
        }
        #endregion
    }
}
