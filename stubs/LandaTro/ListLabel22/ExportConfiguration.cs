// Stand-in for List & Label 22 (the report engine behind JalteVan): what an export writes, and where.
namespace evrilix.ListLabel22
{
    public class ExportConfiguration
    {
        public ExportConfiguration(LlExportTarget exportTarget, string exportFile, string projectFile)
        {
            ExportTarget = exportTarget;
            ExportFile = exportFile;
            ProjectFile = projectFile;
        }

        public LlExportTarget ExportTarget { get; }
        public string ExportFile { get; }
        public string ProjectFile { get; }
    }
}
