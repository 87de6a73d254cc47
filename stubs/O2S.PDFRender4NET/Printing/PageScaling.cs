// Stand-in for O2S PDFRender4NET's PageScaling: how a PDF page is fitted to the paper.
namespace O2S.Components.PDFRender4NET.Printing
{
    public enum PageScaling
    {
        None,
        FitIfNotFit,
        FitIfTooSmall,
        FitIfTooLarge,
        RealSize
    }
}
