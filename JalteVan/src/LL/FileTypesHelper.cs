/*
 * Translates a FileTypes value in two ways: into a wildcard file pattern such as "*.pdf", and into
 * the engine's LlExportTarget value. Both switches list the same seventeen FileTypes values in the
 * same order. Any other value throws NotImplementedException, so a new file type needs a case
 * added in both methods.
 */
namespace JalteVan.LL
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using evrilix.ListLabel22;
    using JetBrains.Annotations;

    internal static class FileTypesHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("ReSharper", "StyleCop.SA1123")]
        #region
        [NotNull]
        public static string GetExportTargetAsString(FileTypes type)
        {
            // Tiff and MultiTiff both give "*.tif", so a pattern cannot always be traced back to
            // one FileTypes value. The pattern also does not always repeat the enum name: Jpeg
            // gives "*.jpg", MetaFile gives "*.emf" and Text gives "*.txt".
            switch (type)
            {
                case FileTypes.Bitmap:
                    return @"*.bmp";
                case FileTypes.Docx:
                    return @"*.docx";
                case FileTypes.Html:
                    return @"*.html";
                case FileTypes.Jpeg:
                    return @"*.jpg";
                case FileTypes.Jqm:
                    return @"*.jqm";
                case FileTypes.MetaFile:
                    return @"*.emf";
                case FileTypes.Mhtml:
                    return @"*.mhtml";
                case FileTypes.MultiTiff:
                    return @"*.tif";
                case FileTypes.Pdf:
                    return @"*.pdf";
                case FileTypes.Png:
                    return @"*.png";
                case FileTypes.Rtf:
                    return @"*.rtf";
                case FileTypes.Text:
                    return @"*.txt";
                case FileTypes.Tiff:
                    return @"*.tif";
                case FileTypes.Xhtml:
                    return @"*.xhtml";
                case FileTypes.Xls:
                    return @"*.xls";
                case FileTypes.Xml:
                    return @"*.xml";
                case FileTypes.Xps:
                    return @"*.xps";

                // Reached by any value without a case, including an integer cast to FileTypes that
                // names no member.
                default:
                    throw new NotImplementedException();
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("ReSharper", "StyleCop.SA1123")]
        #region
        public static LlExportTarget GetExportTarget(FileTypes type)
        {
            // Here Tiff and MultiTiff go to differently named targets, unlike the shared "*.tif"
            // pattern above. Bitmap maps to Bmp and MetaFile to Metafile.
            switch (type)
            {
                case FileTypes.Bitmap:
                    return LlExportTarget.Bmp;
                case FileTypes.Docx:
                    return LlExportTarget.Docx;
                case FileTypes.Html:
                    return LlExportTarget.Html;
                case FileTypes.Jpeg:
                    return LlExportTarget.Jpeg;
                case FileTypes.Jqm:
                    return LlExportTarget.Jqm;
                case FileTypes.MetaFile:
                    return LlExportTarget.Metafile;
                case FileTypes.Mhtml:
                    return LlExportTarget.Mhtml;
                case FileTypes.MultiTiff:
                    return LlExportTarget.MultiTiff;
                case FileTypes.Pdf:
                    return LlExportTarget.Pdf;
                case FileTypes.Png:
                    return LlExportTarget.Png;
                case FileTypes.Rtf:
                    return LlExportTarget.Rtf;
                case FileTypes.Text:
                    return LlExportTarget.Text;
                case FileTypes.Tiff:
                    return LlExportTarget.Tiff;
                case FileTypes.Xhtml:
                    return LlExportTarget.Xhtml;
                case FileTypes.Xls:
                    return LlExportTarget.Xls;
                case FileTypes.Xml:
                    return LlExportTarget.Xml;
                case FileTypes.Xps:
                    return LlExportTarget.Xps;

                // Any value without a case throws, just as in GetExportTargetAsString.
                default:
                    throw new NotImplementedException();
            }
        }
        #endregion
    }
}
