/*
 * Holds the options for one export: the target file type, the file name, and one HTML and one PDF
 * option object. The two option objects are created with the settings and stay attached for its
 * whole lifetime, so callers change them in place rather than replacing them.
 */
namespace JalteVan
{
    using System;
    using System.Runtime.CompilerServices;
    using JetBrains.Annotations;
    using LL;

    public class ExportSettings : IExportSettings
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so Html returns the same instance on
        /// every read.
        /// </summary>
        [NotNull]
        private readonly IExportHtmlSettings _htmlSettings;

        [NotNull]
        private readonly IExportPdfSettings _pdfSettings;

        private FileTypes _fileType;

        private string _fileName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportSettings(FileTypes fileType, [NotNull] string fileName)
        {
            _htmlSettings = new ExportHtmlSettings();
            _pdfSettings = new ExportPdfSettings();

            // This null check covers construction only; the FileName setter below stores any value
            // it is given, null included.
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));

            FileType = fileType;
            FileName = fileName;
        }

        public FileTypes FileType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._fileType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._fileType = value;
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._fileName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._fileName = value;
        }

        public IExportHtmlSettings Html
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._htmlSettings;
        }

        public IExportPdfSettings Pdf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pdfSettings;
        }
    }
}
