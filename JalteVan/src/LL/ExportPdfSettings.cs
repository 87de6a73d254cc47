/*
 * Carries a single PDF option, PdfA, which is stored and returned as given and is false on a new
 * instance; ExportSettings creates one for each settings object.
 */
namespace JalteVan.LL
{
    using System.Runtime.CompilerServices;

    internal class ExportPdfSettings : IExportPdfSettings
    {
        private bool _pdfA;

        public bool PdfA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pdfA;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._pdfA = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportPdfSettings()
        {
        }
    }
}
