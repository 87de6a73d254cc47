using CYLATRO.Ausgabe.ListAndLabel;
using melveFen.Core.Interfaces;

namespace melveFen.Classes.Ausgabe.ListLabel
{
    /// <summary>
    /// Prepares the report engine once after the login, so that the first print does not wait for it: an instance of
    /// the engine is created (which loads it) and released again.
    /// </summary>
    public class ListLabelInitializer : IListLabelInitializer
    {
        public static IListLabelInitializer Instance { get; } = new ListLabelInitializer();

        public void Initialize()
        {
            using (ListLabelEngine.CreateInstance())
            {
            }
        }
    }
}
