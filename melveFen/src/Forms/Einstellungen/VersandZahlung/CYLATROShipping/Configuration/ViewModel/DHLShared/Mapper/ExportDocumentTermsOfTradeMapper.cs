/*
 * Maps the terms of trade for export documents between the persisted enum and the view-model enum,
 * matching members strictly by name. Both directions cover the same six members: DDP, DDU, DDX,
 * DXV, DAP and None. Each of these survives a FromDb/ToDb round trip unchanged.
 */
using prireTec.classes.Models.Shipping.Enum.ExportDocuments;
using System;
using Enums = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper
{
    public static class ExportDocumentTermsOfTradeMapper
    {
        /// <summary>
        /// A switch is used rather than a numeric cast, so the two enums may order or number their
        /// members differently and still map correctly.
        /// </summary>
        public static Enums.ExportDocumentTermsOfTrade FromDb(ExportDocumentTermsOfTrade exportDocumentTermsOfTrade)
        {
            switch (exportDocumentTermsOfTrade)
            {
                case ExportDocumentTermsOfTrade.DDP:
                    return Enums.ExportDocumentTermsOfTrade.DDP;

                case ExportDocumentTermsOfTrade.DDU:
                    return Enums.ExportDocumentTermsOfTrade.DDU;

                case ExportDocumentTermsOfTrade.DDX:
                    return Enums.ExportDocumentTermsOfTrade.DDX;

                case ExportDocumentTermsOfTrade.DXV:
                    return Enums.ExportDocumentTermsOfTrade.DXV;

                case ExportDocumentTermsOfTrade.DAP:
                    return Enums.ExportDocumentTermsOfTrade.DAP;

                // None is an ordinary case here, so an absent term maps to None rather than
                // throwing.
                case ExportDocumentTermsOfTrade.None:
                    return Enums.ExportDocumentTermsOfTrade.None;

                default:
                    // Anything outside the six names, such as an undefined integer cast to the
                    // enum, throws ArgumentOutOfRangeException naming the parameter.
                    throw new ArgumentOutOfRangeException(nameof(exportDocumentTermsOfTrade));
            }
        }

        /// <summary>
        /// Mirror of FromDb. For example, Enums.ExportDocumentTermsOfTrade.DAP becomes the
        /// persisted DAP.
        /// </summary>
        public static ExportDocumentTermsOfTrade ToDb(Enums.ExportDocumentTermsOfTrade exportDocumentTermsOfTrade)
        {
            switch (exportDocumentTermsOfTrade)
            {
                case Enums.ExportDocumentTermsOfTrade.DDP:
                    return ExportDocumentTermsOfTrade.DDP;

                case Enums.ExportDocumentTermsOfTrade.DDU:
                    return ExportDocumentTermsOfTrade.DDU;

                case Enums.ExportDocumentTermsOfTrade.DDX:
                    return ExportDocumentTermsOfTrade.DDX;

                case Enums.ExportDocumentTermsOfTrade.DXV:
                    return ExportDocumentTermsOfTrade.DXV;

                case Enums.ExportDocumentTermsOfTrade.DAP:
                    return ExportDocumentTermsOfTrade.DAP;

                case Enums.ExportDocumentTermsOfTrade.None:
                    return ExportDocumentTermsOfTrade.None;

                default:
                    throw new ArgumentOutOfRangeException(nameof(exportDocumentTermsOfTrade));
            }
        }
    }
}
