namespace melveFen.Classes.ListView
{
    /// <summary>
    /// Something that loads its data again on request, such as the data source of an area with all its lists.
    /// </summary>
    public interface IRefreshable
    {
        void Refresh();
    }
}
