using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta
{
    /// <summary>
    /// ViewModel for DPD Meta hazardous goods settings
    /// </summary>
    public class DpdMetaHazardousViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// A null model leaves every property at its default: false for Enabled and null for the
        /// strings.
        /// </summary>
        public DpdMetaHazardousViewModel(ICylatroShippingConfigurationModel model)
        {
            if (model == null)
                return;

            // The doubled DpdMetaDpdMeta prefix is the model's actual property name.
            Enabled = model.DpdMetaDpdMetaHazardousEnabled;
            HazardousIdentificationClass = model.DpdMetaHazardousIdentificationClass;
            HazardousIdentificationUnNo = model.DpdMetaHazardousIdentificationUnNo;
            // Weight and factor are kept as free text; nothing here checks that they are numbers.
            HazardousWeight = model.DpdMetaHazardousWeight;
            HazardousDescription = model.DpdMetaHazardousDescription;
            HazardousFactor = model.DpdMetaHazardousFactor;
            HazardousClassCode = model.DpdMetaHazardousClassCode;
            // Stored as a string even though it describes a yes or no choice.
            HazardousNotOtherwiseSpecified = model.DpdMetaHazardousNotOtherwiseSpecified;
            HazardousPackingGroup = model.DpdMetaHazardousPackingGroup;
            HazardousSubsidiaryRisk = model.DpdMetaHazardousSubsidiaryRisk;
            HazardousTunnelRestrictionCode = model.DpdMetaHazardousTunnelRestrictionCode;
            HazardousPackingCode = model.DpdMetaHazardousPackingCode;
        }

        /// <summary>
        /// Gets or sets whether hazardous goods are enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the hazardous ID class
        /// </summary>
        public string HazardousIdentificationClass { get; set; }

        /// <summary>
        /// Gets or sets the hazardous UN number
        /// </summary>
        public string HazardousIdentificationUnNo { get; set; }

        /// <summary>
        /// Gets or sets the hazardous weight
        /// </summary>
        public string HazardousWeight { get; set; }

        /// <summary>
        /// Gets or sets the hazardous description
        /// </summary>
        public string HazardousDescription { get; set; }

        /// <summary>
        /// Gets or sets the factor (points)
        /// </summary>
        public string HazardousFactor { get; set; }

        /// <summary>
        /// Gets or sets the hazardous class code
        /// </summary>
        public string HazardousClassCode { get; set; }

        /// <summary>
        /// Gets or sets whether goods are not otherwise specified
        /// </summary>
        public string HazardousNotOtherwiseSpecified { get; set; }

        /// <summary>
        /// Gets or sets the packing group
        /// </summary>
        public string HazardousPackingGroup { get; set; }

        /// <summary>
        /// Loaded and written back like the other hazardous fields, but has no doc comment.
        /// </summary>
        public string HazardousPackingCode { get; set; }

        /// <summary>
        /// Gets or sets the subsidiary risk
        /// </summary>
        public string HazardousSubsidiaryRisk { get; set; }

        /// <summary>
        /// Gets or sets the tunnel restriction code
        /// </summary>
        public string HazardousTunnelRestrictionCode { get; set; }

        /// <summary>
        /// Same null guard as the constructor: with no model nothing is written and no error is
        /// raised.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            if (model == null)
                return;

            model.DpdMetaDpdMetaHazardousEnabled = Enabled;
            model.DpdMetaHazardousIdentificationClass = HazardousIdentificationClass;
            model.DpdMetaHazardousIdentificationUnNo = HazardousIdentificationUnNo;
            model.DpdMetaHazardousWeight = HazardousWeight;
            model.DpdMetaHazardousDescription = HazardousDescription;
            model.DpdMetaHazardousFactor = HazardousFactor;
            model.DpdMetaHazardousClassCode = HazardousClassCode;
            model.DpdMetaHazardousNotOtherwiseSpecified = HazardousNotOtherwiseSpecified;
            model.DpdMetaHazardousPackingGroup = HazardousPackingGroup;
            model.DpdMetaHazardousPackingCode = HazardousPackingCode;
            model.DpdMetaHazardousSubsidiaryRisk = HazardousSubsidiaryRisk;
            model.DpdMetaHazardousTunnelRestrictionCode = HazardousTunnelRestrictionCode;
        }
    }
}
