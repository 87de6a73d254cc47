// Stand-in for List & Label 22 (the report engine behind JalteVan): the engine's low-level options; they are kept, nothing is printed.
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

        public void LlSetPrinterInPrinterFile(LlProject projectType, string projectFile, LlPrinterIndex printerIndex, string device, LlSetPrinterInPrinterFileModes mode)
        {
        }
    }
}
