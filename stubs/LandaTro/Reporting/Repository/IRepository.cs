// Stand-in for List & Label's repository API (evrilix.Reporting.Repository): where the engine reads and writes its project files.
using System.IO;
using System.Threading;

namespace evrilix.Reporting.Repository
{
    /// <summary>The items (projects, images, …) that List &amp; Label reads and writes, by their id.</summary>
    public interface IRepository
    {
        bool ContainsItem(string itemId);

        /// <summary>Writes the item's content into <paramref name="destination"/>.</summary>
        void LoadItem(string itemId, Stream destination, CancellationToken cancelToken);

        /// <summary>Stores the content read from <paramref name="sourceStream"/> as the item.</summary>
        void CreateOrUpdateItem(RepositoryItem item, string userData, Stream sourceStream);
    }
}
