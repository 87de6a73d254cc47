// Stand-in for List & Label 22 (the report engine behind JalteVan): the engine's low-level options; they are kept, and so is the printer set in a project file.
using System.Collections.Generic;

namespace evrilix.ListLabel22
{
    public class LlCore
    {
        public Dictionary<LlOption, int> Options { get; } = new Dictionary<LlOption, int>();
        public Dictionary<LlPrintOption, int> PrintOptions { get; } = new Dictionary<LlPrintOption, int>();

        public void LlSetOption(LlOption option, int value)
        {
            Options[option] = value;
        }

        public void LlPrintSetOption(LlPrintOption option, int value)
        {
            PrintOptions[option] = value;
        }

        private readonly Dictionary<string, string> _drucker = new Dictionary<string, string>();

        public void LlSetPrinterInPrinterFile(LlProject projectType, string projectFile, LlPrinterIndex printerIndex, string device, LlSetPrinterInPrinterFileModes mode)
        {
            _drucker[projectFile ?? string.Empty] = device;
        }

        internal string DruckerDerProjektdatei(string projectFile)
        {
            return _drucker.TryGetValue(projectFile ?? string.Empty, out string drucker) ? drucker : null;
        }
    }
}
