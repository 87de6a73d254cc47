namespace CYLATRO.Wawi.Mvvm.DataList.DataListView.Behaviors
{
    /// <summary>
    /// The columns a data list generates at run time, beside the bound ones.
    /// </summary>
    public static class DynamicGeneratedColumnAsyncBehavior
    {
        /// <summary>
        /// The field that marks the cells of a generated column.
        /// </summary>
        public const string DYNAMIC_GENERATED_COLUMN_IDENTIFIER = "DynamicGeneratedColumnIdentifier";
    }
}
