// Stand-in for List & Label's repository API (evrilix.Reporting.Repository): an item of a repository.
namespace evrilix.Reporting.Repository
{
    public class RepositoryItem
    {
        public RepositoryItem(string internalId, string descriptor, string type)
        {
            InternalID = internalId;
            Descriptor = descriptor;
            Type = type;
        }

        public string InternalID { get; }

        public string Descriptor { get; }

        public string Type { get; }
    }
}
