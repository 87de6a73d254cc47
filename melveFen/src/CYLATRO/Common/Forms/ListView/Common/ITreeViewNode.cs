namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// A row of a tree list: <see cref="ParentNodeId"/> names the <see cref="NodeId"/> of the row it hangs under.
    /// </summary>
    public interface ITreeViewNode
    {
        int NodeId { get; }

        int ParentNodeId { get; }
    }
}
