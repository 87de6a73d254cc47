/*
 * Wraps a WinForms WebView2 control so callers can load a local HTML file, start an editor inside
 * it and call page functions by name. Each async method except GetTextAsync first runs
 * EnsureCoreAsync, which sets up the core lazily and records any failure instead of throwing;
 * later calls then return early or return null. Two task completion sources are replaced on each
 * navigation and completed by the NavigationCompleted and DOMContentLoaded handlers, so script
 * calls can wait until the page DOM is ready.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using CYLATRO.Wawi.Style.Controls.Browser;

namespace melveFen.Forms.HTMLEdit;

public sealed class WebView2Controller : IDisposable
{
    private readonly WebView2 _webView2;
    private readonly object? _hostObject;
    private readonly HtmlEditJavaScriptInterface _jsInterface;
    private TaskCompletionSource<bool>? _navTcs;
    /// <summary>
    /// Completes true on DOMContentLoaded and false on a failed navigation. It stays null until the
    /// first navigation, so the DOM waits elsewhere are skipped until then.
    /// </summary>
    private TaskCompletionSource<bool>? _domTcs;
    private bool _coreReady;
    private bool _hostAdded;

    internal Exception? CoreInitializationException { get; private set; }
    internal bool CoreInitializationFailed => CoreInitializationException != null;

    public bool EditorInitialized { get; private set; }

    public WebView2Controller(WebView2 webView2, object? hostObject)
    {
        _webView2 = webView2;
        _hostObject = hostObject;
        _jsInterface = new HtmlEditJavaScriptInterface(this);

        _webView2.NavigationStarting += (_, e) =>
        {
            Trace.WriteLine($"HtmlEdit | Navigating: {e.Uri}");
        };
        _webView2.NavigationCompleted += (_, e) =>
        {
            _navTcs?.TrySetResult(true);
            if (!e.IsSuccess)
            {
                // A failed or cancelled navigation never raises DOMContentLoaded for the page.
                _domTcs?.TrySetResult(false);
            }
        };
    }

    public async Task NavigateFileAsync(string filepath)
    {
        if (!File.Exists(filepath))
        {
            throw new FileNotFoundException(filepath);
        }
        await EnsureCoreAsync();
        if (CoreInitializationFailed) return;
        // Both sources are created before Navigate so that the event handlers fired during this
        // navigation complete these instances.
        _domTcs = new TaskCompletionSource<bool>();
        _navTcs = new TaskCompletionSource<bool>();
        _webView2.CoreWebView2.Navigate(new Uri(Path.GetFullPath(filepath)).AbsoluteUri);
        await _navTcs.Task;
        // After a failed navigation this still returns normally, because the DOM source is
        // completed with false.
        await _domTcs.Task;
    }

    public async Task InitializeEditor(string htmlContent, string baseUrl, string cssUrl)
    {
        EditorInitialized = false;
        await EnsureCoreAsync();
        if (CoreInitializationFailed) return;
        // Wait for base page DOM readiness before invoking editor functions
        if (_domTcs is { Task.IsCompleted: false })
        {
            await _domTcs.Task;
        }
        await _jsInterface.InitializeEditor(htmlContent ?? string.Empty, baseUrl ?? string.Empty,
            cssUrl ?? string.Empty);
        EditorInitialized = true;
    }

    public async Task<string?> RunScriptFunctionAsync(string name, params object[] args)
    {
        await EnsureCoreAsync();
        if (CoreInitializationFailed)
            return null;

        if (_domTcs is { Task.IsCompleted: false })
        {
            await _domTcs.Task;
        }

        // Each argument is JSON-serialized, so strings come out quoted and escaped. For example,
        // name "setText" with args ("a", 2) produces setText("a",2) inside an immediately invoked
        // function. The name is inserted unescaped.
        var jsArgs = (args ?? Array.Empty<object>()).Select(a => JsonSerializer.Serialize(a));
        var functionCall = $"{name}({string.Join(",", jsArgs)})";
        var script = $"(function(){{return {functionCall};}})();";

        // ExecuteScriptAsync returns the result as JSON text. A JSON string is unwrapped, null
        // becomes null, and any other value is returned as raw JSON (a number 5 gives "5").
        var resultJson = await _webView2.ExecuteScriptAsync(script);
        if (string.IsNullOrEmpty(resultJson)) return null;

        try
        {
            using var doc = JsonDocument.Parse(resultJson);
            if (doc.RootElement.ValueKind == JsonValueKind.Null)
                return null;
            if (doc.RootElement.ValueKind == JsonValueKind.String)
                return doc.RootElement.GetString();
            return doc.RootElement.ToString();
        }
        catch
        {
            // Text that cannot be parsed as JSON is passed back unchanged.
            return resultJson;
        }
    }

    public async Task<string?> GetTextAsync()
    {
        // Unlike the other methods, this does not start core initialization first.
        if (CoreInitializationFailed)
            return null;

        return await _jsInterface.GetTextfieldContent();
    }

    private async Task EnsureCoreAsync()
    {
        // Because of this early return, a failed initialization is never retried.
        if (_coreReady || CoreInitializationFailed) return;
        try
        {
            var env = await WebView2EnvironmentHelper.GetOrCreateEnvironmentAsync();
            await _webView2.EnsureCoreWebView2Async(env);
            // Add host object only once
            if (!_hostAdded && _hostObject != null)
            {
                try
                {
                    _webView2.CoreWebView2.AddHostObjectToScript("cs", _hostObject);
                }
                catch
                {
                    // ignored
                }

                // This is set even when adding the host object threw, so the add is attempted only
                // once.
                _hostAdded = true;
            }

            // Arm DOM ready detection on the base page: we complete when the HTML page loads
            _webView2.CoreWebView2.DOMContentLoaded += (_, _) =>
            {
                _domTcs?.TrySetResult(true);
            };
            _coreReady = true;
        }
        catch (Exception ex)
        {
            // The exception is kept rather than rethrown, and callers test
            // CoreInitializationFailed.
            CoreInitializationException = ex;
            Trace.TraceError($"HtmlEdit | WebView2 core initialization failed: {ex}");
        }
    }

    public void Dispose()
    {
        _webView2?.Dispose();
    }
}
