// Stand-in for List & Label 22 (the report engine behind JalteVan): the arguments and result of one designer function call.
using System;

namespace evrilix.ListLabel22.DesignerExtensions
{
    public class EvaluateFunctionEventArgs : EventArgs
    {
        public object Parameter1 { get; set; }
        public object Parameter2 { get; set; }
        public object Parameter3 { get; set; }
        public LlParamType ResultType { get; set; }
        public object ResultValue { get; set; }
    }
}
