/*
 * Translates the export invoice kind, Proforma or Commercial, between the persisted enum and the
 * view-model enum. FromDb goes from the persisted type to the view-model type, and ToDb goes back.
 */
using prireTec.classes.Models.Shipping.Enum.DHLShared;
using System;
using Enums = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper
{
    public static class ExportDocumentInvoiceTypesMapper
    {
        #region Public Methods

        /// <summary>
        /// Matches by member name rather than by numeric cast, so the two enums may number their
        /// members differently.
        /// </summary>
        public static Enums.ExportDocumentInvoiceTypes FromDb(ExportDocumentInvoiceTypes exportDocumentInvoiceType)
        {
            switch (exportDocumentInvoiceType)
            {
                case ExportDocumentInvoiceTypes.Proforma:
                    return Enums.ExportDocumentInvoiceTypes.Proforma;

                case ExportDocumentInvoiceTypes.Commercial:
                    return Enums.ExportDocumentInvoiceTypes.Commercial;

                default:
                    // No None case exists here, so any value other than Proforma or Commercial
                    // throws ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException(nameof(exportDocumentInvoiceType));
            }
        }

        /// <summary>
        /// Inverse of FromDb: ToDb(FromDb(Commercial)) yields Commercial again.
        /// </summary>
        public static ExportDocumentInvoiceTypes ToDb(Enums.ExportDocumentInvoiceTypes exportDocumentInvoiceType)
        {
            switch (exportDocumentInvoiceType)
            {
                case Enums.ExportDocumentInvoiceTypes.Proforma:
                    return ExportDocumentInvoiceTypes.Proforma;

                case Enums.ExportDocumentInvoiceTypes.Commercial:
                    return ExportDocumentInvoiceTypes.Commercial;

                default:
                    throw new ArgumentOutOfRangeException(nameof(exportDocumentInvoiceType));
            }
        }

        #endregion Public Methods
    }
}
