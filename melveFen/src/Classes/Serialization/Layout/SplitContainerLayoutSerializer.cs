/*
 * Records a SplitContainer's splitter width and distance. It also exposes both panels as children,
 * so the layout framework serializes the panels' contents beneath the container.
 */
using System.Collections;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using melveFen.Helper.Serializer;
using System.Windows.Forms;


namespace melveFen.Classes.Serialization.Layout;

#nullable enable

/// <summary>
/// Legacy layoutserializer for splitcontainers implementing <see cref="LayoutSerializerByDataBase{TControl, TSerializationData}"/>.
/// </summary>
internal class SplitContainerLayoutSerializer : LayoutSerializerByDataBase<SplitContainer, SplitContainerLayoutSerializer.SplitPanelData> 
{
    /// <inheritdoc cref="ILayoutSerializer.SerializationData"/>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = true)]
    public class SplitPanelData
    {
        public int Width { get; set; }

        public int Distance { get; set; }
    }
   
    public SplitContainerLayoutSerializer(ILayoutSerializerFactory factory, SplitContainer splitContainer, ILayoutSerializationData parentData) : base(factory,splitContainer, parentData)
    {
        // A panel without a name gets a fixed name, so each child yielded by GetChildren has a
        // non-empty name when it is serialized.
        if (string.IsNullOrEmpty(splitContainer.Panel1.Name))
        {
            splitContainer.Panel1.Name = "Panel1";
        }
        // Names are assigned only when empty, so names already set on the panels are kept.
        if (splitContainer.Panel2 != null && string.IsNullOrEmpty(splitContainer.Panel2.Name))
        {
            splitContainer.Panel2.Name = "Panel2";
        }
    }
    
    /// <inheritdoc cref="LayoutSerializer.GetChildren" />
    protected override IEnumerable GetChildren()
    {
        // Panel1 is always yielded before Panel2, which gives the children a fixed order.
        yield return Control.Panel1;
        yield return Control.Panel2;
    }
        
    protected override SplitPanelData? SerializationData
    {
        get
        {
            // Each read takes the current splitter values. For example, a 4-pixel splitter placed
            // at 200 pixels yields Width 4 and Distance 200.
            return new SplitPanelData
            {
                Width = Control.SplitterWidth,
                Distance = Control.SplitterDistance
            };
        }
        set
        {
        }
    }
        
}
