namespace melveFen.Core.Interfaces
{
    /// <summary>
    /// Prepares the report engine (List &amp; Label) for printing.
    /// </summary>
    public interface IListLabelInitializer
    {
        void Initialize();
    }
}
