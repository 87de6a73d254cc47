namespace CYLATRO.Ausgabe.PdfCreator.Contracts
{
    /// <summary>
    /// One job of the PDF creation: the documents of one upload queue (of an account, of one kind) that are printed to PDF
    /// files for their upload. Made by <see cref="IPdfCreatorFactory"/>, run by <see cref="IPdfCreatorService.RunAsync"/>.
    /// </summary>
    public interface IPdfCreator
    {
    }
}
