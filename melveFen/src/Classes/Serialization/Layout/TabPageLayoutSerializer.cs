using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using melveFen.Helper.Serializer;
using System.Windows.Forms;

namespace melveFen.Classes.Serialization.Layout;

#nullable enable

/// <summary>
/// Legacy layoutserializer for tabpages using <see cref="LayoutSerializer{TControl}"/> (only Name and Identifier).
/// </summary>
internal class TabPageLayoutSerializer : LayoutSerializer<TabPage>
{ 
    public TabPageLayoutSerializer(ILayoutSerializerFactory factory, TabPage control, ILayoutSerializationData parentData) : base(factory, control, parentData)
    {
    }

    /// <inheritdoc cref="ILayoutSerializer.Identifier" />
    protected override string Identifier => "tp" + (string.IsNullOrEmpty(Control.Name) ? Control.Text : Control.Name);
}
