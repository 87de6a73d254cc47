/*
 * Prints in-memory PDF shipping labels to a named printer through PDFRender4NET. Scaling, printer
 * and bitmap resolution are fixed when the object is built, and each Send call supplies the label
 * bytes, a document name and a copy count.
 */
using System.IO;
using System.Drawing.Printing;
using CYLATRO.Shipping.Shared.Enums;
using O2S.Components.PDFRender4NET;
using O2S.Components.PDFRender4NET.Printing;
using melveFen.Classes.CylatroShippingService.Printing.Contracts.Output;

namespace melveFen.Classes.CylatroShippingService.Printing.Output.PDFToPrinter
{
    internal class CylatroShippingPdfToPrinterLabelOutput : ICylatroShippingLabelOutput
    {
        private readonly PageScaling _pageScaling;
        private readonly string _printername;
        private readonly double _dpi;

        public CylatroShippingPdfToPrinterLabelOutput(CylatroShippingPageScaling pageScaling, string printername, double dpi)
        {
            // The conversion happens once here, so an unmapped scaling value throws when the
            // output is created rather than at print time.
            this._pageScaling = pageScaling.ToPageScaling();
            this._printername = printername;
            this._dpi = dpi;
        }

        private void PrintPDF(PageScaling pageScaling, string printername, byte[] labelData, string fileName, double dpi, short printCount)
        {
            PrinterSettings printerSetting = new PrinterSettings();
            printerSetting.PrinterName = printername;
            // The default page settings are set to print in black and white.
            printerSetting.DefaultPageSettings.Color = false;
            // Each PDF page goes on its own sheet (one row, one column) and is rasterised at the
            // given dpi. The copies are requested through the printer settings.
            PDFPrintSettings settings = new PDFPrintSettings(printerSetting)
            {
                PageScaling = pageScaling,
                Rows = 1,
                Columns = 1,
                BitmapPrintResolution = dpi,
                DocumentName = fileName,
                PrinterSettings = { Copies = printCount }
            };
            
            // The byte array is wrapped in a stream, and both the stream and the opened PDF are
            // disposed as soon as printing returns.
            using (var stream = new MemoryStream(labelData))
            {
                using (var file = PDFFile.Open(stream))
                {
                    file.Print(settings);
                }
            }
        }

        /// <summary>
        /// Sends a shipping label to a printer.
        /// </summary>
        /// <param name="count">The amount of labels to print. Default value is 1.</param>
        public void Send(byte[] labelData, string fileName, short count = 1)
        {
            // Combines the fixed per-instance settings with the copy count for this call.
            PrintPDF(_pageScaling, _printername, labelData, fileName, _dpi, count);
        }
    }
}
