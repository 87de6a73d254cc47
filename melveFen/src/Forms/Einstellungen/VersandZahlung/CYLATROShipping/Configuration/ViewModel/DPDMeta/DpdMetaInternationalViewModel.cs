using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta
{
    /// <summary>
    /// ViewModel for DPD Meta international goods settings
    /// </summary>
    public class DpdMetaInternationalViewModel : ValidatableViewModelBase
    {
        public DpdMetaInternationalViewModel(ICylatroShippingConfigurationModel model)
        {
            // Converts the stored terms and export reason into UI enums through the shared
            // mappers; the export documents view model maps the same fields.
            DpdMetaInternationalCustom = DpdMetaInternationalCustomTermsMapper.FromDb(model.DpdMetaInternationalCustomTerm);
            DpdMetaInternationalCustomExport = DpdMetaInternationalCustomExportReasonMapper.FromDb(model.DpdMetaInternationalCustomExportReason);
            Enabled = model.DpdMetaInternationalEnabled;
        }

        /// <summary>
        /// Gets or sets whether international goods are enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the terms of trade for international shipping
        /// </summary>
        public DpdMetaInternationalCustomTerms DpdMetaInternationalCustom { get; set; }

        /// <summary>
        /// Gets or sets the export reason for customs
        /// </summary>
        public DpdMetaInternationalCustomExportReasons DpdMetaInternationalCustomExport { get; set; }

        /// <summary>
        /// Shares the customs terms and export reason fields with DpdMetaExportDocumentsViewModel;
        /// if both write, the later write wins.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.DpdMetaInternationalEnabled = Enabled;
            model.DpdMetaInternationalCustomTerm = DpdMetaInternationalCustomTermsMapper.ToDb(DpdMetaInternationalCustom);
            model.DpdMetaInternationalCustomExportReason = DpdMetaInternationalCustomExportReasonMapper.ToDb(DpdMetaInternationalCustomExport);
        }
    }
}
