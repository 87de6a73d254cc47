// Stand-in for O2S PDFRender4NET's PDFPrintSettings: the print settings a PDF is printed with.
using System.Drawing.Printing;

namespace O2S.Components.PDFRender4NET.Printing
{
    public class PDFPrintSettings
    {
        public PDFPrintSettings(PrinterSettings printerSettings)
        {
            PrinterSettings = printerSettings;
        }

        public PrinterSettings PrinterSettings { get; }

        public PageScaling PageScaling { get; set; }

        public int Rows { get; set; }

        public int Columns { get; set; }

        public double BitmapPrintResolution { get; set; }

        public string DocumentName { get; set; }
    }
}
