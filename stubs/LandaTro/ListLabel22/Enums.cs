// Stand-in for List & Label 22 (the report engine behind JalteVan): the option and mode enumerations the callers set.
using System;

namespace evrilix.ListLabel22
{
    public enum LlPrintMode { Normal, Preview, Export }

    public enum LlUnits { Millimeter_1_100 }

    public enum LlBoxType { None }

    public enum LlOption { AllowUngroup, AllowGroup, AllowExpression }

    public enum LlPrintOption { Copies, Offset }

    public enum LlPrinterIndex { All }

    public enum LlSetPrinterInPrinterFileModes { DisablePrinterHardwareSettings }

    public enum LlDesignerAction { DisableLockToolboxes, DisableUnlockToolboxes, UncheckQuickWindow, ToolQuickMenuNew, DisplayShowFieldBoundaries }

    [Flags]
    public enum LlDebug { None = 0, Enabled = 1, LogToFile = 2 }

    public enum LlProject { List, Label, Card }

    public enum LlAutoMasterMode { AsFields, AsVariables }

    public enum LlExportOption { FileName, Target, Path, HtmlEmbedFonts, PdfEmbedFonts }

    public enum LlHtmlOption { UsePagesAsOnePage = 100, AdaptPagesToWebpageWidth, SaveTextAsBitmaps, SaveTablesAsBitmaps }

    public enum LlPdfOption { ACrobat = 200 }

    public enum LlExportTarget { Bmp, Docx, Html, Jpeg, Jqm, Metafile, Mhtml, MultiTiff, Pdf, Png, Rtf, Text, Tiff, Xhtml, Xls, Xml, Xps }

    public enum LlParamType { Unknown, Boolean, String, DateTime }

    public enum LlFieldType { Unknown, Text, Numeric, Date, Boolean, Drawing }
}
