namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// A cell of a list that runs something when it is used (a link, a chooser); its text is its <see cref="object.ToString"/>.
    /// </summary>
    public interface IListViewAction
    {
        void Execute();
    }
}
