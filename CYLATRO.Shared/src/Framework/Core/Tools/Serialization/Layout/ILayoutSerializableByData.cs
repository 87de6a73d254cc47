namespace CYLATRO.Framework.Core.Tools.Serialization.Layout
{
    /// <summary>
    /// A control whose layout (the selection, the columns, …) is kept as a data object of its own.
    /// </summary>
    public interface ILayoutSerializableByData<T>
    {
        T Data { get; set; }
    }
}
