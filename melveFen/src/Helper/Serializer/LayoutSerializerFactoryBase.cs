/*
 * Picks a layout serializer for an object. An object that implements ILayoutSerializable supplies
 * its own, any other WinForms Control gets the generic Control serializer, and anything else gets
 * null.
 */
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using System.Windows.Forms;

namespace melveFen.Helper.Serializer;

public class LayoutSerializerFactoryBase : ILayoutSerializerFactory
{
    public virtual ILayoutSerializer GetSerializer(object control, ILayoutSerializationData data)
    {
        // Checked first, so a Control that also implements ILayoutSerializable still uses its own
        // serializer.
        if (control is ILayoutSerializable layoutSerializable)
            return layoutSerializable.GetLayoutSerializer(this, data);

        if (control is Control c)
            return new LayoutSerializer<Control>(this, c, data);

        return null;
    }
}
