namespace CYLATRO.Common.Forms.ListView
{
    /// <summary>
    /// Typed view of a <see cref="DataTreeView"/>: its data source and its selection as objects of
    /// <typeparamref name="TModel"/>, as <see cref="TypedDataListView{TModel}"/> gives them for a list.
    /// </summary>
    public class TypedDataTreeView<TModel> : TypedDataListView<TModel>
    {
        public TypedDataTreeView(DataTreeView treeView) : base(treeView)
        {
            TreeView = treeView;
        }

        public DataTreeView TreeView { get; }
    }
}
