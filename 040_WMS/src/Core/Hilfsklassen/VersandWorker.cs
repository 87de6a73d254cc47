// Stand-in: the WMS shipping-data import service (reads the shipping tools' export files in the background); the first commit does not hold it.
namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The shipping-data import service of the workstation, created at login beside the print
    /// service. The first commit holds neither the class nor its import groups (<c>VersandDaten</c>,
    /// which only the left-out shipping settings name), so it imports nothing.
    /// </summary>
    public class VersandWorker
    {
    }
}
