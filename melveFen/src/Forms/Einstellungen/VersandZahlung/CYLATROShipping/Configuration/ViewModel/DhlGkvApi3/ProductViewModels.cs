using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Model;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using CYLATRO.Wawi.Customers.Types;
using CYLATRO.Wawi.Taxes.Types;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3
{
    /// <summary>
    /// A viewmodel for the return singular items
    /// </summary>
    public class RetourenViewModel : ValidatableViewModelBase
    {
        private bool _showNationalBeilegeRetoure;

        /// <summary>
        /// Create a new return view model
        /// </summary>
        /// <param name="model"></param>
        /// <param name="ekpRepository">A repository to get an ekp from</param>
        /// <param name="kShipperAccount">account for which to load ekps</param>
        /// <param name="openEkpManagementCommand">A command to open the ekp management</param>
        /// <param name="possibleShipperAccounts">All possible shipper accounts</param>
        public RetourenViewModel(ICylatroShippingConfigurationModel model, IDhlEkpRepository ekpRepository, int kShipperAccount, Action<int> openEkpManagementCommand,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
        {
            // All three sub view models are built from the same model instance, so each later
            // writes its own fields back into that shared configuration.
            EnclosedReturnViewModel = new EnclosedReturnViewModel(model, ekpRepository, kShipperAccount, openEkpManagementCommand);
            RosyReturnViewModel = new RosyReturnViewModel(model, possibleShipperAccounts);
            RosyBeilegeRetourenViewModel = new RosyBeilegeRetourenViewModel(model);
            // The handler forwards every change of the beilege sub view model under the same
            // property name, so bindings on this view model refresh when the sub view model
            // changes; nothing in this file unsubscribes it.
            RosyBeilegeRetourenViewModel.PropertyChanged += RosyBeilegeRetourenViewModelOnPropertyChanged;
        }

        private void RosyBeilegeRetourenViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raising with the sub view model's property name only reaches bindings that use a
            // matching name on this class, such as IsEnabledForBeilegeReturnService.
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Sub view model for rosy return
        /// </summary>
        public RosyReturnViewModel RosyReturnViewModel { get; set; }

        /// <summary>
        /// Sub view model for rosy beilege retoure
        /// </summary>
        public RosyBeilegeRetourenViewModel RosyBeilegeRetourenViewModel { get; set; }

        /// <summary>
        /// Sub model for enclosed return
        /// </summary>
        public EnclosedReturnViewModel EnclosedReturnViewModel { get; set; }

        /// <summary>
        /// Determines if the service is enabled
        /// </summary>
        public bool IsEnabledForBeilegeReturnService
        {
            // This property stores nothing itself; the sub view model keeps the value, and this
            // wrapper only raises the change notice on this class.
            get => RosyBeilegeRetourenViewModel.IsEnabledForBeilegeReturnService;
            set
            {
                RosyBeilegeRetourenViewModel.IsEnabledForBeilegeReturnService = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Shows the national beilege retoure part
        /// </summary>
        public bool ShowNationalBeilegeRetoure
        {
            get => _showNationalBeilegeRetoure;
            set
            {
                _showNationalBeilegeRetoure = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Writes changed model values back into the database model
        /// </summary>
        /// <param name="model">Database model of dhl gkvapi3 shipper account which to update</param>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            // The enclosed return is always written, but the rosy return only when the model has
            // returns enabled, so a disabled return keeps its previously stored rosy values.
            EnclosedReturnViewModel.WriteBackValues(model);
            // The flag is read from the passed model, so a value written into it before this call
            // decides whether the rosy return is saved.
            if (model.IsEnabledForReturn)
            {
                RosyReturnViewModel.WriteBackValues();
            }

            // The beilege return is written regardless of ShowNationalBeilegeRetoure, so it is the
            // earlier call to CleanUpValues that decides what lands here.
            RosyBeilegeRetourenViewModel.WriteBackValues();
        }

        /// <summary>
        /// Gets the list of error texts for invalid products
        /// </summary>
        /// <returns>List of error texts</returns>
        public List<string> GetErrorTexts()
        {
            var result = new List<string>();
            // An enabled enclosed return needs an ekp; with none selected the error list gets one
            // entry, and otherwise it stays empty.
            if (EnclosedReturnViewModel.Enabled && EnclosedReturnViewModel.ReturnEkp == null)
            {
                result.Add(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductViewModel_EnclosedReturn_NoEkpSelected_Error_Text);
            }

            return result;
        }

        /// <summary>
        /// Loads the available ekps
        /// </summary>
        public void LoadEkp()
        {
            EnclosedReturnViewModel.LoadEkp();
        }

        /// <summary>
        /// Changes the shipper account when the Shipper changes
        /// </summary>
        /// <param name="kShipperAccount">Shipper account for which to load ekps</param>
        public void SetShipperAccount(int kShipperAccount)
        {
            // Only the stored account id is changed here; the ekp list is reloaded later through
            // LoadEkp.
            EnclosedReturnViewModel.kShipperAccount = kShipperAccount;
        }
    }

    /// <summary>
    /// View model for the Frachtführerhinweise
    /// </summary>
    public class SenderRequirementsViewModel: ValidatableViewModelBase
    {
        /// <summary>
        /// Initializes a new shipping account given the model
        /// </summary>
        /// <param name="model">Database model of dhl gkvapi3 shipper account which to update</param>
        public SenderRequirementsViewModel(ICylatroShippingConfigurationModel model)
        {
            Enabled = model.SenderRequirementEnabled;
            Text = model.SenderRequirementText;
        }

        /// <summary>
        /// Determines if the service is selected
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Text der Frachtführer-Hinweise
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Writes changed model values back into the database model
        /// </summary>
        /// <param name="model">Database model of dhl gkvapi3 shipper account which to update</param>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.SenderRequirementEnabled = Enabled;
            model.SenderRequirementText = Text;
        }

        /// <summary>
        /// Validates the fields in this view model
        /// </summary>
        /// <returns>Error text</returns>
        public string ValidateSenderRequirements()
        {
            // Null and empty text both fail only while the hint is enabled; a disabled hint may
            // keep any text, including null.
            if (Enabled && string.IsNullOrEmpty(Text))
            {
                return VersandklassenResources.SenderRequirementsViewModel_ValidateSenderRequirements_Individueller_Hinweis_muss_gefüllt_sein_;
            }

            // An empty string signals that there is no error.
            return string.Empty;
        }
    }
}
