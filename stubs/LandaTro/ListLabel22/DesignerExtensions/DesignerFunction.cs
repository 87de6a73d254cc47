// Stand-in for List & Label 22 (the report engine behind JalteVan): a function the report designer offers; the project evaluates it through EvaluateFunction.
using System;

namespace evrilix.ListLabel22.DesignerExtensions
{
    public class DesignerFunction
    {
        public string Description { get; set; }
        public string FunctionName { get; set; }
        public string GroupName { get; set; }
        public int MinimalParameters { get; set; }
        public int MaximumParameters { get; set; }
        public LlParamType ResultType { get; set; }
        public DesignerFunctionParameter Parameter1 { get; set; }
        public DesignerFunctionParameter Parameter2 { get; set; }
        public DesignerFunctionParameter Parameter3 { get; set; }

        public event EventHandler<EvaluateFunctionEventArgs> EvaluateFunction;

        /// <summary>How the engine calls the function while it prints: the handler sets the result.</summary>
        public void OnEvaluateFunction(EvaluateFunctionEventArgs e)
        {
            EvaluateFunction?.Invoke(this, e);
        }
    }
}
