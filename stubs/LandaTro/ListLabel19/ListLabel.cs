// Stand-in for List & Label 19 (the older report engine behind JalteVan's DruckEngine): the engine object with its variables.
namespace evrilix.ListLabel19
{
    public class ListLabel
    {
        public VariableCollection Variables { get; } = new VariableCollection();
    }
}
