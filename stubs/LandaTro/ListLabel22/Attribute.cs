// Stand-in for List & Label 22 (the report engine behind JalteVan): an attribute of a project element (named, not used by the callers).
namespace evrilix.ListLabel22
{
    public class Attribute
    {
    }
}
