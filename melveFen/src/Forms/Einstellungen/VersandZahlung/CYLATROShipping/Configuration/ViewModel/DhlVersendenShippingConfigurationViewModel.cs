/*
 * View model for a DHL shipping method's settings. The constructor copies the DHL-specific fields
 * from the configuration model into properties the UI edits. It also builds child view models for
 * couriers, export documents and returns. Edits stay local until WriteBackValues pushes them all
 * back into the same model. The model must implement IDhlVersendenProperties, or the casts throw
 * InvalidCastException. Several tabs reuse this one instance as their view model.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using CYLATRO.Shipping.CylatroShippingWebApi.Enums;
using CYLATRO.Shipping.CylatroShippingWebApi.Enums.TransportRelationTypes;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using Newtonsoft.Json;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel
{
    public class DhlVersendenShippingConfigurationViewModel : DhlShippingConfigurationViewModelBase,IMinimumAgeShippingConfig
    {
        private bool _useMinimumAge;
        private int _minimumAge;

        /// <summary>
        /// The body runs after the base constructor. The returns view model is built last, so it
        /// receives this instance with all the fields above already loaded from the model.
        /// </summary>
        [JsonConstructor]
        public DhlVersendenShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName)
            : base(model, possibleShipperAccounts, versandartName)
        {
            // The model stores the insurance type as an int. It is cast to DhlInsuranceType here
            // and back to int in WriteBackValues, so an int with no matching enum member passes
            // through unchanged.
            InsuranceType = (DhlInsuranceType)((IDhlVersendenProperties)model).InsuranceType;
            MinimumAge = ((IDhlVersendenProperties) model).MinimumAge;
            UseMinimumAge = ((IDhlVersendenProperties) model).UseMinimumAge;
            MinimumAge = ((IDhlVersendenProperties) model).MinimumAge;
            UsePersonally = ((IDhlVersendenProperties) model).UsePersonally;
            UseReturnReceipe = ((IDhlVersendenProperties) model).UseReturnReceipe;
            KurierdiensteViewModel = new DhlVersendenKurierdiensteViewModel(model, BaseShippingAccount);
            ExportDocumentsViewModel = new IntrashipExportDocumentsSettingsViewModel(model);
            ReturnViewModel = new DhlVersendenReturnViewModel(model, this);
        }

        /// <summary>
        /// Convenience overload that passes an empty method name to the main constructor.
        /// </summary>
        public DhlVersendenShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
            : this(model, possibleShipperAccounts, "")
        {
        }

        /// <summary>
        /// The view models of the acceptance and identification, international and returns tabs that DhlVersendenShippingControl
        /// hands on; written from that caller: no file holds the first two tabs' own view models, so they edit these settings;
        /// the returns tab's is DhlVersendenReturnViewModel (named by its resources).
        /// </summary>
        public ShippingConfigurationViewModelBase IdentificationViewModel => this;

        public ShippingConfigurationViewModelBase InternationalViewModel => this;

        public DhlVersendenReturnViewModel ReturnViewModel { get; }

        /// <summary>
        /// The couriers' settings (the first commit's DhlVersendenKurierdiensteViewModel on the model's ICourierProperties),
        /// checked for a DHL courier account of the chosen account; the general tab shows them.
        /// </summary>
        public DhlVersendenKurierdiensteViewModel KurierdiensteViewModel { get; }

        /// <summary>
        /// The export documents of international shipments (the first commit's DHL export documents' view model on the
        /// model's settings), which the international tab shows.
        /// </summary>
        public IntrashipExportDocumentsSettingsViewModel ExportDocumentsViewModel { get; }

        public DhlInsuranceType InsuranceType { get; set; }
        public bool UseReturnReceipe { get; set; }
        public bool UsePersonally { get; set; }
        public override string Title => Properties.Resources.Gtng4kKMEx65i9OL_e("84ceRDwtq1pMBH9j181gac7RZaxPafqlc4nukpO/dbGKymVknFfvrwlQl81YXSMu98cAAPBrG8fB3DwQifjmAw==");
        public override string HotLinkUrl => Properties.Resources.Gtng4kKMEx65i9OL_e("1B2tLmjgTJ5VbclxyJ98qX2oKGp4TCKChwb6vACHwGtK8Nyn1KDczlJ1c7a0KsdE+gA+0fQy9edBHYjPk4uzjg==");

        /// <summary>
        /// Plain backing-field properties with no change notification and no validation;
        /// ValidateMinimumAge has to be called to check them.
        /// </summary>
        public bool UseMinimumAge
        {
            get
            {
                return _useMinimumAge;
            }
            set
            {
                _useMinimumAge = value;
            }
        }

        public int MinimumAge
        {
            get
            {
                return _minimumAge;
            }
            set
            {
                _minimumAge = value;
            }
        }

        /// <summary>
        /// Returns an empty string when the setting is valid and a localized message otherwise. The
        /// range is only checked when UseMinimumAge is on, and then ages 2 to 99 pass: 1 fails the
        /// lower bound, 18 passes, and 100 fails the upper bound. A disabled minimum age is valid
        /// whatever MinimumAge holds.
        /// </summary>
        public string ValidateMinimumAge()
        {
            if (UseMinimumAge)
            {
                if(MinimumAge <= 1 || MinimumAge > 99)
                    return Properties.Resources.Gtng4kKMEx65i9OL_e("uC3MXKhT5P8oaWVQy85UGXb+9vuQhkIp/BPEvE1dnMzgm9d8JPnVfDvukKLu7cB51Nz11vP9N8mW/FsG0uKt+K6Dz8yW+9Aya7mJv6jTa4/PCYzVLH0Lf8OzAR3j3feT");
                else
                    return "";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Base values are written first, then this class's own fields, then each child view model
        /// writes its own part. Enums go back as their int values, and the same model cast rule as
        /// in the constructor applies.
        /// </summary>
        public override void WriteBackValues()
        {
            base.WriteBackValues();
            ((IDhlVersendenProperties)_model).InsuranceType = (int)InsuranceType;
            ((IDhlVersendenProperties)_model).UseMinimumAge = UseMinimumAge;
            ((IDhlVersendenProperties)_model).MinimumAge = MinimumAge;
            ((IDhlVersendenProperties)_model).UsePersonally = UsePersonally;
            ((IDhlVersendenProperties)_model).UseReturnReceipe = UseReturnReceipe;
            // Each child view model keeps its own edited copy, so without these calls courier,
            // export document and return changes would not reach the model.
            KurierdiensteViewModel.WriteBackValues();
            ExportDocumentsViewModel.WriteBackValues();
            ReturnViewModel.WriteBackValues();
        }
    }
}
