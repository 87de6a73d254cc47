/*
 * Saves and restores a DataListView's layout as one opaque byte array that the control produces
 * itself. It reports no children, so layout serialization goes no deeper than the list view.
 */
using System.Collections;
using System.Collections.Generic;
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
/// Legacy layoutserializer for listviews implementing <see cref="LayoutSerializerByDataBase{TControl, TSerializationData}"/>.
/// </summary>
internal class ListViewLayoutSerializer : LayoutSerializerByDataBase<DataListView, ListViewLayoutSerializer.ListViewData>   
{
    /// <inheritdoc cref="ILayoutSerializer.SerializationData"/>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = true)]
    internal class ListViewData
    {
        public byte[]? State;
    }
   
    public ListViewLayoutSerializer(ILayoutSerializerFactory factory, DataListView listView, ILayoutSerializationData parentData) : base(factory, listView, parentData)
    {
    }
   
    protected override ListViewData? SerializationData
    {
        get
        {
            // Each read takes a fresh snapshot of the control's current state; nothing is cached
            // between saves.
            return new ListViewData()
            {
                State = Control.SaveState()
            };
        }
        set
        {
            // The alternating-colors option is read at restore time and handed to the control.
            // When no data is present, a null state is passed on.
            var wireAlternatingColors = GlobalOptions.AlternierendeFarbenListviews;
            Control.RestoreState(value?.State, wireAlternatingColors);
        }
    }

    /// <summary>
    /// An empty sequence keeps the list view a leaf in the layout hierarchy.
    /// </summary>
    protected override IEnumerable GetChildren() => Enumerable.Empty<object>();
        
}
