using System.Windows.Forms;

namespace melveFen.Forms.Umlagerung.Uebersicht
{
    /// <summary>
    /// connection interface for container of tree
    /// </summary>
    public interface ITreeHost
    {
        /// <summary>
        /// add tree from host
        /// </summary>
        /// <param name="node"></param>
        void AddNode(TreeNode node);

        /// <summary>
        /// adds serializable parameters from host to layout
        /// </summary>
        /// <param name="control"></param>
        void RegisterSerializableControl(Control control);
    }
}
