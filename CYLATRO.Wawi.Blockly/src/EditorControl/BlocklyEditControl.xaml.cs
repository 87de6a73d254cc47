/*
 * Hosts a Blockly block editor inside a WebView2 and keeps it in step with WPF bindings. From the
 * BlockRepository and the option properties it writes an HTML page, plus localization,
 * block-definition and custom script files, into a temporary directory, then points the WebView at
 * that page. XML flows two ways: BlocklyXml changes are pushed into the page by script, and
 * "ContentChanged" messages from the page are written back into BlocklyXml, with _internalChange
 * stopping the echo. SetXmlAsync waits for the page's DOMContentLoaded message (_contentIsLoaded)
 * before running any script. Ctrl+C/X/V move single blocks between workspaces through the
 * clipboard, and unloading deletes the temporary directory.
 */
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using CYLATRO.Blockly;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Mvvm.Threading.Extensions;
using CYLATRO.Wawi.Style.Controls.Browser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYLATRO.Wawi.Blockly.EditorControl;

/// <summary>
///     Interaction logic for BlocklyEditControl.xaml
/// </summary>
public partial class BlocklyEditControl : UserControl
{
    /// <summary>
    /// Opening of the page; BuildHtml appends the script tags after it, so they land inside the
    /// head before HtmlBlock2 closes it.
    /// </summary>
    private const string HtmlBlock1 =
        "<html>\r\n" +
        "<head>\r\n<meta charset=\"utf-8\"/>\r\n";

    /// <summary>
    /// Closes the head and creates the two divs whose ids the start script passes to
    /// Blockly.utils.startUp; the toolbox markup is appended right after this block.
    /// </summary>
    private const string HtmlBlock2 = "<style type=\"text/css\">\r\n" +
                                      "#blocklyArea {\r\n" +
                                      "        min-height: 100%;\r\n" +
                                      "        min-width: 100%;\r\n" +
                                      "    }\r\n" +
                                      "    </style>\r\n" +
                                      "</head>\r\n" +
                                      "<body>\r\n" +
                                      "<div id=\"blocklyArea\"></div>\r\n" +
                                      "<div id=\"blocklyDiv\" style=\"position: absolute\"></div>";


    /// <summary>
    /// Placeholders are filled by BuildHtml with plain string Replace, not string.Format, so the
    /// literal braces of the JavaScript object survive. Pinch zoom is always on and wheel scrolling
    /// always off. The script creates a page-global `workspace` that the paste and SetXmlAsync
    /// scripts refer to by name.
    /// </summary>
    private const string BlocklyStartScript =
        "\r\n       var workspace = Blockly.utils.startUp('blocklyArea','blocklyDiv',{\r\n" +
        "            toolbox: document.getElementById('toolbox'),\r\n" +
        "            media: '{media}',\r\n" +
        "            collapse: {BlocksCanCollapsed},\r\n" +
        "            disable: {BlocksCanDisabled},\r\n" +
        "            readOnly: {ReadOnly},\r\n" +
        "            rtl: {Rtl},\r\n" +
        "\r\n" +
        "            zoom: {\r\n" +
        "                controls: {EnableZoomControls},\r\n" +
        "                wheel: {ZoomByMouseWheel},\r\n" +
        "                startScale: {ZoomStartScale},\r\n" +
        "                maxScale: {ZoomMaxScale},\r\n" +
        "                minScale: {ZoomMinScale},\r\n" +
        "                scaleSpeed: {ZoomScaleSpeed},\r\n" +
        "                pinch: true\r\n" +
        "            },\r\n" +
        "            move: {\r\n" +
        "                scrollbars: {ScrollbarsVisible},\r\n" +
        "                drag: {MoveByDrag},\r\n" +
        "                wheel: false\r\n" +
        "            },\r\n" +
        "            trashcan: {HasTrashCan},\r\n" +
        "            maxTrashcanContents: {MaxTrashCanContents}\r\n" +
        "        });\r\n";

    /// <summary>
    /// The change callback pushes new XML into the page unless the change came from the page
    /// itself.
    /// </summary>
    public static readonly DependencyProperty BlocklyXmlProperty =
        DependencyProperty.Register("BlocklyXml", typeof(string), typeof(BlocklyEditControl),
            new UIPropertyMetadata(null, OnBlocklyXmlChangedAsync));

    /// <summary>
    /// BlockRepository and every option property below share one callback, so changing any of them
    /// after load rebuilds and reloads the whole page.
    /// </summary>
    public static readonly DependencyProperty BlockRepositoryProperty =
        DependencyProperty.Register("BlockRepository", typeof(IBlocklyDesigner), typeof(BlocklyEditControl),
            new PropertyMetadata(null, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty EnableZoomControlsProperty =
        DependencyProperty.Register("EnableZoomControls", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty ZoomByMouseWheelProperty =
        DependencyProperty.Register("ZoomByMouseWheel", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    /// <summary>
    /// With the defaults, the start scale 1.0 lies inside the allowed range 0.3 to 3.0, and each
    /// zoom step scales by 1.2.
    /// </summary>
    public static readonly DependencyProperty ZoomStartScaleProperty =
        DependencyProperty.Register("ZoomStartScale", typeof(double), typeof(BlocklyEditControl),
            new PropertyMetadata(1.0, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty ZoomMaxScaleProperty =
        DependencyProperty.Register("ZoomMaxScale", typeof(double), typeof(BlocklyEditControl),
            new PropertyMetadata(3.0, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty ZoomMinScaleProperty =
        DependencyProperty.Register("ZoomMinScale", typeof(double), typeof(BlocklyEditControl),
            new PropertyMetadata(0.3, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty ZoomScaleSpeedProperty =
        DependencyProperty.Register("ZoomScaleSpeed", typeof(double), typeof(BlocklyEditControl),
            new PropertyMetadata(1.2, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty ScrollbarsVisibleProperty =
        DependencyProperty.Register("ScrollbarsVisible", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty MoveByDragProperty =
        DependencyProperty.Register("MoveByDrag", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty HasTrashCanProperty =
        DependencyProperty.Register("HasTrashCan", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty BlocksCanCollapsedProperty =
        DependencyProperty.Register("BlocksCanCollapsed", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty BlocksCanDisabledProperty =
        DependencyProperty.Register("BlocksCanDisabled", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(true, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty ReadOnlyProperty =
        DependencyProperty.Register("ReadOnly", typeof(bool), typeof(BlocklyEditControl),
            new PropertyMetadata(false, OnBlocklyDesignerPropertyChangedAsync));

    public static readonly DependencyProperty MaxTrashCanContentsProperty =
        DependencyProperty.Register("MaxTrashCanContents", typeof(int), typeof(BlocklyEditControl),
            new PropertyMetadata(32, OnBlocklyDesignerPropertyChangedAsync));

    /// <summary>
    /// Not part of the page build; it is set from ContentChanged messages and stamped onto
    /// clipboard data, so a paste into the same workspace is refused.
    /// </summary>
    public static readonly DependencyProperty WorkspaceIdProperty =
        DependencyProperty.Register("WorkspaceId", typeof(string), typeof(BlocklyEditControl), new PropertyMetadata(null));

    /// <summary>
    /// Holds the newElement text of the last SelectionChanged message; copy puts this text on the
    /// clipboard.
    /// </summary>
    public static readonly DependencyProperty SelectedBlockProperty =
        DependencyProperty.Register("SelectedBlock", typeof(string), typeof(BlocklyEditControl), new PropertyMetadata(null));

    /// <summary>
    /// Direct routing: the event is raised only on this control and does not bubble.
    /// </summary>
    public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged",
        RoutingStrategy.Direct, typeof(EventHandler<BlocklySelectionChangedEventArgs>), typeof(BlocklyEditControl));

    /// <summary>
    /// Forward-slash directory of the Blockly scripts and media beside the assembly, used as-is in
    /// script src attributes and the media option.
    /// </summary>
    private readonly string _blocklyPath;
    /// <summary>
    /// Temporary directory that receives the generated page and scripts; OnUnloaded deletes it.
    /// </summary>
    private readonly string _editorHtmlPath;

    /// <summary>
    /// Set by the DOMContentLoaded message and polled by SetXmlAsync; volatile so the polling loop
    /// always reads the current value.
    /// </summary>
    private volatile bool _contentIsLoaded;
    /// <summary>
    /// Set by BuildHtml; while true, ReloadEditorAsync does nothing, and the option-change callback
    /// clears it before reloading.
    /// </summary>
    private bool _htmlGenerated;
    /// <summary>
    /// True only while BlocklyXml is being set from a page message, so the change callback does not
    /// send the same XML back.
    /// </summary>
    private bool _internalChange;

    public BlocklyEditControl()
    {
        InitializeComponent();
        var assemblyLocation = Assembly.GetExecutingAssembly().Location;
        // Example: an assembly in C:\App\bin gives "C:/App/bin/BlocklyHtml".
        _blocklyPath = Path.GetDirectoryName(assemblyLocation)!.Replace("\\", "/") + "/BlocklyHtml";

        // The editor needs CoreWebView2, which is only initialised in the Loaded handler.
        Loaded += OnLoadedAsync;

        WebView.WebMessageReceived += WebViewOnWebMessageReceivedAsync;

        Unloaded += OnUnloaded;

        // Created here and again in BuildHtml, because OnUnloaded removes it and a later Loaded
        // rebuilds the page.
        var directoryPath = TemporaryDirectory.GetTempDirectory();
        Directory.CreateDirectory(directoryPath);
        _editorHtmlPath = directoryPath;

        // Clipboard shortcuts are handled on key release for the whole control.
        KeyUp += OnKeyUpAsync;
    }

    public event EventHandler<BlocklySelectionChangedEventArgs> SelectionChanged
    {
        add => AddHandler(SelectionChangedEvent, value);
        remove => RemoveHandler(SelectionChangedEvent, value);
    }

    [Bindable(true, BindingDirection.TwoWay)]
    public string WorkspaceId
    {
        get => (string)GetValue(WorkspaceIdProperty);
        set => SetValue(WorkspaceIdProperty, value);
    }

    [Bindable(true, BindingDirection.TwoWay)]
    public string SelectedBlock
    {
        get => (string)GetValue(SelectedBlockProperty);
        set => SetValue(SelectedBlockProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool EnableZoomControls
    {
        get => (bool)GetValue(EnableZoomControlsProperty);
        set => SetValue(EnableZoomControlsProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool ZoomByMouseWheel
    {
        get => (bool)GetValue(ZoomByMouseWheelProperty);
        set => SetValue(ZoomByMouseWheelProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public double ZoomStartScale
    {
        get => (double)GetValue(ZoomStartScaleProperty);
        set => SetValue(ZoomStartScaleProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public double ZoomMaxScale
    {
        get => (double)GetValue(ZoomMaxScaleProperty);
        set => SetValue(ZoomMaxScaleProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public double ZoomMinScale
    {
        get => (double)GetValue(ZoomMinScaleProperty);
        set => SetValue(ZoomMinScaleProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public double ZoomScaleSpeed
    {
        get => (double)GetValue(ZoomScaleSpeedProperty);
        set => SetValue(ZoomScaleSpeedProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool ScrollbarsVisible
    {
        get => (bool)GetValue(ScrollbarsVisibleProperty);
        set => SetValue(ScrollbarsVisibleProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool MoveByDrag
    {
        get => (bool)GetValue(MoveByDragProperty);
        set => SetValue(MoveByDragProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool HasTrashCan
    {
        get => (bool)GetValue(HasTrashCanProperty);
        set => SetValue(HasTrashCanProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool BlocksCanCollapsed
    {
        get => (bool)GetValue(BlocksCanCollapsedProperty);
        set => SetValue(BlocksCanCollapsedProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool BlocksCanDisabled
    {
        get => (bool)GetValue(BlocksCanDisabledProperty);
        set => SetValue(BlocksCanDisabledProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public bool ReadOnly
    {
        get => (bool)GetValue(ReadOnlyProperty);
        set => SetValue(ReadOnlyProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public int MaxTrashCanContents
    {
        get => (int)GetValue(MaxTrashCanContentsProperty);
        set => SetValue(MaxTrashCanContentsProperty, value);
    }

    [Bindable(true, BindingDirection.OneWay)]
    public IBlocklyDesigner BlockRepository
    {
        get => (IBlocklyDesigner)GetValue(BlockRepositoryProperty);
        set => SetValue(BlockRepositoryProperty, value);
    }

    [Bindable(true, BindingDirection.TwoWay)]
    public string BlocklyXml
    {
        get => (string)GetValue(BlocklyXmlProperty);
        set => SetValue(BlocklyXmlProperty, value);
    }

    /// <summary>
    /// Rebuilds the page only when _htmlGenerated has been cleared, then navigates: Reload when a
    /// source is already set (the file path never changes), otherwise first navigation. The current
    /// BlocklyXml is then reapplied once the new page reports DOMContentLoaded.
    /// </summary>
    public async Task ReloadEditorAsync(CancellationToken cancellationToken = default)
    {
        // BuildHtml sets this flag, so calling again without clearing it is a no-op.
        if (_htmlGenerated)
        {
            return;
        }

        // Without a repository there is no toolbox or block definitions, so no page is built.
        if (BlockRepository is null)
        {
            return;
        }

        var htmlBlock = BuildHtml();
        var htmlPath = Path.Combine(_editorHtmlPath, "blockly_editor.html");
        File.WriteAllText(htmlPath, htmlBlock);

        // Reset before navigating so SetXmlAsync waits for the new page's DOMContentLoaded instead
        // of trusting the old one.
        _contentIsLoaded = false;
        if (WebView.Source is not null)
        {
            await DispatcherExtensions.BeginInvoke(Dispatcher, () => WebView.Reload(), System.Windows.Threading.DispatcherPriority.Input);
        }
        else
        {
            await DispatcherExtensions.BeginInvoke(Dispatcher, () => WebView.Source = new Uri(htmlPath),
                System.Windows.Threading.DispatcherPriority.Input);
        }

        if (!string.IsNullOrWhiteSpace(BlocklyXml))
        {
            await SetXmlAsync(BlocklyXml, cancellationToken).ConfigureAwait(true);
        }
    }

    #region Event-Handler

    /// <summary>
    /// Ctrl+C and Ctrl+X put the selected block and this workspace's id on the clipboard as JSON
    /// under the "blockly" format; Ctrl+V adds such a block to this workspace when it came from a
    /// different one.
    /// </summary>
    private async void OnKeyUpAsync(object sender, KeyEventArgs e)
    {
        // Exact match, so Ctrl+Shift+C or Ctrl+Alt+V are ignored.
        if (e.KeyboardDevice.Modifiers != ModifierKeys.Control)
        {
            return;
        }

        // Cut is handled exactly like copy; this code does not remove the block from the
        // workspace.
        if (e.Key == Key.C || e.Key == Key.X)
        {
            if (SelectedBlock is not null)
            {
                var data = new BlockTransfer
                {
                    WorkspaceId = WorkspaceId,
                    Content = SelectedBlock
                };

                // Stored text looks like {"WorkspaceId":"w1","Content":"<block ...>"}.
                Clipboard.SetData("blockly", JsonConvert.SerializeObject(data));
            }
        }
        else if (e.Key == Key.V)
        {
            if (!Clipboard.ContainsData("blockly"))
            {
                return;
            }

            if (Clipboard.GetData("blockly") is not string json)
            {
                return;
            }

            var data = JsonConvert.DeserializeObject<BlockTransfer>(json);
            if (data?.Content is null)
            {
                return;
            }

            // do not paste within the same workspace
            if (string.Equals(data.WorkspaceId, WorkspaceId, StringComparison.InvariantCulture))
            {
                return;
            }

            // Serializing the XML string yields a quoted, escaped JavaScript string literal, so
            // quotes or line breaks in the block XML cannot break the script.
            var escapedData = JsonConvert.SerializeObject(data.Content);
            // domToBlock adds the block beside the existing ones, unlike the clear-and-load script
            // in SetXmlAsync.
            var script = "Blockly.Xml.domToBlock(Blockly.Xml.textToDom(" + escapedData + "), workspace)";
            try
            {
                await WebView.ExecuteScriptAsync(script).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                // Logged and rethrown; since the handler is async void, the exception surfaces on
                // the dispatcher rather than to a caller.
                Console.WriteLine(ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Unlike ReloadEditorAsync, ignores _htmlGenerated, always sets Source instead of reloading,
    /// does not reset _contentIsLoaded and does not wait for the queued navigation.
    /// </summary>
    private void ShowEditor()
    {
        if (BlockRepository is null)
        {
            return;
        }

        var htmlBlock = BuildHtml();
        var htmlPath = Path.Combine(_editorHtmlPath, "blockly_editor.html");
        File.WriteAllText(htmlPath, htmlBlock);
        DispatcherExtensions.BeginInvoke(Dispatcher, () => WebView.Source = new Uri(htmlPath), System.Windows.Threading.DispatcherPriority.Input);
    }

    #endregion

    #region Events

    /// <summary>
    /// Order matters: environment, then CoreWebView2, then the page, then the XML; SetXmlAsync
    /// waits for DOMContentLoaded, so the XML lands in the fresh page.
    /// </summary>
    private async void OnLoadedAsync(object sender, RoutedEventArgs e)
    {
        var environment = await WebView2EnvironmentHelper.GetOrCreateEnvironmentAsync().ConfigureAwait(true);
        await WebView.EnsureCoreWebView2Async(environment).ConfigureAwait(true);
        ShowEditor();
        await SetXmlAsync(BlocklyXml).ConfigureAwait(true);
    }

    /// <summary>
    /// Every message is a JSON object whose "event" field selects the branch; unknown event names
    /// are ignored.
    /// </summary>
    private async void WebViewOnWebMessageReceivedAsync(object sender, CoreWebView2WebMessageReceivedEventArgs e)
    {
        var stringMessage = e.WebMessageAsJson;

        try
        {
            dynamic msg = JObject.Parse(stringMessage);
            string eventName = msg.@event.ToString() as string;
            switch (eventName)
            {
                case "ContentChanged":
                    // Reformatted with SaveOptions.None, so BlocklyXml receives indented XML while
                    // SetXmlAsync sends compact XML to the page.
                    XDocument document = XDocument.Parse(msg.data.ToString());
                    // The change callback sees the flag, skips SetXmlAsync and resets the flag
                    // itself; resetting here covers the case where the value did not change and no
                    // callback ran.
                    _internalChange = true;
                    BlocklyXml = document.ToString(SaveOptions.None);
                    _internalChange = false;
                    WorkspaceId = (string)msg.workspaceId;
                    break;
                case "DOMContentLoaded":
                    _contentIsLoaded = true;
                    break;
                case "SelectionChanged":
                    string workspaceId = msg.workspaceId;

                    string oldElementId = null;
                    string oldElement = null;
                    string newElementId = null;
                    string newElement = null;

                    // Each side is taken only when both element and id are present; otherwise both
                    // stay null, so a message without a new element clears SelectedBlock.
                    if (msg.oldElement != null && msg.oldElementId != null)
                    {
                        oldElement = msg.oldElement;
                        oldElementId = msg.oldElementId;
                    }

                    if (msg.newElement != null && msg.newElementId != null)
                    {
                        newElement = msg.newElement;
                        newElementId = msg.newElementId;
                    }

                    var eventArgs = new BlocklySelectionChangedEventArgs(BlocklyEditControl.SelectionChangedEvent, workspaceId, oldElementId, oldElement, newElementId, newElement);
                    // Updated before raising the event so handlers already see the new selection.
                    SelectedBlock = newElement;
                    RaiseEvent(eventArgs);
                    break;
                // The page asks the host to run a named action; the reply carries the same
                // messageId so the page can match it. Nothing is sent when there is no repository
                // or the result is null.
                case "requestCallback":
                    string messageName = msg.action.ToString();
                    JToken data = msg.data;
                    string messageId = msg.messageId.ToString();

                    if (BlockRepository is not null)
                    {
                        var result = await BlockRepository.SendCallbackAsync(messageName, data).ConfigureAwait(true);
                        if (result is not null)
                        {
                            dynamic toJsonObj = new JObject();
                            toJsonObj.messageId = messageId;
                            toJsonObj.data = result;
                            string json = toJsonObj.ToString();
                            // The JSON is posted as a plain string, so the page receives text it
                            // must parse itself.
                            WebView.CoreWebView2.PostWebMessageAsString(json);
                        }
                    }

                    break;
            }
        }
        catch (Exception exception)
        {
            Console.WriteLine(exception);
            throw;
        }
    }


    /// <summary>
    /// Ignored before Loaded, because OnLoadedAsync applies the current BlocklyXml then.
    /// </summary>
    private static async void OnBlocklyXmlChangedAsync(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (BlocklyEditControl)d;

        if (!control.IsLoaded)
        {
            return;
        }

        // A bound value can arrive after Loaded but before any page exists, so the page is shown
        // first.
        if (control.WebView.Source is null)
        {
            control.ShowEditor();
        }

        // Null becomes empty, and SetXmlAsync ignores empty or whitespace input, so clearing
        // BlocklyXml leaves the workspace's blocks in place.
        var newValue = e.NewValue?.ToString() ?? string.Empty;
        if (!control._internalChange)
        {
            await control.SetXmlAsync(newValue).ConfigureAwait(true);
        }

        control._internalChange = false;
    }

    /// <summary>
    /// Removes the whole temporary directory with every generated file; a later Loaded runs
    /// BuildHtml, which recreates it.
    /// </summary>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        var tempDirectory = _editorHtmlPath;
        if (Directory.Exists(tempDirectory))
        {
            Directory.Delete(tempDirectory, recursive: true);
        }
    }

    #endregion

    #region Private

    /// <summary>
    /// Clipboard payload, serialized to and from JSON with Newtonsoft.
    /// </summary>
    [Serializable()]
    private class BlockTransfer
    {
        public string WorkspaceId { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// No-op for null or whitespace. Otherwise polls every 10 ms until DOMContentLoaded, with no
    /// timeout beyond the token; malformed XML throws from XDocument.Parse before any script runs.
    /// </summary>
    private async Task SetXmlAsync(string xml, CancellationToken cancellationToken = default)
    {
        if (!string.IsNullOrWhiteSpace(xml))
        {
            while (!_contentIsLoaded) //wait for editor html loaded
            {
                await Task.Delay(10, cancellationToken).ConfigureAwait(true);
            }
            var document = XDocument.Parse(xml);
            // Compact single-line form with duplicate namespace declarations dropped.
            xml = document.ToString(SaveOptions.OmitDuplicateNamespaces | SaveOptions.DisableFormatting);
            var escapedXml = JsonConvert.SerializeObject(xml);

            // Replaces every block in the page-global workspace with the given XML.
            var script = "Blockly.Xml.clearWorkspaceAndLoadFromXml(Blockly.Xml.textToDom(" + escapedXml + "), workspace)";
            await WebView.ExecuteScriptAsync(script).ConfigureAwait(true);
        }
    }

    /// <summary>
    /// Writes language.js, definition.js and the custom_*.js files into the temporary directory and
    /// returns the page text; the caller writes the page itself. In the page, the Blockly scripts,
    /// webview script, custom scripts and language file load in the head, then the body holds the
    /// divs, toolbox, block definitions and start script.
    /// </summary>
    private string BuildHtml()
    {
        // The directory may have been removed by OnUnloaded since construction.
        Directory.CreateDirectory(_editorHtmlPath);

        #region path

        var srcBlockly = _blocklyPath + "/" + "blockly_compressed.js";
        var srcBlock = _blocklyPath + "/" + "blocks_compressed.js";
        var srcJs = _blocklyPath + "/" + "cylatro_webview.js";
        var targetLanguagePath = Path.Combine(_editorHtmlPath, "language.js");
        #endregion

        //Write language js file
        File.WriteAllText(targetLanguagePath, BuildLocalizationDictionary(), Encoding.UTF8);
        var blocksPath = Path.Combine(_editorHtmlPath, "definition.js");
        File.WriteAllText(blocksPath, GenerateBlocks(), Encoding.UTF8);


        var block1 = new StringBuilder(HtmlBlock1)
            .Append("<script src=\"")
            .Append(srcBlockly)
            .AppendLine("\"></script>")
            .Append("<script src=\"")
            .Append(srcBlock)
            .AppendLine("\"></script>")
            .Append("<script src=\"")
            .Append(srcJs)
            .AppendLine("\"></script>")
            .AppendLine();

        // Also writes each custom script file, so it must run before the page is used.
        block1.AppendLine(GenerateCustomJsFiles());
        block1.Append("<script src =\"")
            .Append(targetLanguagePath.Replace("\\", "/")).AppendLine("\" charset=\"UTF-8\"></script>")
            .AppendLine()
            .AppendLine(HtmlBlock2);

        block1.AppendLine(GenerateToolbox());
        block1.AppendFormat(CultureInfo.InvariantCulture, "<script src =\"{0}\" charset=\"UTF-8\"></script>", blocksPath);
        block1.AppendLine();
        block1.AppendLine("<script>");

        // Every placeholder of BlocklyStartScript is replaced; booleans become lowercase
        // true/false and numbers use invariant culture, so 1.2 stays "1.2" under cultures with a
        // decimal comma.
        var scriptBlock = BlocklyStartScript.Replace("{media}", _blocklyPath + "/media/");
        scriptBlock = scriptBlock.Replace("{BlocksCanCollapsed}", BlocksCanCollapsed ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{BlocksCanDisabled}", BlocksCanDisabled ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{ReadOnly}", ReadOnly ? "true" : "false");
        // Right-to-left follows the current culture, e.g. ar-SA gives true.
        scriptBlock = scriptBlock.Replace("{Rtl}", CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{EnableZoomControls}", EnableZoomControls ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{ZoomByMouseWheel}", ZoomByMouseWheel ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{ScrollbarsVisible}", ScrollbarsVisible ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{MoveByDrag}", MoveByDrag ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{HasTrashCan}", HasTrashCan ? "true" : "false");
        scriptBlock = scriptBlock.Replace("{MaxTrashCanContents}", MaxTrashCanContents.ToString(CultureInfo.InvariantCulture));
        scriptBlock = scriptBlock.Replace("{ZoomStartScale}", ZoomStartScale.ToString(CultureInfo.InvariantCulture));
        scriptBlock = scriptBlock.Replace("{ZoomMaxScale}", ZoomMaxScale.ToString(CultureInfo.InvariantCulture));
        scriptBlock = scriptBlock.Replace("{ZoomMinScale}", ZoomMinScale.ToString(CultureInfo.InvariantCulture));
        scriptBlock = scriptBlock.Replace("{ZoomScaleSpeed}", ZoomScaleSpeed.ToString(CultureInfo.InvariantCulture));

        block1.AppendLine(scriptBlock);
        block1.AppendLine("</script>");
        block1.AppendLine("</body>")
            .AppendLine("</html>");

        // Set here so ReloadEditorAsync skips rebuilding until the option-change callback clears
        // it.
        _htmlGenerated = true;
        return block1.ToString();
    }

    /// <summary>
    /// Writes one file per entry named after its key, e.g. key "math" gives custom_math.js, and
    /// returns the matching script tags. Throws without a repository; every caller checks that
    /// first.
    /// </summary>
    private string GenerateCustomJsFiles()
    {
        if (BlockRepository is null)
        {
            throw new InvalidOperationException();
        }

        var str = new StringBuilder();
        foreach (var customJsFile in BlockRepository.GenerateCustomJsFiles())
        {
            var targetCustomScriptPath = Path.Combine(_editorHtmlPath, string.Format(CultureInfo.InvariantCulture, "custom_{0}.js", customJsFile.Key));
            File.WriteAllText(targetCustomScriptPath, customJsFile.Value, Encoding.UTF8);

            str.AppendFormat(CultureInfo.InvariantCulture, "<script src =\"{0}\" charset=\"UTF-8\"></script>", targetCustomScriptPath);
            str.AppendLine();
        }

        return str.ToString();
    }

    /// <summary>
    /// Block registration script from the repository, written by BuildHtml to definition.js.
    /// </summary>
    private string GenerateBlocks()
    {
        if (BlockRepository is null)
        {
            throw new InvalidOperationException();
        }

        return BlockRepository.GenerateRegistration();
    }

    /// <summary>
    /// Toolbox markup from the repository, placed in the body right after the blockly divs.
    /// </summary>
    private string GenerateToolbox()
    {
        if (BlockRepository is null)
        {
            throw new InvalidOperationException();
        }

        return BlockRepository.GenerateToolBox();
    }

    /// <summary>
    /// Before load nothing happens, since OnLoadedAsync builds with the current values. After load
    /// the flag is cleared so ReloadEditorAsync rebuilds the page, reloads the WebView and
    /// reapplies the XML.
    /// </summary>
    private static async void OnBlocklyDesignerPropertyChangedAsync(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (BlocklyEditControl)d;
        if (!control.IsLoaded)
        {
            return;
        }

        control._htmlGenerated = false;
        await control.ReloadEditorAsync().ConfigureAwait(true);
    }

    /// <summary>
    /// Collects per-block language variables from every category first, then the repository's extra
    /// localizations; the indexer lets a later entry with the same key replace an earlier one.
    /// Values are delegates called now, so the text reflects the language at build time. The
    /// comparer is case-sensitive.
    /// </summary>
    private string BuildLocalizationDictionary()
    {
        if (BlockRepository is null)
        {
            throw new InvalidOperationException();
        }

        var dictionary = new Dictionary<string, string>(StringComparer.InvariantCulture);
        var categories = BlockRepository.GetBlockCategoryMapping();
        // Flattens categories, then their block definitions, then each definition's language
        // variables.
        foreach (var localizedBlockVariable in from category in categories from variableBlockDefinition in category.BlockDefinitions from localizedBlockVariable in variableBlockDefinition.LanguagesVariables select localizedBlockVariable)
        {
            dictionary[localizedBlockVariable.Key] = localizedBlockVariable.Value();
        }

        // Add custom dictionary entries
        var localizedMessages = BlockRepository.GetLocalizations();
        foreach (var localizedMessage in localizedMessages)
        {
            dictionary[localizedMessage.Key] = localizedMessage.Value();
        }

        var localizations = new StringBuilder();
        // Example output line: Blockly.Msg["MY_KEY"] = "Text";
        localizations.Append("'use strict';");
        localizations.AppendLine();
        foreach (var kvp in dictionary)
        {
            // Keys are upper-cased for Blockly.Msg, so two keys that differ only in case end up on
            // the same message. Values are written as escaped JavaScript string literals.
            localizations.AppendLine(string.Format(CultureInfo.CurrentCulture, "Blockly.Msg[\"{0}\"] = {1};", kvp.Key.ToUpper(CultureInfo.InvariantCulture), JsonConvert.SerializeObject(kvp.Value)));
        }

        localizations.AppendLine();

        // The caller writes this text to language.js in UTF-8.
        return localizations.ToString();
    }

    #endregion
}
