using System;
using System.Diagnostics;

namespace CYLATRO.Shared.Extensions
{
    public static class UriExtensions
    {
        /// <summary>
        /// The address under which a navigator reaches the content of the view model <typeparamref name="T" />:
        /// <c>navigation:</c> followed by the view model's full type name.
        /// </summary>
        public static Uri GetNavigationUriOf<T>()
        {
            return new Uri("navigation:" + typeof(T).FullName);
        }

        /// <summary>
        /// Opens the absolute address <paramref name="uri" /> with the program the system has for it (the default
        /// browser for web addresses). An address that is no absolute URI throws <see cref="UriFormatException" />.
        /// </summary>
        public static void TryOpenUriWithDefaultBrowser(this string uri)
        {
            var address = new Uri(uri, UriKind.Absolute);
            Process.Start(new ProcessStartInfo(address.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
