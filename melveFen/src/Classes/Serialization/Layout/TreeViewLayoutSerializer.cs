/*
 * Saves and restores a DataTreeView's layout as a single byte array taken from the control's own
 * SaveState. It reports no children beneath the tree view.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using melveFen.Helper.Serializer;
using prireTec.classes;

namespace melveFen.Classes.Serialization.Layout;

#nullable enable

/// <summary>
/// Legacy layoutserializer for treeview implementing <see cref="LayoutSerializerByDataBase{TControl, TSerializationData}"/>.
/// </summary>
internal class TreeViewLayoutSerializer : LayoutSerializerByDataBase<DataTreeView, TreeViewLayoutSerializer.TreeViewData>   
{
    /// <inheritdoc cref="ILayoutSerializer.SerializationData"/>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = true)]
    internal class TreeViewData
    {
        public byte[]? State;
    }
   
    public TreeViewLayoutSerializer(ILayoutSerializerFactory factory, DataTreeView listView, ILayoutSerializationData parentData) : base(factory, listView, parentData)
    {
    }
   
    protected override TreeViewData? SerializationData
    {
        get
        {
            // Each read captures the tree's current state afresh; nothing is cached between saves.
            return new TreeViewData()
            {
                State = Control.SaveState()
            };
        }
        set
        {
            // Restoring applies the same global alternating-colors option that list views use.
            // When no data is present, a null state is passed to the control.
            var wireAlternatingColors = GlobalOptions.AlternierendeFarbenListviews;
            Control.RestoreState(value?.State, wireAlternatingColors);
        }
    }

    /// <summary>
    /// An empty sequence keeps the tree view a leaf in the layout hierarchy.
    /// </summary>
    protected override IEnumerable GetChildren() => Enumerable.Empty<object>();
        
}
