// Stand-in for DevExpress.Xpf.Grid.DefaultColumnMenuItemNames (DevExpress WPF grid): the names of a column menu's entries.
namespace DevExpress.Xpf.Grid
{
    public static class DefaultColumnMenuItemNames
    {
        public const string GroupBox = "ItemGroupBox";
        public const string GroupColumn = "ItemGroupColumn";
        public const string GroupSummaryEditor = "ItemGroupSummaryEditor";
        public const string ClearGroupSummarySorting = "ItemClearGroupSummarySorting";
        public const string ClearGrouping = "ItemClearGrouping";
    }
}
