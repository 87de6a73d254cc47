// Stand-in for List & Label 19 (the older report engine behind JalteVan's DruckEngine): its export targets.
namespace evrilix.ListLabel19
{
    public enum LlExportTarget { Bmp, DocX, Html, Jpeg, JQuery, Emf, Mhtml, MultiTiff, Pdf, Png, Rtf, Text, Tiff, Xhtml, Xls, Xml, Xps }
}
