namespace CYLATRO.Infrastructure.Shared
{
    /// <summary>
    /// Closed by its host when the host goes away.
    /// </summary>
    public interface ICloseAware
    {
        void Close();
    }
}
