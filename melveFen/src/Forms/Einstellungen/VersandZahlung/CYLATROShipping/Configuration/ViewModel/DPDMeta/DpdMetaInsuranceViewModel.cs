using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta
{
    /// <summary>
    /// ViewModel for DPD Meta insurance settings
    /// </summary>
    public class DpdMetaInsuranceViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// A null model is not guarded here and fails on the first property read.
        /// </summary>
        public DpdMetaInsuranceViewModel(ICylatroShippingConfigurationModel model)
        {
            Enabled = model.DpdMetaInsuranceEnabled;
            Amount = model.DpdMetaInsuranceAmount;
            Description = model.DpdMetaInsuranceDescription;
        }

        /// <summary>
        /// Gets or sets whether explicit insurance is enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the insurance amount
        /// </summary>
        public string Amount { get; set; }

        /// <summary>
        /// Gets or sets the insurance description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Copies the three insurance values back unchanged.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.DpdMetaInsuranceEnabled = Enabled;
            model.DpdMetaInsuranceAmount = Amount;
            model.DpdMetaInsuranceDescription = Description;
        }
    }
}
