// Stand-in for List & Label 22 (the report engine behind JalteVan): the designer's question for a variable's help text.
using System;

namespace evrilix.ListLabel22
{
    public class VariableHelpTextEventArgs : EventArgs
    {
        public string Name { get; set; }
        public string HelpText { get; set; }
    }
}
