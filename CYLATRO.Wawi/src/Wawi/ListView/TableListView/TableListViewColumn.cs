namespace CYLATRO.Wawi.ListView.TableListView
{
    /// <summary>
    /// A column of a table list as the user arranged it: shown or not, its place and width. The defaults come from the
    /// row type's <see cref="Contracts.TableListView.TableListViewColumnAttribute" />; a saved layout replaces them.
    /// </summary>
    public class TableListViewColumn
    {
        public string PropertyName { get; set; }

        public bool IsVisible { get; set; }

        public bool IsStickyColumn { get; set; }

        public int SortIndex { get; set; }

        public int Width { get; set; }
    }
}
