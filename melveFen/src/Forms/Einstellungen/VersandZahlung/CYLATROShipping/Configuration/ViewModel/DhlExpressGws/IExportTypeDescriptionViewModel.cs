/*
 * Exposes one read-write string, ExportTypeDescription, that every implementing view model must
 * provide.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

public interface IExportTypeDescriptionViewModel
{
    string ExportTypeDescription { get; set; }
}
