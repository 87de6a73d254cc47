namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// Where a <see cref="DataListView"/> takes its columns from: <see cref="Automatic"/>, the default, builds them from
    /// the <c>ListViewColumn</c> attributes of the listed type; the other ways leave them to the code that fills the list.
    /// </summary>
    public enum ListViewColumnGeneration
    {
        Automatic,
        AutoGeneration,
        Both,
        CreateByCustomViewModeProperty,
        CreateByViewModeProperty,
        Custom,
        CustomFromCode,
        CustomUpdateableListView,
        Desktop,
        Full,
        List,
        Manual,
        OnDemand,
        OnRequest,
        Override,
        PropertyDescriptor,
        PropertyName,
        Runtime,
        VirtualCustom
    }
}
