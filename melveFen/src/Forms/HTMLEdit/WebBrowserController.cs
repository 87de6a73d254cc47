/*
 * Drives a WebBrowser control that hosts a script-based HTML editor. NavigateFile loads a local
 * page, InitializeEditor passes content, base URL and stylesheet to that page through
 * HtmlEditJavaScriptInterface once loading is complete, and GetText reads the edited text back.
 * EditorInitialized tells callers whether that hand-over succeeded.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace melveFen.Forms.HTMLEdit;

public sealed class WebBrowserController : IDisposable
{
    private readonly WebBrowser _webBrowser;
    private readonly HtmlEditJavaScriptInterface _jsInterface;
    public bool EditorInitialized { get; private set; }

    public WebBrowserController(WebBrowser webBrowser)
    {
        _jsInterface = new HtmlEditJavaScriptInterface(this);
        this._webBrowser = webBrowser;
        this.EditorInitialized = false;
        // These handlers only write trace output. The DocumentCompleted handler also logs the
        // page's user agent and editor object through the script interface.
        this._webBrowser.Navigating += (sender, e) =>
        {
            Trace.WriteLine($"HtmlEdit | Navigating. Url: {e.Url}, Cancel: {e.Cancel}");
        };
        this._webBrowser.Navigated += (sender, e) =>
        {
            Trace.WriteLine($"HtmlEdit | Navigated. Url: {e.Url}");
        };
        this._webBrowser.DocumentCompleted += (sender, e) =>
        {
            Trace.WriteLine($"HtmlEdit | Document completed. Url: {e.Url}");
            Trace.WriteLine("HtmlEdit | Reported user agent. " + _jsInterface.GetReportedUserAgent());
            Trace.WriteLine("HtmlEdit | Editor object. " + _jsInterface.GetCKEditorJSON());
        };
    }

    public void NavigateFile(string filepath)
    {
        Trace.WriteLine("HtmlEdit | Navigate to file. Path: " + filepath);
        if (File.Exists(filepath))
        {
            this._webBrowser.Navigate(filepath);
            return;
        }

        throw new FileNotFoundException(filepath);
    }

    public object RunScriptFunction(string scriptFunction, params object[] args)
    {
        Trace.WriteLine("HtmlEdit | Script execution. Function: " + scriptFunction);
        // With no arguments, the single-parameter InvokeScript overload is used.
        if (args.Length == 0)
        {
            return this._webBrowser.Document.InvokeScript(scriptFunction);
        }

        return this._webBrowser.Document.InvokeScript(scriptFunction, args);
    }

    /// <summary>
    /// Because this is async void, callers can't await it and should check EditorInitialized, which
    /// stays false until the editor has been set up.
    /// </summary>
    public async void InitializeEditor(string htmlContent, string baseUrl, string cssUrl)
    {
        EditorInitialized = false;
        // Warte 1 Sekunde falls das Laden noch nicht abgeschlossen ist...
        if (this._webBrowser.ReadyState != WebBrowserReadyState.Complete)
        {
            // The wait happens only once. If loading still isn't complete afterwards,
            // initialization is skipped with a trace message and the flag stays false.
            await Task.Delay(1000);
        }

        // The control may have been disposed during the delay, so it is checked again before use.
        if (this._webBrowser == null || this._webBrowser.IsDisposed)
        {
            return;
        }

        if (this._webBrowser.ReadyState == WebBrowserReadyState.Complete)
        {
            _jsInterface.InitializeEditor(htmlContent, baseUrl, cssUrl);
            Trace.WriteLine("HtmlEdit | Editor has been initialized.");
            Trace.WriteLine("HtmlEdit | Editor instance object. " + _jsInterface.GetEditorInstanceJSON());
            this.EditorInitialized = true;
        }
        else
        {
            Trace.WriteLine("HtmlEdit | Editor took too long to load.");
        }
    }

    public string GetText()
    {
        return _jsInterface.GetTextfieldContent();
    }

    public void Dispose()
    {
        // Disposes the WebBrowser passed to the constructor, so this controller owns it.
        this._webBrowser?.Dispose();
    }
}
