namespace prireTec.classes.Models
{
    /// <summary>
    /// An object that knows whether it was changed since it was loaded.
    /// </summary>
    public interface ISupportsChangeNotification
    {
        /// <summary>
        /// True once a value differs from the one loaded.
        /// </summary>
        bool HasChanged { get; }
    }
}
