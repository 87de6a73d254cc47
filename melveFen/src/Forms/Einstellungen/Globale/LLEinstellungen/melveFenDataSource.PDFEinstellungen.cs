using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen;

/// <summary>
/// The PDF export settings of List &amp; Label (PDF/A, post-processing program and its parameters) in the shared
/// options record.
/// </summary>
internal class PDFEinstellungenDataSource(WawiOptions wawiOptions) :
    WrappedDataSourceBase<WawiOptions>(wawiOptions)
{
    public bool PdfA
    {
        get => GetWrapped(wo => wo.LlPdfA, nameof(PdfA));
        set => SetWrapped(wo => wo.LlPdfA, value, nameof(PdfA));
    }

    public bool PostProcessing
    {
        get => GetWrapped(wo => wo.LlPdfPostProcessing, nameof(PostProcessing));
        set => SetWrapped(wo => wo.LlPdfPostProcessing, value, nameof(PostProcessing));
    }

    public string Programm
    {
        get => GetWrapped(wo => wo.LlPdfProgramm, nameof(Programm));
        set => SetWrapped(wo => wo.LlPdfProgramm, value, nameof(Programm));
    }

    public string Parameter
    {
        get => GetWrapped(wo => wo.LlPdfParameter, nameof(Parameter));
        set => SetWrapped(wo => wo.LlPdfParameter, value, nameof(Parameter));
    }
}
