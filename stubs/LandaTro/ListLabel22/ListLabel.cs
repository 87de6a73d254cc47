// Stand-in for List & Label 22 (the report engine behind JalteVan): the engine object; designer and preview are not rebuilt: they raise the print-options event, and the preview is kept as a job of the device "Vorschau" by the printer's stand-in (Drucker) in place of its window; printing hands the job to the printer's stand-in (Drucker), on the printer set in the project file or named; export writes a plain file of the asked type with the variables and the rows of the data handed in.
using System;
using System.Collections.Generic;
using evrilix.ListLabel22.DataProviders;
using evrilix.ListLabel22.DesignerExtensions;

namespace evrilix.ListLabel22
{
    public class ListLabel : IDisposable
    {
        public string LicensingInfo { get; set; }
        public bool AutoShowSelectFile { get; set; }
        public bool AutoShowPrintOptions { get; set; }
        public LlPrintMode AutoDestination { get; set; }
        public bool SortVariables { get; set; }
        public LlUnits Unit { get; set; }
        public bool AddVarsToFields { get; set; }
        public bool VarsCaseSensitive { get; set; }
        public bool XlatVarNames { get; set; }
        public bool ConvertCRLF { get; set; }
        public bool CompressStorage { get; set; }
        public bool CreateInfo { get; set; }
        public LlBoxType AutoBoxType { get; set; }
        public bool NewDataBindingMode { get; set; }
        public string AutoDialogTitle { get; set; }
        public LlDebug Debug { get; set; }
        public string DebugLogFilePath { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public LlProject AutoProjectType { get; set; }
        public LlAutoMasterMode AutoMasterMode { get; set; }
        public string AutoProjectFile { get; set; }

        public LlCore Core { get; } = new LlCore();
        public DesignerWorkspace DesignerWorkspace { get; } = new DesignerWorkspace();
        public VariableCollection Variables { get; } = new VariableCollection();
        public Dictionary<LlExportOption, string> ExportOptions { get; } = new Dictionary<LlExportOption, string>();
        public List<DesignerFunction> DesignerFunctions { get; } = new List<DesignerFunction>();

        public event EventHandler DefinePrintOptions;
        public event EventHandler<VariableHelpTextEventArgs> VariableHelpText;

        public void Design()
        {
        }

        public void Print()
        {
            DefinePrintOptions?.Invoke(this, EventArgs.Empty);
            Drucker.Drucke(Core.DruckerDerProjektdatei(AutoProjectFile), Kopien, Variables, DataSource as IDataProvider, DataMember);
        }

        public void Print(string device)
        {
            DefinePrintOptions?.Invoke(this, EventArgs.Empty);
            Drucker.Drucke(device, Kopien, Variables, DataSource as IDataProvider, DataMember);
        }

        private int Kopien => Core.PrintOptions.TryGetValue(LlPrintOption.Copies, out int kopien) && kopien > 0 ? kopien : 1;

        public void Print(LlProject projectType, string projectFile, bool showFileSelect, LlPrintMode printMode)
        {
            DefinePrintOptions?.Invoke(this, EventArgs.Empty);
            if (printMode == LlPrintMode.Preview)
                Drucker.Drucke("Vorschau", 1, Variables, DataSource as IDataProvider, DataMember);
        }

        public void Export(ExportConfiguration configuration)
        {
            DefinePrintOptions?.Invoke(this, EventArgs.Empty);
            ExportWriter.Write(configuration, Variables, DataSource as IDataProvider, DataMember);
        }

        public void Dispose()
        {
        }
    }
}
