// Stand-in for List & Label 22 (the report engine behind JalteVan): a provider that is told which fields a project uses.
using System.Collections.ObjectModel;

namespace evrilix.ListLabel22.DataProviders
{
    public interface ICanHandleUsedIdentifiers
    {
        void SetUsedIdentifiers(ReadOnlyCollection<string> identifiers);
    }
}
