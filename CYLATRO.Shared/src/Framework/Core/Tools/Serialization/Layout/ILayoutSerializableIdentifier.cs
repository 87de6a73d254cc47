namespace CYLATRO.Framework.Core.Tools.Serialization.Layout
{
    /// <summary>
    /// A control whose layout is stored under an identifier of its own in place of its name.
    /// </summary>
    public interface ILayoutSerializableIdentifier
    {
        string Identifier { get; }
    }
}
