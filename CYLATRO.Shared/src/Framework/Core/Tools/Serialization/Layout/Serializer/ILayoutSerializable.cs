namespace CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer
{
    /// <summary>
    /// A control that gives the serializer of its layout itself.
    /// </summary>
    public interface ILayoutSerializable
    {
        ILayoutSerializer GetLayoutSerializer(ILayoutSerializerFactory factory, ILayoutSerializationData data);
    }
}
