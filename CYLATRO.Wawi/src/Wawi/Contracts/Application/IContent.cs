namespace CYLATRO.Wawi.Contracts.Application
{
    /// <summary>
    /// A content that a host of the desktop program shows.
    /// </summary>
    public interface IContent
    {
    }
}
