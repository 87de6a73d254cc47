// Stand-in for List & Label 22 (the report engine behind JalteVan): its preview namespace (named by the callers' usings; no member is used).
namespace evrilix.ListLabel22.Preview
{
    public class PreviewControl
    {
    }
}
