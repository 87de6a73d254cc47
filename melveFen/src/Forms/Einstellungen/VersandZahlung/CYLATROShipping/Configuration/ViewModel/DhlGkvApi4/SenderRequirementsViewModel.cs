/*
 * Holds the sender requirement switch and its free text. Both are read from the model in the
 * constructor and written back unchanged by WriteBackValues. ValidateSenderRequirements applies
 * the only rule: enabled requirements need text.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{
    public class SenderRequirementsViewModel:ValidatableViewModelBase
    {
        public SenderRequirementsViewModel(ICylatroShippingConfigurationModel model)
        {
            Enabled = model.DhlGkvApi4SenderRequirementEnabled;
            Text = model.DhlGkvApi4SenderRequirementText;
        }

        public bool Enabled { get; set; }
        public string Text { get; set; }

        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4SenderRequirementEnabled = Enabled;
            model.DhlGkvApi4SenderRequirementText = Text;
        }

        /// <summary>
        /// Returns an empty string when valid. Enabled with null or empty text returns the message,
        /// while whitespace-only text passes.
        /// </summary>
        public string ValidateSenderRequirements()
        {
            if (Enabled && string.IsNullOrEmpty(Text))
            {
                return VersandklassenResources
                    .SenderRequirementsViewModel_ValidateSenderRequirements_Individueller_Hinweis_muss_gefüllt_sein_;
            }

            return string.Empty;
        }
    }
}
