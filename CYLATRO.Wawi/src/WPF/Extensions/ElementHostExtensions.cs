using System.Windows.Forms.Integration;

namespace CYLATRO.WPF.Extensions
{
    /// <summary>
    /// Releasing the WPF content of a WinForms host.
    /// </summary>
    public static class ElementHostExtensions
    {
        /// <summary>
        /// Detaches the hosted WPF element (so it no longer holds the host) and disposes the host.
        /// </summary>
        public static void DisposeElementHost(this ElementHost host)
        {
            if (host == null)
            {
                return;
            }

            host.Child = null;
            host.Dispose();
        }
    }
}
