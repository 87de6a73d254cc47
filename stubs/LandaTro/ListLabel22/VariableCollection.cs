// Stand-in for List & Label 22 (the report engine behind JalteVan): the variables of a project.
namespace evrilix.ListLabel22
{
    public class VariableCollection : ElementBaseCollection
    {
    }
}
