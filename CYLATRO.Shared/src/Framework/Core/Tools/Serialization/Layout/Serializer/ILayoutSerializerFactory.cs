namespace CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer
{
    /// <summary>
    /// Gives the serializer of a control under the stored node of its parent; null where the control keeps no layout.
    /// </summary>
    public interface ILayoutSerializerFactory
    {
        ILayoutSerializer GetSerializer(object control, ILayoutSerializationData data);
    }
}
