using System.ComponentModel.DataAnnotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.Form.VorlagenPicker
{
    /// <summary>
    /// Definition, welche Properties ein TreeView-Node enthalten muss, um in die StatistikTreeViewNodes-Collection aufgenommen werden zu können.
    /// </summary>
    public interface ITreeNode : ITreeViewNode
    {
        /// <summary>
        /// Anzeigename des Ordners (TextColumn)
        /// </summary>
        [Display(ResourceType = typeof(StatistikResources), Name = "Ordnerauswahl_ListView_Ordner_Column_Name")]
        [ListViewColumn("Name", Width = -1)] 
        string Name { get; }
    }
}
