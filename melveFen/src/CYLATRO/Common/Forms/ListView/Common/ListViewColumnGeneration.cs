namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// How a <see cref="DataListView"/> gets its columns.
    /// </summary>
    public enum ListViewColumnGeneration
    {
        /// <summary>
        /// One column for each public readable property of the shown objects.
        /// </summary>
        Automatic,

        /// <summary>
        /// As <see cref="Automatic"/>, followed by the further columns of a user's own query that the rows bring
        /// (<see cref="IListViewOverfillColumns"/>): the list of a custom query overview.
        /// </summary>
        Custom
    }
}
