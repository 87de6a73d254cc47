namespace CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer
{
    /// <summary>
    /// Saves the layout of one control (and its children) into its stored node, and restores it from there.
    /// </summary>
    public interface ILayoutSerializer
    {
        void Serialize(ILayoutSerializerFactory handlerFactory = null);

        void Deserialize(ILayoutSerializerFactory handlerFactory = null);
    }
}
