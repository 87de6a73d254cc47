// Stand-in for List & Label 19 (the older report engine behind JalteVan's DruckEngine): one variable of a project.
namespace evrilix.ListLabel19
{
    public class Variable
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
