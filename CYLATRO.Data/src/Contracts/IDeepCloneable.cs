namespace CYLATRO.Data.Contracts
{
    /// <summary>
    /// An object that hands out a copy sharing no mutable state with itself, so a cache can give
    /// each caller its own.
    /// </summary>
    public interface IDeepCloneable<T>
    {
        T DeepClone();
    }
}
