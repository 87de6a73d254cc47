// Stand-in for List & Label 22 (the report engine behind JalteVan): a parameter of a designer function.
namespace evrilix.ListLabel22.DesignerExtensions
{
    public class DesignerFunctionParameter
    {
        public DesignerFunctionParameter(string description)
        {
            Description = description;
        }

        public string Description { get; }
        public LlParamType Type { get; set; }
    }
}
