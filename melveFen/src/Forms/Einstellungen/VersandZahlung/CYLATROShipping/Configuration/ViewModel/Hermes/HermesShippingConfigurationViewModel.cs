/*
 * Holds the Hermes-specific settings of a shipping configuration for editing. The constructor
 * copies bulk freight, package size, cash-on-delivery settings and the return-service account out
 * of the model, turning stored enums into view enums through the mappers. WriteBackValues copies
 * them back, converting in the other direction. Both directions go through _model, which comes
 * from the base class, so edits only reach the model once WriteBackValues is called.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes
{
    public class HermesShippingConfigurationViewModel : ShippingConfigurationViewModelBase
    {
        private SelectShipperAccountViewModel _returnServiceShipperAccount;

        public HermesShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) :
            base(model, possibleShipperAccounts, versandartName)
        {
            Bulkfreight = model.Bulkfreight;
            // The size type is only reachable through IHermesProperties, so the model must
            // implement it or the cast throws InvalidCastException; a stored size outside XS to XL
            // makes the mapper throw ArgumentOutOfRangeException.
            HermesSizeType = HermesSizeTypesMapper.FromDb(((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesProperties)model).HermesSizeType);
            CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(model.CodAmountDistributionType);
            CodReference = model.CodReference;

            IsEnabledForReturnService = model.IsEnabledForReturn;
            // The selector is offered only accounts of type Return and starts from the return
            // account stored in the model.
            ReturnServiceShipperAccount = new SelectShipperAccountViewModel(possibleShipperAccounts, model.ReturnServiceShipperAccount,
                new[] { AccountTypes.Return });
            // If the selector ends up with no account although the model holds one, and it is not
            // on the test system, the stored account is wrapped in a new
            // SlimShipperAccountViewModel and assigned directly.
            if (ReturnServiceShipperAccount.ShipperAccount == null && _model.ReturnServiceShipperAccount != null && !ReturnServiceShipperAccount.Testsystem)
            {
                ReturnServiceShipperAccount.ShipperAccount = new SlimShipperAccountViewModel(_model.ReturnServiceShipperAccount);
            }
        }

        public HermesShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts) : this(model, possibleShipperAccounts, "")
        {
        }

        public bool Bulkfreight { get; set; }

        public HermesSizeTypes HermesSizeType { get; set; }

        public SelectShipperAccountViewModel ReturnServiceShipperAccount
        {
            get => _returnServiceShipperAccount;
            set
            {
                _returnServiceShipperAccount = value;
            }
        }

        public override string Title => CYLATROShippingResources.ShippingConfiguration_HermesShippingConfigurationViewModel_Title_Text;

        public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_HermesShippingConfigurationViewModel_HotLinkUrl_Text;

        public CodAmountDistributionTypes CodAmountDistributionType { get; set; }

        public string CodReference { get; set; }

        public override void WriteBackValues()
        {
            // The base values are written first, then the Hermes fields on top of them.
            base.WriteBackValues();

            _model.Bulkfreight = Bulkfreight;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesProperties)_model).HermesSizeType = HermesSizeTypesMapper.ToDb(HermesSizeType);
            _model.CodReference = CodReference;
            _model.CodAmountDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
            _model.IsEnabledForReturn = IsEnabledForReturnService;
            // When return service is enabled outside the test system, ShipperAccount must be set,
            // because its Model is read here; in every other case the stored return account is
            // cleared.
            if (IsEnabledForReturnService && (!ReturnServiceShipperAccount.Testsystem))
            {
                _model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
            }
            else
            {
                _model.ReturnServiceShipperAccount = null;
            }
        }
    }
}
