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
        Automatic
    }
}
