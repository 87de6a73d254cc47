/*
 * Translates the export document type between the stored enum and the view model enum. The pairs
 * do not follow the member names: stored Sale is shown as Documents, Document as Sample, Sample as
 * SaleGoods and Undefined as Other, while Gift and GoodsReturn match.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using DbExportDocumentExportTypes = prireTec.classes.Models.Shipping.Enum.ExportDocuments.ExportDocumentExportTypes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;

public static class ExportDocumentExportTypesMapper
{
    /// <summary>
    /// Undefined is the only stored value mapped to Other.
    /// </summary>
    public static ExportDocumentExportTypes FromDb(DbExportDocumentExportTypes exportDocumentsExportType)
    {
        return exportDocumentsExportType switch
        {
            DbExportDocumentExportTypes.Undefined => ExportDocumentExportTypes.Other,
            DbExportDocumentExportTypes.Sale => ExportDocumentExportTypes.Documents,
            DbExportDocumentExportTypes.Gift => ExportDocumentExportTypes.Gift,
            DbExportDocumentExportTypes.GoodsReturn => ExportDocumentExportTypes.GoodsReturn,
            DbExportDocumentExportTypes.Document => ExportDocumentExportTypes.Sample,
            DbExportDocumentExportTypes.Sample => ExportDocumentExportTypes.SaleGoods,
            _ => throw new ArgumentOutOfRangeException(nameof(exportDocumentsExportType))
        };
    }

    /// <summary>
    /// Holds the same six pairs as FromDb in reverse, so a round trip returns the stored value:
    /// Sample loads as SaleGoods and saves back as Sample. Values without an arm throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static DbExportDocumentExportTypes ToDb(ExportDocumentExportTypes exportDocumentsExportType)
    {
        return exportDocumentsExportType switch
        {
            ExportDocumentExportTypes.Documents => DbExportDocumentExportTypes.Sale,
            ExportDocumentExportTypes.Gift => DbExportDocumentExportTypes.Gift,
            ExportDocumentExportTypes.GoodsReturn => DbExportDocumentExportTypes.GoodsReturn,
            ExportDocumentExportTypes.Other => DbExportDocumentExportTypes.Undefined,
            ExportDocumentExportTypes.Sample => DbExportDocumentExportTypes.Document,
            ExportDocumentExportTypes.SaleGoods => DbExportDocumentExportTypes.Sample,
            _ => throw new ArgumentOutOfRangeException(nameof(exportDocumentsExportType))
        };
    }
}
