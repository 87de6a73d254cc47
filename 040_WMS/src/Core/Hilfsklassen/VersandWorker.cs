// Stand-in: the WMS shipping-data import service (reads the shipping tools' export files in the background); the first commit does not hold it.
namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The shipping-data import service of the workstation. The first commit holds neither the
    /// class nor what starts it, so <see cref="GlobalWMS.VersandWorker"/> stays unset and the
    /// login starts no background import.
    /// </summary>
    public class VersandWorker
    {
    }
}
