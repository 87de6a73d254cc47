// Stand-in: the WMS print service (prints the documents of packed boxes in the background); the first commit does not hold it.
namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The print service of the workstation. The first commit holds neither the class nor what
    /// starts it, so <see cref="GlobalWMS.DruckWorker"/> stays unset and the login starts no
    /// background printing.
    /// </summary>
    public class DruckWorker
    {
    }
}
