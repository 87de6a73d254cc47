using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace CYLATRO.Wawi.Style.Controls.Browser
{
    /// <summary>
    /// The one WebView2 environment of the program, with its data in the user's local application data.
    /// </summary>
    public static class WebView2EnvironmentHelper
    {
        private static Task<CoreWebView2Environment> _environment;

        public static Task<CoreWebView2Environment> GetOrCreateEnvironmentAsync()
        {
            return _environment ??= CoreWebView2Environment.CreateAsync(null, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYLATRO", "WebView2"));
        }
    }
}
