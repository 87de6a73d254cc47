/*
 * Serializes a TabControl like any other control and also exposes its tab pages as children, so
 * each page's layout is saved under the tab control.
 */
using System.Collections;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using melveFen.Helper.Serializer;
using System.Windows.Forms;


namespace melveFen.Classes.Serialization.Layout;

#nullable enable

/// <summary>
/// Legacy layoutserializer for tabcontrols using <see cref="LayoutSerializer{TControl}"/>.
/// </summary>
internal class TabControlLayoutSerializer : LayoutSerializer<TabControl>
{
    public TabControlLayoutSerializer(ILayoutSerializerFactory factory, TabControl tabControl, ILayoutSerializationData parentData) : base(factory, tabControl, parentData)
    {
    }
        
    /// <inheritdoc cref="LayoutSerializer.GetChildren" />
    protected override IEnumerable GetChildren()
    {
        // The base children come first, followed by the tab pages in the order of the TabPages
        // collection.
        return base.GetChildren().Cast<object>().Concat(Control.TabPages.Cast<object>());
    }
}
