// Stand-in: prepares List & Label, the report engine, which is not available here; there is nothing to prepare.
using melveFen.Core.Interfaces;

namespace melveFen.Classes.Ausgabe.ListLabel
{
    /// <summary>
    /// Prepares the report engine once after the login, so that the first print does not wait for it.
    /// </summary>
    public class ListLabelInitializer : IListLabelInitializer
    {
        public static IListLabelInitializer Instance { get; } = new ListLabelInitializer();

        public void Initialize()
        {
        }
    }
}
