namespace CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer
{
    /// <summary>
    /// A control that saves and restores its layout itself, through the serializer that it is handed before each call.
    /// </summary>
    public interface ILayoutSerializableBySerializer
    {
        ILayoutSerializer Serializer { get; set; }

        void OnSerialize(ILayoutSerializerFactory factory);

        void OnDeserialize(ILayoutSerializerFactory factory);
    }
}
