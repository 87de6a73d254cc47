namespace CYLATRO.Framework.Core.Tools.Serialization.Layout
{
    /// <summary>
    /// The stored layout of one control: its own value and, by their identifiers, those of its children.
    /// </summary>
    public interface ILayoutSerializationData
    {
        /// <summary>The control's own layout, serialized; null or empty where none is stored.</summary>
        string Value { get; set; }

        /// <summary>The node of the child with the identifier, created where none is stored yet.</summary>
        ILayoutSerializationData GetForChild(string identifier);
    }
}
