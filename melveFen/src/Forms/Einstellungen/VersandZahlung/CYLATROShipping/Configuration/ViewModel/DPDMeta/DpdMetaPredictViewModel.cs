/*
 * Copies the DPD Meta predict flag and predict e-mail from the shipping configuration model into
 * two plain properties, which raise no change notifications, and writes them back unchanged.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta
{
    public class DpdMetaPredictViewModel : ValidatableViewModelBase
    {
        public DpdMetaPredictViewModel(ICylatroShippingConfigurationModel model)
        {
            PredictEnabled = model.DpdMetaPredictEnabled;
            PredictEmail = model.DpdMetaPredictEmail;
        }

        public bool PredictEnabled { get; set; }

        public string PredictEmail { get; set; }

        /// <summary>
        /// Writes to the model passed in, which may differ from the one read in the constructor.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.DpdMetaPredictEnabled = PredictEnabled;
            model.DpdMetaPredictEmail = PredictEmail;
        }
    }
}
